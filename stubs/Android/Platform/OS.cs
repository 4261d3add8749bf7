// Stand-in of the Android platform: Android.OS (Bundle, Build, Handler/Looper on the phone's UI thread, Environment, parcelables).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using StandIn;

namespace Android.OS
{
    /// <summary>A value that can travel in an Intent or Bundle.</summary>
    public interface IParcelable : IJavaObject { }

    /// <summary>A window token (View.WindowToken).</summary>
    public interface IBinder : IJavaObject { }

    public sealed class Bundle : Java.Lang.Object, IParcelable
    {
        readonly Dictionary<string, object> map = new Dictionary<string, object>();
        public Bundle() { }
        public Bundle(Bundle b) { foreach (var (k, v) in b.map) map[k] = v; }

        internal void Put(string key, object value) => map[key] = value;
        public object Get(string key) => map.TryGetValue(key, out var v) ? v : null;
        public bool ContainsKey(string key) => map.ContainsKey(key);
        public ICollection<string> KeySet() => map.Keys.ToList();
        public bool IsEmpty => map.Count == 0;

        public void PutString(string key, string value) => Put(key, value);
        public void PutBoolean(string key, bool value) => Put(key, value);
        public void PutInt(string key, int value) => Put(key, value);
        public void PutLong(string key, long value) => Put(key, value);
        public string GetString(string key) => Get(key) as string;
        public string GetString(string key, string defaultValue) => Get(key) as string ?? defaultValue;
        public bool GetBoolean(string key) => GetBoolean(key, false);
        public bool GetBoolean(string key, bool defaultValue) => Get(key) is bool b ? b : defaultValue;
        public int GetInt(string key) => GetInt(key, 0);
        public int GetInt(string key, int defaultValue) => Get(key) is int i ? i : defaultValue;
        public long GetLong(string key, long defaultValue) => Get(key) is long l ? l : defaultValue;

        internal static string Show(object v) => v is string[] a ? "[" + string.Join(", ", a) + "]" : v is bool b ? (b ? "true" : "false") : v?.ToString();
        public override string ToString() => "Bundle[{" + string.Join(", ", map.Select(p => p.Key + "=" + Show(p.Value))) + "}]";
    }

    public enum BuildVersionCodes { Lollipop = 21, LollipopMr1 = 22, M = 23, N = 24, NMr1 = 25, O = 26, OMr1 = 27, P = 28 }

    public static class Build
    {
        /// <summary>
        /// Manufacturer, model, SDK level and release are fixed here, unlike Android, where Build
        /// reports the values of the device the app runs on.
        /// </summary>
        public static string Manufacturer => "StandIn";
        public static string Model => "Phone";

        public static class VERSION
        {
            /// <summary>API 28 (Android 9).</summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
            public static string Release => "9";
        }
    }

    /// <summary>The message loop of a thread; the phone has one, the UI thread's.</summary>
    public sealed class Looper : Java.Lang.Object
    {
        Looper() { }
        public static Looper MainLooper { get; } = new Looper();
    }

    public class Handler : Java.Lang.Object
    {
        public Handler() { }
        /// <summary>
        /// The looper is ignored, so every Handler posts to the phone's one UI thread; on Android,
        /// a Handler posts to the thread of the looper it is given.
        /// </summary>
        public Handler(Looper looper) { }
        public bool Post(Action action) { Phone.Post(action); return true; }
        public bool PostDelayed(Action action, long delayMillis) { Phone.PostDelayed(action, delayMillis); return true; }
    }

    public sealed class CancellationSignal : Java.Lang.Object
    {
        internal event Action Canceled;
        public bool IsCanceled { get; private set; }
        public void Cancel()
        {
            if (IsCanceled) return;
            IsCanceled = true;
            Canceled?.Invoke();
        }
    }

    /// <summary>Storage folder names.</summary>
    public static class Environment
    {
        public const string DirectoryDownloads = "Download";
        /// <summary>The platform's download cache folder ("/cache", as the path Android gives).</summary>
        public static Java.IO.File DownloadCacheDirectory => new Java.IO.File("/cache");
    }
}
