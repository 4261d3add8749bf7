/*
 * Exposes three Java types from a network package to managed code: a request-manager interface, an
 * exception, and a module class with static members. The invoker wraps a Java object that
 * implements the interface. Each managed method looks up its JNI method ID on first use and caches
 * it. It then packs the arguments into a stack array, makes the call and frees any temporary Java
 * strings it created. The static n_ methods carry calls the other way: they find the managed peer
 * for a Java handle and forward to the interface. The invoker's constructor must have captured
 * class_ref before any method lookup, and Dispose releases it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Solnetra.Internal.Network {
	/// <summary>
	/// Binds this managed type to the Java interface name; DoNotGenerateAcw means no Java-side
	/// wrapper class is produced for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/solnetra/internal/network/RequestManager", DoNotGenerateAcw=true)]
	internal class IRequestManagerInvoker : global::Java.Lang.Object, global::Solnetra.Internal.Network.IRequestManager {
		/// <summary>
		/// Peer metadata keyed by the interface's Java name; its class reference is the one
		/// Validate checks against, not the object's concrete class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/solnetra/internal/network/RequestManager", typeof (IRequestManagerInvoker));

		/// <summary>
		/// Static class handle of the interface itself, read only by Validate for the instance-of
		/// test.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the concrete runtime class captured per instance in the constructor, not the
		/// interface class that _members describes.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, created in the constructor and
		/// deleted in Dispose. Every first-time method ID lookup below resolves against it, so
		/// those lookups need it to be non-zero.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for a Java handle, reusing or creating one, and passes the
		/// ownership mode through; `new` hides the base class's static GetObject.
		/// </summary>
		public static new global::Solnetra.Internal.Network.IRequestManager GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Network.IRequestManager> (handle, transfer)!;
		}

		/// <summary>
		/// Runs before the base constructor because it is evaluated as the base-call argument. It
		/// throws InvalidCastException, naming the object's actual Java class, when the handle does
		/// not implement the interface; otherwise it returns the handle unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.solnetra.internal.network.RequestManager"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference at most once: zeroing it afterwards makes a second
		/// Dispose skip the delete, and base cleanup runs last.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Fetches the object's class as a local reference and promotes it to a global one so it
		/// outlives the current JNI frame. The local reference is then deleted so it does not stay
		/// in the local reference table.
		/// </summary>
		public IRequestManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate over n_DisableReverseProxy; null until the handler getter first runs.
		/// </summary>
		static Delegate? cb_disableReverseProxy;
#pragma warning disable 0169
		/// <summary>
		/// Builds the wrapped delegate on first call and returns the same instance on every later
		/// call.
		/// </summary>
		static Delegate GetDisableReverseProxyHandler ()
		{
			if (cb_disableReverseProxy == null)
				cb_disableReverseProxy = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DisableReverseProxy);
			return cb_disableReverseProxy;
		}

		/// <summary>
		/// Java-to-managed entry point. The receiver is looked up with DoNotTransfer because the
		/// JNI caller still owns that reference, and the call is forwarded to the interface.
		/// </summary>
		static void n_DisableReverseProxy (IntPtr jnienv, IntPtr native__this)
		{
			global::Solnetra.Internal.Network.IRequestManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Network.IRequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DisableReverseProxy ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI method ID for disableReverseProxy; zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_disableReverseProxy;
		/// <summary>
		/// Resolves the no-argument void method against class_ref on first call, then invokes it on
		/// this object's handle with no argument array.
		/// </summary>
		public unsafe void DisableReverseProxy ()
		{
			if (id_disableReverseProxy == IntPtr.Zero)
				id_disableReverseProxy = JNIEnv.GetMethodID (class_ref, "disableReverseProxy", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_disableReverseProxy);
		}

		/// <summary>
		/// Cached delegate over n_LogError_Ljava_lang_String_, filled on the first handler request.
		/// </summary>
		static Delegate? cb_logError_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetLogError_Ljava_lang_String_Handler ()
		{
			if (cb_logError_Ljava_lang_String_ == null)
				cb_logError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LogError_Ljava_lang_String_);
			return cb_logError_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string argument to a managed string without taking ownership of its
		/// reference, then forwards it to LogError.
		/// </summary>
		static void n_LogError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Solnetra.Internal.Network.IRequestManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Network.IRequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LogError (p0);
		}
#pragma warning restore 0169

		IntPtr id_logError_Ljava_lang_String_;
		/// <summary>
		/// Creates a new local Java string from p0 and passes it in a one-slot stack array. The
		/// local reference is deleted after the call, so repeated calls do not build up references;
		/// for example, LogError("x") creates one reference, passes it and frees it.
		/// </summary>
		public unsafe void LogError (string? p0)
		{
			if (id_logError_Ljava_lang_String_ == IntPtr.Zero)
				id_logError_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "logError", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_logError_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cached delegate for the one-argument sendRequest overload.
		/// </summary>
		static Delegate? cb_sendRequest_Lcom_solnetra_internal_network_PushRequest_;
#pragma warning disable 0169
		static Delegate GetSendRequest_Lcom_solnetra_internal_network_PushRequest_Handler ()
		{
			if (cb_sendRequest_Lcom_solnetra_internal_network_PushRequest_ == null)
				cb_sendRequest_Lcom_solnetra_internal_network_PushRequest_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SendRequest_Lcom_solnetra_internal_network_PushRequest_);
			return cb_sendRequest_Lcom_solnetra_internal_network_PushRequest_;
		}

		/// <summary>
		/// Wraps the Java PushRequest handle as a managed peer without taking ownership, then
		/// forwards it to SendRequest.
		/// </summary>
		static void n_SendRequest_Lcom_solnetra_internal_network_PushRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Solnetra.Internal.Network.IRequestManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Network.IRequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Solnetra.Internal.Network.PushRequest? p0 = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Network.PushRequest> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendRequest (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the one-argument sendRequest, cached separately from the other overloads
		/// because each JNI signature resolves to its own ID.
		/// </summary>
		IntPtr id_sendRequest_Lcom_solnetra_internal_network_PushRequest_;
		/// <summary>
		/// The PushRequest is an existing Java-backed object, so JValue carries its handle
		/// directly; no temporary reference is created and none needs deleting.
		/// </summary>
		public unsafe void SendRequest (global::Solnetra.Internal.Network.PushRequest? p0)
		{
			if (id_sendRequest_Lcom_solnetra_internal_network_PushRequest_ == IntPtr.Zero)
				id_sendRequest_Lcom_solnetra_internal_network_PushRequest_ = JNIEnv.GetMethodID (class_ref, "sendRequest", "(Lcom/solnetra/internal/network/PushRequest;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_sendRequest_Lcom_solnetra_internal_network_PushRequest_, __args);
		}

		/// <summary>
		/// Cached delegate for the two-argument sendRequest overload that takes a callback.
		/// </summary>
		static Delegate? cb_sendRequest_Lcom_solnetra_internal_network_PushRequest_Lcom_solnetra_function_Callback_;
#pragma warning disable 0169
		static Delegate GetSendRequest_Lcom_solnetra_internal_network_PushRequest_Lcom_solnetra_function_Callback_Handler ()
		{
			if (cb_sendRequest_Lcom_solnetra_internal_network_PushRequest_Lcom_solnetra_function_Callback_ == null)
				cb_sendRequest_Lcom_solnetra_internal_network_PushRequest_Lcom_solnetra_function_Callback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SendRequest_Lcom_solnetra_internal_network_PushRequest_Lcom_solnetra_function_Callback_);
			return cb_sendRequest_Lcom_solnetra_internal_network_PushRequest_Lcom_solnetra_function_Callback_;
		}

		/// <summary>
		/// Wraps both the request and callback handles as managed peers without taking ownership,
		/// in the same order as the Java signature.
		/// </summary>
		static void n_SendRequest_Lcom_solnetra_internal_network_PushRequest_Lcom_solnetra_function_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Solnetra.Internal.Network.IRequestManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Network.IRequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Solnetra.Internal.Network.PushRequest? p0 = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Network.PushRequest> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Solnetra.Function.ICallback? p1 = global::Java.Lang.Object.GetObject<global::Solnetra.Function.ICallback> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SendRequest (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for sendRequest with a PushRequest and a Callback, looked up against class_ref
		/// on first use.
		/// </summary>
		IntPtr id_sendRequest_Lcom_solnetra_internal_network_PushRequest_Lcom_solnetra_function_Callback_;
		/// <summary>
		/// Fills a two-slot array in signature order, request then callback, and makes the void
		/// call; neither argument needs a temporary reference.
		/// </summary>
		public unsafe void SendRequest (global::Solnetra.Internal.Network.PushRequest? p0, global::Solnetra.Function.ICallback? p1)
		{
			if (id_sendRequest_Lcom_solnetra_internal_network_PushRequest_Lcom_solnetra_function_Callback_ == IntPtr.Zero)
				id_sendRequest_Lcom_solnetra_internal_network_PushRequest_Lcom_solnetra_function_Callback_ = JNIEnv.GetMethodID (class_ref, "sendRequest", "(Lcom/solnetra/internal/network/PushRequest;Lcom/solnetra/function/Callback;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_sendRequest_Lcom_solnetra_internal_network_PushRequest_Lcom_solnetra_function_Callback_, __args);
		}

		/// <summary>
		/// Cached delegate for the three-argument sendRequest that takes a request, a string and a
		/// callback.
		/// </summary>
		static Delegate? cb_sendRequest_Lcom_solnetra_internal_network_PushRequest_Ljava_lang_String_Lcom_solnetra_function_Callback_;
#pragma warning disable 0169
		static Delegate GetSendRequest_Lcom_solnetra_internal_network_PushRequest_Ljava_lang_String_Lcom_solnetra_function_Callback_Handler ()
		{
			if (cb_sendRequest_Lcom_solnetra_internal_network_PushRequest_Ljava_lang_String_Lcom_solnetra_function_Callback_ == null)
				cb_sendRequest_Lcom_solnetra_internal_network_PushRequest_Ljava_lang_String_Lcom_solnetra_function_Callback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SendRequest_Lcom_solnetra_internal_network_PushRequest_Ljava_lang_String_Lcom_solnetra_function_Callback_);
			return cb_sendRequest_Lcom_solnetra_internal_network_PushRequest_Ljava_lang_String_Lcom_solnetra_function_Callback_;
		}

		/// <summary>
		/// Converts the middle string argument to a managed string and wraps the other two as
		/// peers, keeping the Java argument order.
		/// </summary>
		static void n_SendRequest_Lcom_solnetra_internal_network_PushRequest_Ljava_lang_String_Lcom_solnetra_function_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Solnetra.Internal.Network.IRequestManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Network.IRequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Solnetra.Internal.Network.PushRequest? p0 = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Network.PushRequest> (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Solnetra.Function.ICallback? p2 = global::Java.Lang.Object.GetObject<global::Solnetra.Function.ICallback> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.SendRequest (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the request, string and callback overload of sendRequest.
		/// </summary>
		IntPtr id_sendRequest_Lcom_solnetra_internal_network_PushRequest_Ljava_lang_String_Lcom_solnetra_function_Callback_;
		/// <summary>
		/// Only the string needs a temporary local Java reference; it sits in slot 1 between the
		/// two object handles and is deleted after the call returns.
		/// </summary>
		public unsafe void SendRequest (global::Solnetra.Internal.Network.PushRequest? p0, string? p1, global::Solnetra.Function.ICallback? p2)
		{
			if (id_sendRequest_Lcom_solnetra_internal_network_PushRequest_Ljava_lang_String_Lcom_solnetra_function_Callback_ == IntPtr.Zero)
				id_sendRequest_Lcom_solnetra_internal_network_PushRequest_Ljava_lang_String_Lcom_solnetra_function_Callback_ = JNIEnv.GetMethodID (class_ref, "sendRequest", "(Lcom/solnetra/internal/network/PushRequest;Ljava/lang/String;Lcom/solnetra/function/Callback;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_sendRequest_Lcom_solnetra_internal_network_PushRequest_Ljava_lang_String_Lcom_solnetra_function_Callback_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached delegate for the one-argument sendRequestSync, which returns an object rather
		/// than void.
		/// </summary>
		static Delegate? cb_sendRequestSync_Lcom_solnetra_internal_network_PushRequest_;
#pragma warning disable 0169
		static Delegate GetSendRequestSync_Lcom_solnetra_internal_network_PushRequest_Handler ()
		{
			if (cb_sendRequestSync_Lcom_solnetra_internal_network_PushRequest_ == null)
				cb_sendRequestSync_Lcom_solnetra_internal_network_PushRequest_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SendRequestSync_Lcom_solnetra_internal_network_PushRequest_);
			return cb_sendRequestSync_Lcom_solnetra_internal_network_PushRequest_;
		}

		/// <summary>
		/// Calls the managed SendRequestSync and turns its Result into a new local JNI handle,
		/// which is returned to the Java caller as the method's return value.
		/// </summary>
		static IntPtr n_SendRequestSync_Lcom_solnetra_internal_network_PushRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Solnetra.Internal.Network.IRequestManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Network.IRequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Solnetra.Internal.Network.PushRequest? p0 = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Network.PushRequest> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SendRequestSync (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for sendRequestSync taking a PushRequest and returning a Result.
		/// </summary>
		IntPtr id_sendRequestSync_Lcom_solnetra_internal_network_PushRequest_;
		/// <summary>
		/// CallObjectMethod returns a local reference, and GetObject takes ownership of it with
		/// TransferLocalRef, so no separate delete is needed here.
		/// </summary>
		public unsafe global::Solnetra.Function.Result SendRequestSync (global::Solnetra.Internal.Network.PushRequest? p0)
		{
			if (id_sendRequestSync_Lcom_solnetra_internal_network_PushRequest_ == IntPtr.Zero)
				id_sendRequestSync_Lcom_solnetra_internal_network_PushRequest_ = JNIEnv.GetMethodID (class_ref, "sendRequestSync", "(Lcom/solnetra/internal/network/PushRequest;)Lcom/solnetra/function/Result;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			global::Solnetra.Function.Result __ret = global::Java.Lang.Object.GetObject<global::Solnetra.Function.Result> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_sendRequestSync_Lcom_solnetra_internal_network_PushRequest_, __args), JniHandleOwnership.TransferLocalRef)!;
			return __ret;
		}

		/// <summary>
		/// Cached delegate for sendRequestSync with an extra int argument.
		/// </summary>
		static Delegate? cb_sendRequestSync_Lcom_solnetra_internal_network_PushRequest_I;
#pragma warning disable 0169
		static Delegate GetSendRequestSync_Lcom_solnetra_internal_network_PushRequest_IHandler ()
		{
			if (cb_sendRequestSync_Lcom_solnetra_internal_network_PushRequest_I == null)
				cb_sendRequestSync_Lcom_solnetra_internal_network_PushRequest_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_SendRequestSync_Lcom_solnetra_internal_network_PushRequest_I);
			return cb_sendRequestSync_Lcom_solnetra_internal_network_PushRequest_I;
		}

		/// <summary>
		/// The int arrives as a plain value and is forwarded without conversion; only the request
		/// handle needs wrapping.
		/// </summary>
		static IntPtr n_SendRequestSync_Lcom_solnetra_internal_network_PushRequest_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Solnetra.Internal.Network.IRequestManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Network.IRequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Solnetra.Internal.Network.PushRequest? p0 = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Network.PushRequest> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SendRequestSync (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the sendRequestSync overload whose signature ends in I, an int.
		/// </summary>
		IntPtr id_sendRequestSync_Lcom_solnetra_internal_network_PushRequest_I;
		/// <summary>
		/// Packs the request handle and the int into two slots in signature order, then wraps the
		/// returned local reference as in the one-argument overload.
		/// </summary>
		public unsafe global::Solnetra.Function.Result SendRequestSync (global::Solnetra.Internal.Network.PushRequest? p0, int p1)
		{
			if (id_sendRequestSync_Lcom_solnetra_internal_network_PushRequest_I == IntPtr.Zero)
				id_sendRequestSync_Lcom_solnetra_internal_network_PushRequest_I = JNIEnv.GetMethodID (class_ref, "sendRequestSync", "(Lcom/solnetra/internal/network/PushRequest;I)Lcom/solnetra/function/Result;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			global::Solnetra.Function.Result __ret = global::Java.Lang.Object.GetObject<global::Solnetra.Function.Result> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_sendRequestSync_Lcom_solnetra_internal_network_PushRequest_I, __args), JniHandleOwnership.TransferLocalRef)!;
			return __ret;
		}

		/// <summary>
		/// Cached delegate over n_SetReverseProxyUrl_Ljava_lang_String_.
		/// </summary>
		static Delegate? cb_setReverseProxyUrl_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetReverseProxyUrl_Ljava_lang_String_Handler ()
		{
			if (cb_setReverseProxyUrl_Ljava_lang_String_ == null)
				cb_setReverseProxyUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetReverseProxyUrl_Ljava_lang_String_);
			return cb_setReverseProxyUrl_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string without taking ownership and forwards it to SetReverseProxyUrl.
		/// </summary>
		static void n_SetReverseProxyUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Solnetra.Internal.Network.IRequestManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Network.IRequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetReverseProxyUrl (p0);
		}
#pragma warning restore 0169

		IntPtr id_setReverseProxyUrl_Ljava_lang_String_;
		/// <summary>
		/// Same string marshalling as LogError: create a local Java string, call
		/// setReverseProxyUrl, then delete the reference.
		/// </summary>
		public unsafe void SetReverseProxyUrl (string? p0)
		{
			if (id_setReverseProxyUrl_Ljava_lang_String_ == IntPtr.Zero)
				id_setReverseProxyUrl_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setReverseProxyUrl", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setReverseProxyUrl_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cached delegate over n_UpdateBaseUrl_Ljava_lang_String_.
		/// </summary>
		static Delegate? cb_updateBaseUrl_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUpdateBaseUrl_Ljava_lang_String_Handler ()
		{
			if (cb_updateBaseUrl_Ljava_lang_String_ == null)
				cb_updateBaseUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateBaseUrl_Ljava_lang_String_);
			return cb_updateBaseUrl_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string argument and forwards it to UpdateBaseUrl.
		/// </summary>
		static void n_UpdateBaseUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Solnetra.Internal.Network.IRequestManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Network.IRequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UpdateBaseUrl (p0);
		}
#pragma warning restore 0169

		IntPtr id_updateBaseUrl_Ljava_lang_String_;
		/// <summary>
		/// Follows the LogError string pattern; it differs only in calling the Java method
		/// updateBaseUrl.
		/// </summary>
		public unsafe void UpdateBaseUrl (string? p0)
		{
			if (id_updateBaseUrl_Ljava_lang_String_ == IntPtr.Zero)
				id_updateBaseUrl_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "updateBaseUrl", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_updateBaseUrl_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	/// <summary>
	/// Managed peer of a Java exception class, derived from the bound SolnetraException type.
	/// </summary>
	[global::Android.Runtime.Register ("com/solnetra/internal/network/NetworkException", DoNotGenerateAcw=true)]
	public class NetworkException : global::Solnetra.Exception.SolnetraException {

		/// <summary>
		/// Hides the base class_ref so code in this type resolves against this exception's own Java
		/// class.
		/// </summary>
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

		/// <summary>
		/// Used when wrapping an existing Java instance; only passes the handle and ownership mode
		/// to the base.
		/// </summary>
		protected NetworkException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Peer metadata that drives this type's constructor calls and class reference.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/solnetra/internal/network/NetworkException", typeof (NetworkException));

		/// <summary>
		/// The base is given a zero handle. If a handle is already set by the time the body runs,
		/// the Java object exists and construction stops there. Otherwise the (String) Java
		/// constructor is run.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe NetworkException (string? p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// StartCreateInstance allocates the Java object; SetHandle binds it to this
				// managed instance before FinishCreateInstance runs the constructor, so both sides
				// are linked during construction.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}

	/// <summary>
	/// Managed peer of a Java class whose shown members are a constructor, a static request-manager
	/// property and a static execute method.
	/// </summary>
	[global::Android.Runtime.Register ("com/solnetra/internal/network/NetworkModule", DoNotGenerateAcw=true)]
	public class NetworkModule : global::Java.Lang.Object {
		/// <summary>
		/// Hides the base class_ref with this class's own Java class handle.
		/// </summary>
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

		/// <summary>
		/// Wraps an existing Java instance without creating a new one.
		/// </summary>
		protected NetworkModule (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/solnetra/internal/network/NetworkModule", typeof (NetworkModule));

		/// <summary>
		/// As in the exception's constructor, an existing handle skips creation; otherwise the
		/// no-argument Java constructor runs, with a null argument array.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NetworkModule ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// The getter calls the static getRequestManager and takes ownership of the returned local
		/// reference while wrapping it as an IRequestManager. The setter passes IntPtr.Zero for
		/// null and otherwise the object's handle.
		/// </summary>
		public static unsafe global::Solnetra.Internal.Network.IRequestManager RequestManager {
			[global::Android.Runtime.Register ("getRequestManager", "()Lcom/solnetra/internal/network/RequestManager;", "GetGetRequestManagerHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Network.IRequestManager> (_members.StaticMethods.InvokeObjectMethod ("getRequestManager.()Lcom/solnetra/internal/network/RequestManager;", null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			[global::Android.Runtime.Register ("setRequestManager", "(Lcom/solnetra/internal/network/RequestManager;)V", "GetSetRequestManager_Lcom_solnetra_internal_network_RequestManager_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.StaticMethods.InvokeVoidMethod ("setRequestManager.(Lcom/solnetra/internal/network/RequestManager;)V", __args);
			}
		}

		/// <summary>
		/// Passes the runnable's handle, or IntPtr.Zero when p0 is null, to the static Java execute
		/// method.
		/// </summary>
		[global::Android.Runtime.Register ("execute", "(Ljava/lang/Runnable;)V", "")]
		public static unsafe void Execute (global::Java.Lang.IRunnable? p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) p0)?.Handle ?? IntPtr.Zero);
			_members.StaticMethods.InvokeVoidMethod ("execute.(Ljava/lang/Runnable;)V", __args);
		}
	}
}
