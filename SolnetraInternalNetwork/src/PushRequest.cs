/*
 * Wraps the Java class PushRequest, which is built from one string and passed to the
 * IRequestManager send methods. The public constructor converts the string to a Java string,
 * creates the Java object through the shared _members table, and frees the temporary string
 * reference afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Solnetra.Internal.Network {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.internal.network']/class[@name='PushRequest']"
	[global::Android.Runtime.Register ("com/solnetra/internal/network/PushRequest", DoNotGenerateAcw=true)]
	public class PushRequest : global::Java.Lang.Object {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected PushRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/solnetra/internal/network/PushRequest", typeof (PushRequest));

		/// <summary>
		/// A request for the push service method named by p0.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe PushRequest (string? p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a handle is already set, the Java object exists and no second instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// The Java string is a local reference made only for this call. The finally block
			// deletes it even when construction throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
