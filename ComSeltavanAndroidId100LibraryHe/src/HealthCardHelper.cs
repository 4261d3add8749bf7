/*
 * Wraps a Java card-reading class so managed code can call it through JNI. The constructor builds
 * the Java object from an Android Context and a UsbReader. Each property and read method then
 * calls the Java method registered under the same name through the shared _members table, turning
 * the returned handles into managed peers or byte arrays. Each of the two nested listener
 * interfaces has an Invoker, which lets managed code call a Java-side listener, and an
 * Implementor, which is a Java-visible object that raises EventHandler fields. Java reaches
 * managed code through static n_ methods whose delegates are cached by the Get…Handler methods
 * named in the interfaces' Register attributes.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Seltavan.Android.Id100.Library.Health
{
	/// <summary>
	///   This class provides the low-level access to the smart card data.
	/// </summary>
	[global::Android.Runtime.Register ("com/seltavan/android/id100/library/health/HealthCardHelper", DoNotGenerateAcw=true)]
	public sealed class HealthCardHelper : global::Java.Lang.Object
	{

		/// <summary>
		/// These are compile-time constants, so C# inlines their values into every caller. No JNI
		/// lookup happens at run time, which means each value has to match the Java field named in
		/// its Register attribute.
		/// </summary>
		[Register ("ERROR_CODE_CONNECTION_FAILED")]
		public const int ErrorCodeConnectionFailed = (int) 1;

		/// <summary>
		/// The values do not follow declaration order: this one is 3, while NoCardPresent is 2.
		/// Compare by constant name, never by position.
		/// </summary>
		[Register ("ERROR_CODE_INVALID_CARD")]
		public const int ErrorCodeInvalidCard = (int) 3;

		[Register ("ERROR_CODE_NO_CARD_PRESENT")]
		public const int ErrorCodeNoCardPresent = (int) 2;

		[Register ("ERROR_CODE_READING_FAILED")]
		public const int ErrorCodeReadingFailed = (int) 4;

		/// <summary>
		/// Returns the JNI class handle held by _members. The new modifier hides the base member of
		/// the same name.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Supplies the member table that the Java.Interop invoke helpers use to resolve and cache
		/// method IDs for this type.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class this binding was registered for, which the base Java.Lang.Object
		/// consults when calling through JNI.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor when it wraps an existing Java instance. The transfer
		/// value says whether this wrapper takes over the given reference.
		/// </summary>
		internal HealthCardHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Static member table keyed by the JNI class name. Every instance call resolves its method
		/// through it using a "name.signature" string, so those strings must match the Java class
		/// exactly.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/seltavan/android/id100/library/health/HealthCardHelper", typeof (HealthCardHelper));



		[Register (".ctor", "(Landroid/content/Context;Lcom/seltavan/android/id100/library/UsbReader;)V", "")]
		public unsafe HealthCardHelper (global::Android.Content.Context p0, global::Com.Seltavan.Android.Id100.Library.UsbReader p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a peer handle is already set, so a second Java instance is not
			// created for this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Builds two JNI arguments on the stack. A null p0 or p1 is passed as IntPtr.Zero,
				// which is Java null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
				// StartCreateInstance allocates the Java object for the given constructor
				// signature. SetHandle with TransferLocalRef makes this wrapper own that
				// reference. FinishCreateInstance receives this and uses its handle, so SetHandle
				// has to run between the two calls.
				var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;Lcom/seltavan/android/id100/library/UsbReader;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/seltavan/android/id100/library/UsbReader;)V", this, __args);
			} finally {
				// Only the raw handles of p0 and p1 sit in __args. KeepAlive keeps both managed
				// wrappers reachable until the JNI call has finished with those handles.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.seltavan.android.id100.library.health']/class[@name='HealthCardHelper']/method[@name='getErrorCode' and count(parameter)=0]"
		public unsafe int ErrorCode {
			[Register ("getErrorCode", "()I", "")]
			get {
				// The "name.signature" key under which _members looks up and caches the Java
				// method ID.
				const string __id = "getErrorCode.()I";
				// Calls getErrorCode through ordinary virtual dispatch on the Java object and
				// returns its int unchanged.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.seltavan.android.id100.library.health']/class[@name='HealthCardHelper']/method[@name='getUsbReader' and count(parameter)=0]"
		public unsafe global::Com.Seltavan.Android.Id100.Library.UsbReader UsbReader {
			[Register ("getUsbReader", "()Lcom/seltavan/android/id100/library/UsbReader;", "")]
			get {
				const string __id = "getUsbReader.()Lcom/seltavan/android/id100/library/UsbReader;";
				// TransferLocalRef gives the local reference returned by getUsbReader to
				// GetObject, so the resulting UsbReader wrapper owns it.
				return global::Java.Lang.Object.GetObject<global::Com.Seltavan.Android.Id100.Library.UsbReader> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.seltavan.android.id100.library.health']/class[@name='HealthCardHelper']/method[@name='readCardInfo' and count(parameter)=0]"
		[Register ("readCardInfo", "()Lcom/seltavan/android/id100/library/health/CardInfo;", "")]
		public unsafe global::Com.Seltavan.Android.Id100.Library.Health.CardInfo ReadCardInfo ()
		{
			const string __id = "readCardInfo.()Lcom/seltavan/android/id100/library/health/CardInfo;";
			// Follows the same pattern as UsbReader: the local reference from readCardInfo is
			// handed to the CardInfo wrapper that GetObject returns.
			return global::Java.Lang.Object.GetObject<global::Com.Seltavan.Android.Id100.Library.Health.CardInfo> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.seltavan.android.id100.library.health']/class[@name='HealthCardHelper']/method[@name='readInsuranceData' and count(parameter)=0]"
		[Register ("readInsuranceData", "()[B", "")]
		public unsafe byte[] ReadInsuranceData ()
		{
			const string __id = "readInsuranceData.()[B";
			// JNIEnv.GetArray turns the returned Java byte array into a managed byte[].
			// TransferLocalRef hands the local reference to that conversion so it is not left
			// open.
			return (byte[]) global::Android.Runtime.JNIEnv.GetArray (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.seltavan.android.id100.library.health']/class[@name='HealthCardHelper']/method[@name='readInsuranceData' and count(parameter)=1 and parameter[1][@type='com.seltavan.android.id100.library.health.HealthCardHelper.InsuranceDataAsyncListener']]"
		[Register ("readInsuranceData", "(Lcom/seltavan/android/id100/library/health/HealthCardHelper$InsuranceDataAsyncListener;)V", "")]
		public unsafe void ReadInsuranceData (global::Com.Seltavan.Android.Id100.Library.Health.HealthCardHelper.IInsuranceDataAsyncListener p0)
		{
			// In this overload the result comes back later through the listener's callbacks, not
			// as a return value. A null p0 is passed to Java as null.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("readInsuranceData.(Lcom/seltavan/android/id100/library/health/HealthCardHelper$InsuranceDataAsyncListener;)V", this, __args);
			} finally {
				// Keeps the listener wrapper alive until the call has returned, because __args
				// holds only its raw handle.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.seltavan.android.id100.library.health']/class[@name='HealthCardHelper']/method[@name='readPersonalData' and count(parameter)=0]"
		[Register ("readPersonalData", "()[B", "")]
		public unsafe byte[] ReadPersonalData ()
		{
			// Follows the same pattern as the synchronous ReadInsuranceData, but calls
			// readPersonalData.
			const string __id = "readPersonalData.()[B";
			return (byte[]) global::Android.Runtime.JNIEnv.GetArray (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.seltavan.android.id100.library.health']/class[@name='HealthCardHelper']/method[@name='readPersonalData' and count(parameter)=1 and parameter[1][@type='com.seltavan.android.id100.library.health.HealthCardHelper.PersonalDataAsyncListener']]"
		[Register ("readPersonalData", "(Lcom/seltavan/android/id100/library/health/HealthCardHelper$PersonalDataAsyncListener;)V", "")]
		public unsafe void ReadPersonalData (global::Com.Seltavan.Android.Id100.Library.Health.HealthCardHelper.IPersonalDataAsyncListener p0)
		{
			// Works like the asynchronous ReadInsuranceData overload: results arrive later through
			// IPersonalDataAsyncListener callbacks.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("readPersonalData.(Lcom/seltavan/android/id100/library/health/HealthCardHelper$PersonalDataAsyncListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.seltavan.android.id100.library.health']/class[@name='HealthCardHelper']/interface[@name='HealthCardHelper.InsuranceDataAsyncListener']"
		[Register ("com/seltavan/android/id100/library/health/HealthCardHelper$InsuranceDataAsyncListener", DoNotGenerateAcw=true)]
		internal  class IInsuranceDataAsyncListenerInvoker : global::Java.Lang.Object, IInsuranceDataAsyncListener {
			/// <summary>
			/// Holds a global reference to the wrapped object's concrete Java class, taken in the
			/// constructor. ThresholdClass and the GetMethodID lookups use it, and Dispose releases
			/// it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Registered under the interface's JNI name. Validate uses the class handle from this
			/// table to check that a handle implements the interface.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/seltavan/android/id100/library/health/HealthCardHelper$InsuranceDataAsyncListener", typeof (IInsuranceDataAsyncListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns a managed IInsuranceDataAsyncListener for the handle. The new modifier hides
			/// the base GetObject.
			/// </summary>
			public static new IInsuranceDataAsyncListener GetObject (IntPtr handle, JniHandleOwnership transfer) => Java.Lang.Object.GetObject<IInsuranceDataAsyncListener> (handle, transfer);

			static IntPtr Validate (IntPtr handle)
			{
				// Validate runs inside the constructor's base initializer. A handle whose object
				// does not implement the interface therefore throws InvalidCastException, naming
				// its actual class, before any wrapping happens.
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.seltavan.android.id100.library.health.HealthCardHelper.InsuranceDataAsyncListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Deletes the global class reference at most once. Setting the field to zero
				// afterward makes a second Dispose skip the delete.
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IInsuranceDataAsyncListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is valid only in the current JNI
				// frame. It is promoted to a global reference so later calls can use it, and the
				// local one is then deleted.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Holding the delegate in a static field keeps it from being collected while native
			/// code can still call it.
			/// </summary>
			static Delegate cb_onError_I;
#pragma warning disable 0169
			/// <summary>
			/// The Register attribute on the interface's OnError names this method. It builds the
			/// native callback delegate on first use and returns the same one afterward.
			/// </summary>
			static Delegate GetOnError_IHandler ()
			{
				if (cb_onError_I == null)
					cb_onError_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnError_I);
				return cb_onError_I;
			}

			/// <summary>
			/// Java calls this entry point. DoNotTransfer resolves the managed peer without taking
			/// ownership, because the JNI caller owns native__this; the call is then passed to the
			/// managed OnError.
			/// </summary>
			static void n_OnError_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				IInsuranceDataAsyncListener __this = global::Java.Lang.Object.GetObject<IInsuranceDataAsyncListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnError (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID, resolved lazily against class_ref on the first OnError call.
			/// </summary>
			IntPtr id_onError_I;
			public unsafe void OnError (int p0)
			{
				if (id_onError_I == IntPtr.Zero)
					id_onError_I = JNIEnv.GetMethodID (class_ref, "onError", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_onError_I, __args);
			}

			static Delegate cb_onInsuranceDataRead_arrayB;
#pragma warning disable 0169
			static Delegate GetOnInsuranceDataRead_arrayBHandler ()
			{
				if (cb_onInsuranceDataRead_arrayB == null)
					cb_onInsuranceDataRead_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnInsuranceDataRead_arrayB);
				return cb_onInsuranceDataRead_arrayB;
			}

			static void n_OnInsuranceDataRead_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// The peer and the array are both resolved with DoNotTransfer because the JNI
				// caller owns both references.
				IInsuranceDataAsyncListener __this = global::Java.Lang.Object.GetObject<IInsuranceDataAsyncListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				byte[] p0 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
				__this.OnInsuranceDataRead (p0);
				// Copies the managed array back into the Java array after the handler returns, so
				// the Java caller sees any edits. For example, if the handler sets p0[0] to 0,
				// element 0 of the Java array becomes 0 too.
				if (p0 != null)
					global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per instance and resolved against the concrete class held in
			/// class_ref.
			/// </summary>
			IntPtr id_onInsuranceDataRead_arrayB;
			public unsafe void OnInsuranceDataRead (byte[] p0)
			{
				if (id_onInsuranceDataRead_arrayB == IntPtr.Zero)
					id_onInsuranceDataRead_arrayB = JNIEnv.GetMethodID (class_ref, "onInsuranceDataRead", "([B)V");
				// Creates a Java array from p0 for the call. Afterward, if p0 is not null, it
				// copies the Java array back into p0, so changes made by the Java listener show up
				// in managed code, and then deletes the local reference.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (Handle, id_onInsuranceDataRead_arrayB, __args);
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

		}

		/// <summary>
		/// Carries the int from an OnError callback to subscribers of the Implementor's
		/// OnErrorHandler. P0 is read-only.
		/// </summary>
		public class InsuranceDataErrorEventArgs : global::System.EventArgs {

			public InsuranceDataErrorEventArgs (int p0)
			{
				this.p0 = p0;
			}

			int p0;
			public int P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Stores the array reference exactly as given, so subscribers see the same array instance
		/// the callback received.
		/// </summary>
		public class InsuranceDataReadEventArgs : global::System.EventArgs {

			public InsuranceDataReadEventArgs (byte[] p0)
			{
				this.p0 = p0;
			}

			byte[] p0;
			public byte[] P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// A Java-visible listener whose callbacks raise the EventHandler fields below. Its
		/// Register name is the Java class that Java code holds and calls.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/seltavan/android/id100/library/health/HealthCardHelper_InsuranceDataAsyncListenerImplementor")]
		internal sealed class IInsuranceDataAsyncListenerImplementor : global::Java.Lang.Object, IInsuranceDataAsyncListener {

			/// <summary>
			/// Passed as the sender argument to every handler this object raises.
			/// </summary>
			object sender;

			/// <summary>
			/// The base initializer allocates the Java object and takes ownership of its local
			/// reference. FinishCreateInstance then runs the no-argument Java constructor on that
			/// handle.
			/// </summary>
			public IInsuranceDataAsyncListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/seltavan/android/id100/library/health/HealthCardHelper_InsuranceDataAsyncListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle,
						"()V");
				this.sender = sender;
			}

			#pragma warning disable 0649
			/// <summary>
			/// A public multicast delegate field. OnError copies it to a local before the null
			/// check, so if the last handler is removed concurrently, the call does not hit a null
			/// reference.
			/// </summary>
			public EventHandler<InsuranceDataErrorEventArgs> OnErrorHandler;
			#pragma warning restore 0649

			public void OnError (int p0)
			{
				EventHandler<InsuranceDataErrorEventArgs> handler = OnErrorHandler;
				if (handler != null)
					handler (this.sender, new InsuranceDataErrorEventArgs (p0));
			}

			#pragma warning disable 0649
			public EventHandler<InsuranceDataReadEventArgs> OnInsuranceDataReadHandler;
			#pragma warning restore 0649

			/// <summary>
			/// Raises OnInsuranceDataReadHandler with the stored sender and the received array.
			/// Nothing happens when no handler is attached.
			/// </summary>
			public void OnInsuranceDataRead (byte[] p0)
			{
				EventHandler<InsuranceDataReadEventArgs> handler = OnInsuranceDataReadHandler;
				if (handler != null)
					handler (this.sender, new InsuranceDataReadEventArgs (p0));
			}

			/// <summary>
			/// Returns true only when neither handler has a subscriber. With
			/// OnInsuranceDataReadHandler alone set, it returns false.
			/// </summary>
			internal static bool __IsEmpty (IInsuranceDataAsyncListenerImplementor value)
			{
				return value.OnErrorHandler == null && value.OnInsuranceDataReadHandler == null;
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.seltavan.android.id100.library.health']/class[@name='HealthCardHelper']/interface[@name='HealthCardHelper.PersonalDataAsyncListener']"
		[Register ("com/seltavan/android/id100/library/health/HealthCardHelper$PersonalDataAsyncListener", DoNotGenerateAcw=true)]
		internal  class IPersonalDataAsyncListenerInvoker : global::Java.Lang.Object, IPersonalDataAsyncListener {
			/// <summary>
			/// Plays the same role as in the insurance invoker: a global reference to the wrapped
			/// object's concrete class, created in the constructor and freed by Dispose.
			/// </summary>
			IntPtr class_ref;

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/seltavan/android/id100/library/health/HealthCardHelper$PersonalDataAsyncListener", typeof (IPersonalDataAsyncListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static new IPersonalDataAsyncListener GetObject (IntPtr handle, JniHandleOwnership transfer) => Java.Lang.Object.GetObject<IPersonalDataAsyncListener> (handle, transfer);

			static IntPtr Validate (IntPtr handle)
			{
				// Throws InvalidCastException before base construction when the handle does not
				// implement PersonalDataAsyncListener.
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.seltavan.android.id100.library.health.HealthCardHelper.PersonalDataAsyncListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IPersonalDataAsyncListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Promotes the class reference to global so it outlives the constructor's JNI
				// frame, then releases the local reference.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onError_I;
#pragma warning disable 0169
			static Delegate GetOnError_IHandler ()
			{
				if (cb_onError_I == null)
					cb_onError_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnError_I);
				return cb_onError_I;
			}

			/// <summary>
			/// Java entry point for onError. It resolves the managed peer without taking ownership
			/// and dispatches the call.
			/// </summary>
			static void n_OnError_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				IPersonalDataAsyncListener __this = global::Java.Lang.Object.GetObject<IPersonalDataAsyncListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnError (p0);
			}
#pragma warning restore 0169

			IntPtr id_onError_I;
			public unsafe void OnError (int p0)
			{
				if (id_onError_I == IntPtr.Zero)
					id_onError_I = JNIEnv.GetMethodID (class_ref, "onError", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_onError_I, __args);
			}

			static Delegate cb_onPersonalDataRead_arrayB;
#pragma warning disable 0169
			static Delegate GetOnPersonalDataRead_arrayBHandler ()
			{
				if (cb_onPersonalDataRead_arrayB == null)
					cb_onPersonalDataRead_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnPersonalDataRead_arrayB);
				return cb_onPersonalDataRead_arrayB;
			}

			/// <summary>
			/// Works like the insurance-data callback: the Java array is converted, handed to the
			/// handler, then copied back if it is not null.
			/// </summary>
			static void n_OnPersonalDataRead_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				IPersonalDataAsyncListener __this = global::Java.Lang.Object.GetObject<IPersonalDataAsyncListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				byte[] p0 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
				__this.OnPersonalDataRead (p0);
				if (p0 != null)
					global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			}
#pragma warning restore 0169

			IntPtr id_onPersonalDataRead_arrayB;
			public unsafe void OnPersonalDataRead (byte[] p0)
			{
				if (id_onPersonalDataRead_arrayB == IntPtr.Zero)
					id_onPersonalDataRead_arrayB = JNIEnv.GetMethodID (class_ref, "onPersonalDataRead", "([B)V");
				// Passes p0 to Java as a new array. After the call it copies the result back into
				// p0 and deletes the local reference when p0 is not null.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (Handle, id_onPersonalDataRead_arrayB, __args);
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

		}

		/// <summary>
		/// Carries the int from a personal-data OnError callback to the subscribers of
		/// OnErrorHandler.
		/// </summary>
		public class PersonalDataErrorEventArgs : global::System.EventArgs {

			public PersonalDataErrorEventArgs (int p0)
			{
				this.p0 = p0;
			}

			int p0;
			public int P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Holds the array as received, so subscribers share it with the callback.
		/// </summary>
		public class PersonalDataReadEventArgs : global::System.EventArgs {

			public PersonalDataReadEventArgs (byte[] p0)
			{
				this.p0 = p0;
			}

			byte[] p0;
			public byte[] P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// The Java-visible personal-data listener. It forwards each callback to the matching
		/// EventHandler field with the stored sender.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/seltavan/android/id100/library/health/HealthCardHelper_PersonalDataAsyncListenerImplementor")]
		internal sealed class IPersonalDataAsyncListenerImplementor : global::Java.Lang.Object, IPersonalDataAsyncListener {

			object sender;

			public IPersonalDataAsyncListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/seltavan/android/id100/library/health/HealthCardHelper_PersonalDataAsyncListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle,
						"()V");
				this.sender = sender;
			}

			#pragma warning disable 0649
			public EventHandler<PersonalDataErrorEventArgs> OnErrorHandler;
			#pragma warning restore 0649

			public void OnError (int p0)
			{
				// Reads the field once into a local so the null check and the call act on the same
				// delegate.
				EventHandler<PersonalDataErrorEventArgs> handler = OnErrorHandler;
				if (handler != null)
					handler (this.sender, new PersonalDataErrorEventArgs (p0));
			}

			#pragma warning disable 0649
			public EventHandler<PersonalDataReadEventArgs> OnPersonalDataReadHandler;
			#pragma warning restore 0649

			public void OnPersonalDataRead (byte[] p0)
			{
				EventHandler<PersonalDataReadEventArgs> handler = OnPersonalDataReadHandler;
				if (handler != null)
					handler (this.sender, new PersonalDataReadEventArgs (p0));
			}

			/// <summary>
			/// Returns true only when neither OnErrorHandler nor OnPersonalDataReadHandler has a
			/// subscriber.
			/// </summary>
			internal static bool __IsEmpty (IPersonalDataAsyncListenerImplementor value)
			{
				return value.OnErrorHandler == null && value.OnPersonalDataReadHandler == null;
			}
		}

		/// <summary>
		/// The third Register argument names the Invoker type used to wrap Java objects that
		/// implement this interface.
		/// </summary>
		[Register ("com/seltavan/android/id100/library/health/HealthCardHelper$InsuranceDataAsyncListener", "", "Com.Seltavan.Android.Id100.Library.Health.HealthCardHelper/IInsuranceDataAsyncListenerInvoker")]
		public interface IInsuranceDataAsyncListener : IJavaObject, IDisposable, IJavaPeerable {

			/// <summary>
			/// The third argument gives the handler method name and the type that declares it,
			/// separated by a colon, followed by an assembly name. This is how the runtime binds
			/// the Java callback to n_OnError_I.
			/// </summary>
			[Register ("onError", "(I)V", "GetOnError_IHandler:Com.Seltavan.Android.Id100.Library.Health.HealthCardHelper/IInsuranceDataAsyncListenerInvoker, AppIdKeyForXamarinAndroid")]
			void OnError (int p0);

			/// <summary>
			/// Binds onInsuranceDataRead to GetOnInsuranceDataRead_arrayBHandler, which supplies
			/// n_OnInsuranceDataRead_arrayB as the native callback.
			/// </summary>
			[Register ("onInsuranceDataRead", "([B)V", "GetOnInsuranceDataRead_arrayBHandler:Com.Seltavan.Android.Id100.Library.Health.HealthCardHelper/IInsuranceDataAsyncListenerInvoker, AppIdKeyForXamarinAndroid")]
			void OnInsuranceDataRead (byte[] p0);
		}

		/// <summary>
		/// Points at IPersonalDataAsyncListenerInvoker for wrapping Java implementations of
		/// PersonalDataAsyncListener.
		/// </summary>
		[Register ("com/seltavan/android/id100/library/health/HealthCardHelper$PersonalDataAsyncListener", "", "Com.Seltavan.Android.Id100.Library.Health.HealthCardHelper/IPersonalDataAsyncListenerInvoker")]
		public interface IPersonalDataAsyncListener : IJavaObject, IDisposable, IJavaPeerable {

			[Register ("onError", "(I)V", "GetOnError_IHandler:Com.Seltavan.Android.Id100.Library.Health.HealthCardHelper/IPersonalDataAsyncListenerInvoker, AppIdKeyForXamarinAndroid")]
			void OnError (int p0);

			/// <summary>
			/// Binds onPersonalDataRead to GetOnPersonalDataRead_arrayBHandler in the personal-data
			/// invoker.
			/// </summary>
			[Register ("onPersonalDataRead", "([B)V", "GetOnPersonalDataRead_arrayBHandler:Com.Seltavan.Android.Id100.Library.Health.HealthCardHelper/IPersonalDataAsyncListenerInvoker, AppIdKeyForXamarinAndroid")]
			void OnPersonalDataRead (byte[] p0);
		}
	}
}

/// <summary>
/// Native callback signature taking the JNI environment, the target object and an int. Both
/// invokers cast n_OnError_I to this type.
/// </summary>
internal delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
internal delegate void _JniMarshal_PPLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
/// <summary>
/// Native callback signature whose third parameter is an object handle. The two n_…Read_arrayB
/// methods are cast to it, so their array argument arrives as an IntPtr.
/// </summary>
internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
