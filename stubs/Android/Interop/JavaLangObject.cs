// Stand-in of the Android platform: Java.Lang.Object, the base of every Java peer.
using System;
using Android.Runtime;
using Java.Interop;
using StandIn;

namespace Android.Runtime
{
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}
}

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		IntPtr handle;
		// set by the (IntPtr, JniHandleOwnership) ctor of bindings: their handle comes from the Java side, never made up here
		bool bound;

		public Object () { }
		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			bound = true;
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		/// <summary>The JNI handle; a managed object gets one the first time it is handed to the Java side.</summary>
		public IntPtr Handle {
			get {
				if (handle == IntPtr.Zero && !bound)
					handle = JavaVM.NewPeer (this);
				return handle;
			}
			protected set { SetHandle (value, JniHandleOwnership.DoNotTransfer); }
		}

		public JniObjectReference PeerReference => new JniObjectReference (Handle);

		public virtual JniPeerMembers JniPeerMembers => _members;
		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected virtual Type ThresholdType => _members.ManagedPeerType;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
			bound = true;
			if (value != IntPtr.Zero)
				JavaVM.SetPeer (value, this);
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => (T) JavaVM.GetObject (handle, typeof (T));
		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => GetObject<T> (handle, transfer);

		public static implicit operator Object (int value) => new Integer (value);
		public static implicit operator Object (string value) => value == null ? null : new String (value);
		public static explicit operator string (Object value) => value?.ToString ();

		public void Dispose ()
		{
			Dispose (true);
			JavaVM.Release (handle, this);
			handle = IntPtr.Zero;
			bound = true;
		}

		protected virtual void Dispose (bool disposing) { }
	}
}
