// Stand-in of the push SDK's Java side: com.solnetra.internal.network (NetworkModule, RequestManager, PushRequest, NetworkException) over an in-process push service.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Xml.Linq;
using Android.Runtime;
using Android.Util;
using Solnetra.Function;
using Solnetra.Notification;

namespace StandIn.JavaSide
{
	[JavaClass ("com/solnetra/exception/SolnetraException")]
	public class SolnetraException : Throwable
	{
		public SolnetraException (string message) : base (message) { }
	}

	[JavaClass ("com/solnetra/internal/network/NetworkException")]
	public class NetworkException : SolnetraException
	{
		public NetworkException (string message) : base (message) { }
	}

	/// <summary>A call of a push service method with its parameters.</summary>
	[JavaClass ("com/solnetra/internal/network/PushRequest")]
	public class PushRequest
	{
		public PushRequest (string method) { Method = method; }
		public string Method { get; }
		public Dictionary<string, string> Params { get; } = new Dictionary<string, string> ();
		public override string ToString () => Method + "(" + string.Join (", ", Params.Select (p => p.Key + "=" + p.Value)) + ")";
	}

	[JavaClass ("com/solnetra/internal/network/RequestManager")]
	public interface RequestManager
	{
		void disableReverseProxy ();
		void logError (string message);
		void sendRequest (PushRequest request);
		void sendRequest (PushRequest request, ICallback callback);
		void sendRequest (PushRequest request, string url, ICallback callback);
		Result sendRequestSync (PushRequest request);
		Result sendRequestSync (PushRequest request, int timeoutMs);
		void setReverseProxyUrl (string url);
		void updateBaseUrl (string url);
	}

	/// <summary>The SDK's request manager: sends requests to the push service at its base URL (or the reverse proxy), callbacks run on the module's executor.</summary>
	[JavaClass ("com/solnetra/internal/network/RequestManagerImpl")]
	public class RequestManagerImpl : RequestManager
	{
		string baseUrl = "https://push.solnetra.example/json/1.3/", proxyUrl;

		public void disableReverseProxy () => proxyUrl = null;
		public void logError (string message) => Log.Error ("Solnetra", message);
		public void sendRequest (PushRequest request) => sendRequest (request, null, null);
		public void sendRequest (PushRequest request, ICallback callback) => sendRequest (request, null, callback);
		public void sendRequest (PushRequest request, string url, ICallback callback) =>
			NetworkModule.execute (new Java.Lang.Runnable (() => {
				var result = Send (request, url);
				if (!result.IsSuccess)
					logError (request.Method + ": " + result.Exception.Message);
				callback?.Process (result);
			}));
		public Result sendRequestSync (PushRequest request) => Send (request, null);
		public Result sendRequestSync (PushRequest request, int timeoutMs) => Send (request, null);
		public void setReverseProxyUrl (string url) => proxyUrl = url;
		public void updateBaseUrl (string url) => baseUrl = url;

		Result Send (PushRequest request, string url) => PushService.Handle ((url ?? proxyUrl ?? baseUrl) + request.Method, request);
	}

	[JavaClass ("com/solnetra/internal/network/NetworkModule")]
	public class NetworkModule
	{
		static readonly object gate = new object ();
		static object requestManager;
		static Task executor = Task.CompletedTask;

		public NetworkModule () { }

		public static object getRequestManager ()
		{
			lock (gate)
				return requestManager ??= new RequestManagerImpl ();
		}

		public static void setRequestManager (object manager)
		{
			lock (gate)
				requestManager = manager;
		}

		/// <summary>Runs the Runnable on the module's one background thread, after the ones queued before it.</summary>
		public static void execute (object runnable)
		{
			lock (gate)
				executor = executor.ContinueWith (_ => {
					try { JavaVM.Call (runnable, "run", "()V"); }
					catch (Exception e) { Log.Error ("Solnetra", e.ToString ()); }
				}, TaskScheduler.Default);
		}
	}
}

namespace StandIn
{
	/// <summary>The push service the SDK talks to: it keeps the registered installations and sends them pushes (the Device's "push TEXT").</summary>
	public static class PushService
	{
		static readonly Dictionary<string, string> devices = new Dictionary<string, string> ();
		static readonly List<string> notifications = new List<string> ();

		/// <summary>Every request received, as "url method(params)".</summary>
		public static List<string> Requests { get; } = new List<string> ();

		/// <summary>Pushes the app left to the SDK, shown as notifications.</summary>
		public static List<string> Notifications { get { lock (devices) return notifications.ToList (); } }

		/// <summary>A fresh service: no registrations, requests or notifications.</summary>
		public static void Reset ()
		{
			lock (devices) {
				devices.Clear ();
				notifications.Clear ();
				Requests.Clear ();
			}
		}

		internal static Solnetra.Function.Result Handle (string url, JavaSide.PushRequest request)
		{
			lock (devices) {
				Requests.Add (url + " " + request);
				request.Params.TryGetValue ("application", out var app);
				request.Params.TryGetValue ("hwid", out var hwid);
				if (string.IsNullOrEmpty (app) || string.IsNullOrEmpty (hwid))
					return Fail ("Missing application code or hwid");
				switch (request.Method) {
				case "registerDevice":
					devices [hwid] = app;
					return new Solnetra.Function.Result (app + ":" + hwid, null);
				case "unregisterDevice":
					devices.Remove (hwid);
					return new Solnetra.Function.Result (null, null);
				case "applicationOpen":
					return devices.TryGetValue (hwid, out var a) && a == app ? new Solnetra.Function.Result (null, null) : Fail ("Device not registered");
				default:
					return Fail ("Unknown method " + request.Method);
				}
			}
		}

		static Solnetra.Function.Result Fail (string message) =>
			new Solnetra.Function.Result (null, Java.Lang.Object.GetObject<Solnetra.Exception.SolnetraException> (JavaVM.ToHandle (new JavaSide.NetworkException (message)), JniHandleOwnership.TransferLocalRef));

		/// <summary>Sends a push to this installation: the manifest's NotificationServiceExtension gets it, or it becomes a notification. Returns what happened.</summary>
		public static string Push (string text)
		{
			var manager = Solnetra.PushNotificationsManager.Instance;
			lock (devices)
				if (!devices.TryGetValue (manager.Hwid, out var app) || app != manager.AppId)
					return "push: this installation is not registered";
			var message = new PushMessage (text);
			var extension = CreateExtension ();
			if (extension != null && extension.Receive (message))
				return "push: handled by the app";
			lock (devices)
				notifications.Add (text);
			return "push: shown as notification";
		}

		/// <summary>The class named by the manifest's meta-data com.solnetra.notification_service_extension, by its Java name.</summary>
		static NotificationServiceExtension CreateExtension ()
		{
			var manifest = Path.Combine (Android.Content.Res.Resources.ResourceDirectory, "..", "Properties", "AndroidManifest.xml");
			if (!File.Exists (manifest))
				return null;
			XNamespace android = "http://schemas.android.com/apk/res/android";
			var name = XDocument.Load (manifest).Descendants ("meta-data")
				.FirstOrDefault (m => (string) m.Attribute (android + "name") == "com.solnetra.notification_service_extension")?.Attribute (android + "value")?.Value.Replace ('.', '/');
			var type = Phone.AppAssembly?.GetTypes ().FirstOrDefault (t => t.GetCustomAttribute<RegisterAttribute> (false)?.Name == name);
			return type == null ? null : (NotificationServiceExtension) Activator.CreateInstance (type);
		}
	}
}
