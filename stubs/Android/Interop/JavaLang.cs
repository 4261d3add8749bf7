// Stand-in of the Android platform: java.lang and java.util types as the project uses them.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using StandIn;

namespace Java.Lang
{
	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : System.Exception, IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));

		IntPtr handle;
		bool bound;

		public Throwable () { }
		public Throwable (string message) : base (message) { }
		public Throwable (IntPtr handle, JniHandleOwnership transfer)
		{
			bound = true;
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle {
			get {
				if (handle == IntPtr.Zero && !bound)
					handle = JavaVM.NewPeer (this);
				return handle;
			}
		}

		public JniObjectReference PeerReference => new JniObjectReference (Handle);

		public virtual JniPeerMembers JniPeerMembers => _members;
		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected virtual Type ThresholdType => _members.ManagedPeerType;

		/// <summary>A Java-made throwable answers with the message of its Java side.</summary>
		public override string Message => bound && handle != IntPtr.Zero ? (string) JavaVM.Call (JavaVM.Resolve (handle), "getMessage", "()Ljava/lang/String;") : base.Message;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
			bound = true;
			if (value != IntPtr.Zero)
				JavaVM.SetPeer (value, this);
		}

		public void Dispose ()
		{
			Dispose (true);
			JavaVM.Release (handle, this);
			handle = IntPtr.Zero;
			bound = true;
		}

		protected virtual void Dispose (bool disposing) { }
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public class Exception : Throwable
	{
		public Exception () { }
		public Exception (string message) : base (message) { }
		public Exception (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/CharSequence")]
	public interface ICharSequence : IJavaObject, IJavaPeerable
	{
		[Register ("length", "()I", "")]
		int Length ();
	}

	[Register ("java/lang/String", DoNotGenerateAcw = true)]
	public sealed class String : Object, ICharSequence
	{
		readonly string value;
		public String (string value) { this.value = value; }
		public int Length () => value.Length;
		public override string ToString () => value;
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed class Integer : Object
	{
		readonly int value;
		public Integer (int value) { this.value = value; }
		public int IntValue () => value;
		public override string ToString () => value.ToString ();
	}

	[Register ("java/lang/Runnable")]
	public interface IRunnable : IJavaObject, IJavaPeerable
	{
		[Register ("run", "()V", "")]
		void Run ();
	}

	[Register ("java/lang/Runnable", DoNotGenerateAcw = true)]
	public sealed class Runnable : Object, IRunnable
	{
		readonly Action handler;
		public Runnable (Action handler) { this.handler = handler; }
		public void Run () => handler ();
	}
}

namespace Java.Util
{
	[Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
	public class ArrayList : Java.Lang.Object
	{
		readonly List<Java.Lang.Object> items = new List<Java.Lang.Object> ();
		public virtual bool Add (Java.Lang.Object item) { items.Add (item); return true; }
		/// <summary>
		/// An index out of range throws the .NET ArgumentOutOfRangeException of List&lt;T&gt; in
		/// this stub, unlike Android, where the call raises Java.Lang.IndexOutOfBoundsException.
		/// </summary>
		public virtual Java.Lang.Object Get (int index) => items [index];
		public virtual int Size () => items.Count;
	}
}
