/*
 * Exposes a Java USB smart card reader to managed code. Each member packs its arguments into JNI
 * values and invokes the Java method with the matching signature through the shared static
 * _members table. GetUsbReaders lists readers for a Context, and Open and Close call the Java
 * connect and close methods. Card events reach managed code through the CardEvent event, which
 * keeps a single Java-visible listener object that fans out to every subscribed handler.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Seltavan.Android.Id100.Library
{
	/// <summary>
	///   A USB smart card reader attached to the device.
	/// </summary>
	[global::Android.Runtime.Register ("com/seltavan/android/id100/library/UsbReader", DoNotGenerateAcw=true)]
	public class UsbReader : global::Java.Lang.Object, global::Android.OS.IParcelable
	{

		/// <summary>
		/// These values arrive as P1 of CardEventEventArgs: 0 for no event and 1 for an inserted
		/// card. The Register names tie them to the Java constants.
		/// </summary>
		[Register ("CARD_EVENT_NONE")]
		public const int CardEventNone = (int) 0;

		[Register ("CARD_EVENT_INSERTED")]
		public const int CardEventInserted = (int) 1;

		internal new static IntPtr class_ref {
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

		protected UsbReader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Every call in this class resolves its Java method through this table by a
		/// "name.signature" id. The table is static, so all readers share it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/seltavan/android/id100/library/UsbReader", typeof (UsbReader));

		[Register (".ctor", "(Landroid/hardware/usb/UsbDevice;)V", "")]
		public unsafe UsbReader (global::Android.Hardware.Usb.UsbDevice p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java object exists before its managed peer. The
			// constructor then returns without creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null device is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// GetType() rather than typeof(UsbReader) lets a managed subclass be created as
				// its own Java counterpart. The handle is bound before FinishCreateInstance so the
				// peer is attached while the Java constructor completes.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/hardware/usb/UsbDevice;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/hardware/usb/UsbDevice;)V", this, __args);
			} finally {
				// Keeps p0 from being collected while its raw handle is still in use by the JNI
				// call above.
				global::System.GC.KeepAlive (p0);
			}
		}

		public virtual unsafe global::Android.Hardware.Usb.UsbDevice Device {
			[Register ("getDevice", "()Landroid/hardware/usb/UsbDevice;", "")]
			get {
				const string __id = "getDevice.()Landroid/hardware/usb/UsbDevice;";
				// The local reference returned by getDevice is handed over to the managed wrapper,
				// so no reference is left to release here.
				return global::Java.Lang.Object.GetObject<global::Android.Hardware.Usb.UsbDevice> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The property has a setter only, so the level cannot be read back from managed code.
		/// </summary>
		public virtual unsafe int LogLevel {
			[Register ("setLogLevel", "(I)V", "")]
			set {
				const string __id = "setLogLevel.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// The readers among the attached USB devices. The list is a managed copy.
		/// </summary>
		[Register ("getUsbReaders", "(Landroid/content/Context;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Com.Seltavan.Android.Id100.Library.UsbReader> GetUsbReaders (global::Android.Content.Context p0)
		{
			const string __id = "getUsbReaders.(Landroid/content/Context;)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// This is a static Java call, so no reader instance is needed. The returned local
				// reference is transferred to the list wrapper on the next line.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JavaList<global::Com.Seltavan.Android.Id100.Library.UsbReader>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Opens the connection to the reader. The Java method throws when the reader is gone or
		/// the USB permission is missing.
		/// </summary>
		[Register ("open", "(Landroid/content/Context;)V", "")]
		public virtual unsafe void Open (global::Android.Content.Context p0)
		{
			const string __id = "open.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		[Register ("close", "()V", "")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			// close takes no arguments, so a null argument pointer is passed.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// CardEvent registers its own implementor through this method. A listener added here
		/// directly is not tracked by CardEvent and needs its own RemoveOnCardEventListener call.
		/// </summary>
		[Register ("addOnCardEventListener", "(Lcom/seltavan/android/id100/library/UsbReader$OnCardEventListener;)V", "")]
		public virtual unsafe void AddOnCardEventListener (global::Com.Seltavan.Android.Id100.Library.UsbReader.IOnCardEventListener p0)
		{
			const string __id = "addOnCardEventListener.(Lcom/seltavan/android/id100/library/UsbReader$OnCardEventListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		[Register ("removeOnCardEventListener", "(Lcom/seltavan/android/id100/library/UsbReader$OnCardEventListener;)V", "")]
		public virtual unsafe void RemoveOnCardEventListener (global::Com.Seltavan.Android.Id100.Library.UsbReader.IOnCardEventListener p0)
		{
			const string __id = "removeOnCardEventListener.(Lcom/seltavan/android/id100/library/UsbReader$OnCardEventListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// One implementor carries all handlers. It is registered with the reader for the first
		/// handler and removed again with the last one.
		/// </summary>
		IOnCardEventListenerImplementor __card_event_implementor;

		/// <summary>
		/// For example, subscribing handlers A and B creates and registers one implementor on the
		/// first add; B is only chained onto its Handler. Removing B keeps the registration in
		/// place. Removing A leaves Handler null, so the implementor is unregistered and the field
		/// cleared, and a later add starts over with a new one.
		/// </summary>
		public event EventHandler<CardEventEventArgs> CardEvent {
			add {
				if (__card_event_implementor == null) {
					__card_event_implementor = new IOnCardEventListenerImplementor (this);
					AddOnCardEventListener (__card_event_implementor);
				}
				__card_event_implementor.Handler += value;
			}
			remove {
				// Removing a handler when none was ever added, or after the last one was removed,
				// does nothing.
				if (__card_event_implementor == null)
					return;
				__card_event_implementor.Handler -= value;
				if (IOnCardEventListenerImplementor.__IsEmpty (__card_event_implementor)) {
					RemoveOnCardEventListener (__card_event_implementor);
					__card_event_implementor = null;
				}
			}
		}

		/// <summary>
		/// P0 is the reader, P1 the event (CardEventNone or CardEventInserted).
		/// </summary>
		public class CardEventEventArgs : global::System.EventArgs {

			/// <summary>
			/// P1 keeps the raw int from Java, so compare it with CardEventNone and
			/// CardEventInserted.
			/// </summary>
			public CardEventEventArgs (global::Com.Seltavan.Android.Id100.Library.UsbReader p0, int p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			global::Com.Seltavan.Android.Id100.Library.UsbReader p0;
			public global::Com.Seltavan.Android.Id100.Library.UsbReader P0 {
				get { return p0; }
			}

			int p1;
			public int P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// Java sees this object under the registered mono/ class name, and its onCardEvent calls
		/// arrive in OnCardEvent below.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/seltavan/android/id100/library/UsbReader_OnCardEventListenerImplementor")]
		internal sealed class IOnCardEventListenerImplementor : global::Java.Lang.Object, IOnCardEventListener {

			object sender;

			/// <summary>
			/// The Java object is created with its no-argument constructor before the sender is
			/// stored. The sender is the reader whose CardEvent created the implementor, so
			/// handlers receive that reader as sender.
			/// </summary>
			public IOnCardEventListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/seltavan/android/id100/library/UsbReader_OnCardEventListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle,
						"()V");
				this.sender = sender;
			}

			#pragma warning disable 0649
			/// <summary>
			/// This is a multicast delegate holding every handler subscribed through CardEvent. It
			/// is null when none remain.
			/// </summary>
			public EventHandler<CardEventEventArgs> Handler;
			#pragma warning restore 0649

			public void OnCardEvent (global::Com.Seltavan.Android.Id100.Library.UsbReader p0, int p1)
			{
				// The delegate is copied once, so a handler removed between the null check and the
				// call cannot cause a null invocation.
				EventHandler<CardEventEventArgs> handler = Handler;
				if (handler != null)
					handler (this.sender, new CardEventEventArgs (p0, p1));
			}

			internal static bool __IsEmpty (IOnCardEventListenerImplementor value)
			{
				// Once the last handler is removed the delegate becomes null, which tells
				// CardEvent's remove accessor to unregister.
				return value.Handler == null;
			}
		}

		/// <summary>
		/// Implementations must also be Java objects, as IOnCardEventListenerImplementor is, so the
		/// reader can call them.
		/// </summary>
		[Register ("com/seltavan/android/id100/library/UsbReader$OnCardEventListener", DoNotGenerateAcw=true)]
		public interface IOnCardEventListener : IJavaObject, IDisposable, IJavaPeerable {

			[Register ("onCardEvent", "(Lcom/seltavan/android/id100/library/UsbReader;I)V", "")]
			void OnCardEvent (global::Com.Seltavan.Android.Id100.Library.UsbReader p0, int p1);
		}
	}
}
