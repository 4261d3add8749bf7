// Stand-in of the push SDK's managed API (Solnetra): PushNotificationsManager, Callback/Result, SolnetraException, NotificationServiceExtension and PushMessage.
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Runtime;
using Java.Interop;
using StandIn;
using StandIn.JavaSide;

namespace Solnetra
{
	/// <summary>Registers this installation with the push service through the SDK's network module.</summary>
	public class PushNotificationsManager
	{
		const string SendWithCallback = "(Lcom/solnetra/internal/network/PushRequest;Lcom/solnetra/function/Callback;)V";

		public static PushNotificationsManager Instance { get; } = new PushNotificationsManager ();

		PushNotificationsManager () { }

		public string AppId { get; set; }

		/// <summary>The hardware id of this installation, made once and kept in the phone's data folder.</summary>
		public string Hwid {
			get {
				lock (this) {
					var file = Path.Combine (Phone.DataDirectory, "solnetra_hwid");
					if (!File.Exists (file)) {
						Directory.CreateDirectory (Phone.DataDirectory);
						File.WriteAllText (file, Guid.NewGuid ().ToString ("N"));
					}
					return File.ReadAllText (file);
				}
			}
		}

		public void RegisterForPushNotifications () => RegisterForPushNotifications (null);

		public void RegisterForPushNotifications (Solnetra.Function.ICallback callback) => Send ("registerDevice", callback);

		public void SendAppOpen () => Send ("applicationOpen", null);

		void Send (string method, Solnetra.Function.ICallback callback)
		{
			var request = new PushRequest (method);
			request.Params ["application"] = AppId;
			request.Params ["hwid"] = Hwid;
			JavaVM.Call (NetworkModule.getRequestManager (), "sendRequest", SendWithCallback, request, callback);
		}
	}
}

namespace Solnetra.Function
{
	[Register ("com/solnetra/function/Callback")]
	public interface ICallback : IJavaObject, IJavaPeerable
	{
		[Register ("process", "(Lcom/solnetra/function/Result;)V", "")]
		void Process (Result result);
	}

	/// <summary>The outcome of a request: its data on success, else the exception.</summary>
	[Register ("com/solnetra/function/Result", DoNotGenerateAcw = true)]
	public class Result : Java.Lang.Object
	{
		internal Result (Java.Lang.Object data, Solnetra.Exception.SolnetraException exception)
		{
			Data = data;
			Exception = exception;
		}

		public bool IsSuccess => Exception == null;
		public Java.Lang.Object Data { get; }
		public Solnetra.Exception.SolnetraException Exception { get; }
	}
}

namespace Solnetra.Exception
{
	[Register ("com/solnetra/exception/SolnetraException", DoNotGenerateAcw = true)]
	public class SolnetraException : Java.Lang.Exception
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solnetra/exception/SolnetraException", typeof (SolnetraException));

		public override JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override Type ThresholdType => _members.ManagedPeerType;

		protected SolnetraException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Solnetra.Notification
{
	public class PushMessage
	{
		public PushMessage (string message) { Message = message; }
		public string Message { get; }
	}

	/// <summary>The app's hook into incoming pushes; the class to use is named in the manifest (see StandIn.PushService.Push).</summary>
	[Register ("com/solnetra/notification/NotificationServiceExtension", DoNotGenerateAcw = true)]
	public class NotificationServiceExtension : Java.Lang.Object
	{
		public Context ApplicationContext => Application.Context;

		protected bool IsAppOnForeground => !Phone.InBackground && Phone.CurrentActivity != null;

		/// <summary>True when the app handled the message; false lets the SDK show it as a notification.</summary>
		protected virtual bool OnMessageReceived (PushMessage message) => false;

		/// <summary>Opens the app for a tapped notification; nobody taps the stand-in's notifications.</summary>
		protected virtual void StartActivityForPushMessage (PushMessage message) { }

		internal bool Receive (PushMessage message) => OnMessageReceived (message);
	}
}
