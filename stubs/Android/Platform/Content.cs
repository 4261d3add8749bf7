// Stand-in of the Android platform: Android.Content (Context, Intent, broadcasts, shared preferences) and Android.Content.PM.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Hardware.Fingerprints;
using Android.Hardware.Usb;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using StandIn;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string FingerprintService = "fingerprint";
        public const string InputMethodService = "input_method";
        public const string LayoutInflaterService = "layout_inflater";
        public const string UsbService = "usb";
        public const string WindowService = "window";

        static readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object>();

        public Resources Resources => Resources.App;
        public AssetManager Assets => Resources.Assets;
        public Context ApplicationContext => Application.Context;
        public Context BaseContext => this;
        public string PackageName => PackageManager.App.PackageName;
        public PackageManager PackageManager => PackageManager.Instance;
        public Looper MainLooper => Looper.MainLooper;

        static Java.IO.File Dir(string path)
        {
            var dir = System.IO.Path.Combine(Phone.DataDirectory, path);
            Directory.CreateDirectory(dir);
            return new Java.IO.File(dir);
        }

        /// <summary>The app's folder on external storage (created), with type as a sub folder.</summary>
        public Java.IO.File GetExternalFilesDir(string type) => Dir(System.IO.Path.Combine("external", "files", (type ?? "").TrimStart('/')));

        public Java.Lang.Object GetSystemService(string name)
        {
            if (name == LayoutInflaterService) return LayoutInflater.From(this);
            lock (services)
            {
                if (services.TryGetValue(name, out var service)) return service;
                service = name switch
                {
                    FingerprintService => new FingerprintManager(),
                    InputMethodService => new InputMethodManager(),
                    UsbService => new UsbManager(),
                    WindowService => new WindowManager(),
                    _ => null,
                };
                if (service != null) services[name] = service;
                return service;
            }
        }

        /// <summary>
        /// The mode is ignored in this stub, unlike Android, where a world-readable or
        /// world-writeable mode throws SecurityException on Android 7.0 and later.
        /// </summary>
        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Get(name);
        public Color GetColor(int id) => Resources.GetColor(id);
        public string GetString(int resId) => Resources.GetString(resId);
        /// <summary>
        /// Always answers Granted, whatever permission is named, unlike Android, which answers
        /// Denied for a permission the app does not hold.
        /// </summary>
        public Permission CheckCallingOrSelfPermission(string permission) => Permission.Granted;

        public void StartActivity(Intent intent) => Phone.StartActivity(intent);
        public void StartActivity(Type type) => StartActivity(new Intent(this, type));

        public Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            Phone.Register(receiver, filter, this);
            // Always null in this stub, unlike Android, which returns the current sticky broadcast
            // that matches the filter, if there is one.
            return null;
        }

        public void UnregisterReceiver(BroadcastReceiver receiver) => Phone.Unregister(receiver);
        public void SendBroadcast(Intent intent) => Phone.SendBroadcast(intent);
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public class IntentFilter : Java.Lang.Object
    {
        internal readonly List<string> Actions = new List<string>();
        public IntentFilter() { }
        public IntentFilter(string action) { AddAction(action); }
        public void AddAction(string action) => Actions.Add(action);
    }

    public sealed class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls) { PackageName = pkg; ClassName = cls; }
        public string PackageName { get; }
        public string ClassName { get; }
    }

    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 0x1,
        ClearTask = 0x8000,
        ClearTop = 0x4000000,
        NewTask = 0x10000000,
        SingleTop = 0x20000000,
        NoHistory = 0x40000000,
    }

    public enum FileCreationMode { Private = 0, WorldReadable = 1, WorldWriteable = 2, Append = 0x8000 }

    public class Intent : Java.Lang.Object, IParcelable
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ActionScreenOff = "android.intent.action.SCREEN_OFF";
        public const string ActionScreenOn = "android.intent.action.SCREEN_ON";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        Bundle extras;

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, Type type) { ComponentType = type; }
        public Intent(Intent o)
        {
            Action = o.Action; Data = o.Data; Type = o.Type; Flags = o.Flags; ComponentType = o.ComponentType;
            if (o.extras != null) PutExtras(o);
        }

        /// <summary>The activity class named by Intent(Context, Type); null for an intent meant for another app.</summary>
        public Type ComponentType { get; }
        public string Action { get; private set; }
        public Android.Net.Uri Data { get; private set; }
        public string DataString => Data?.ToString();
        public string Type { get; private set; }
        public ActivityFlags Flags { get; private set; }
        public Bundle Extras => extras == null ? null : new Bundle(extras);

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; Type = null; return this; }
        public Intent SetType(string type) { Type = type; Data = null; return this; }
        public Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }

        Intent Put(string name, object value) { (extras ??= new Bundle()).Put(name, value); return this; }
        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, string[] value) => Put(name, value);
        public Intent PutExtra(string name, bool value) => Put(name, value);
        public Intent PutExtra(string name, int value) => Put(name, value);
        public Intent PutExtra(string name, long value) => Put(name, value);
        public Intent PutExtra(string name, double value) => Put(name, value);
        public Intent PutExtra(string name, IParcelable value) => Put(name, value);
        public Intent PutExtra(string name, Bundle value) => Put(name, value);
        public Intent PutExtras(Intent src) { foreach (var k in src.extras?.KeySet() ?? new string[0]) Put(k, src.extras.Get(k)); return this; }

        public bool HasExtra(string name) => extras?.ContainsKey(name) == true;
        public string GetStringExtra(string name) => extras?.Get(name) as string;
        public bool GetBooleanExtra(string name, bool defaultValue) => extras?.Get(name) is bool b ? b : defaultValue;
        public int GetIntExtra(string name, int defaultValue) => extras?.Get(name) is int i ? i : defaultValue;
        public Java.Lang.Object GetParcelableExtra(string name) => extras?.Get(name) as Java.Lang.Object;

        public static Intent CreateChooser(Intent target, string title)
            => new Intent(ActionChooser).PutExtra(ExtraIntent, target).PutExtra(ExtraTitle, title);

        /// <summary>"action, data, type, extras" (a chooser shows its target with the chooser title among the extras).</summary>
        internal string Describe()
        {
            if (Action == ActionChooser && extras?.Get(ExtraIntent) is Intent target)
                return target.Describe() + " (chooser: " + extras.Get(ExtraTitle) + ")";
            var extra = extras == null ? "" : string.Join("; ", extras.KeySet().Select(k => k + "=" + Bundle.Show(extras.Get(k))));
            return Action + ", " + Data + ", " + Type + ", " + extra;
        }

        public override string ToString() => "Intent { " + Describe() + " }";
    }

    public class ActivityNotFoundException : Java.Lang.Exception
    {
        public ActivityNotFoundException(string message) : base(message) { }
        // belongs to Java.Lang.Throwable; here until the interop part has it
        public void PrintStackTrace() => Phone.Log("W", "System.err", ToString());
    }

    public interface ISharedPreferences
    {
        ISharedPreferencesEditor Edit();
        bool Contains(string key);
        IDictionary<string, object> All { get; }
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        float GetFloat(string key, float defValue);
        bool GetBoolean(string key, bool defValue);
        ICollection<string> GetStringSet(string key, ICollection<string> defValues);
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutStringSet(string key, ICollection<string> values);
        ISharedPreferencesEditor Remove(string key);
        ISharedPreferencesEditor Clear();
        bool Commit();
        void Apply();
    }

    /// <summary>Preferences of one name, kept as Android does in &lt;DataDirectory&gt;/shared_prefs/&lt;name&gt;.xml.</summary>
    sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();
        readonly string file;
        readonly Dictionary<string, object> map = new Dictionary<string, object>();

        internal static SharedPreferences Get(string name)
        {
            var file = System.IO.Path.Combine(Phone.DataDirectory, "shared_prefs", name + ".xml");
            lock (open)
            {
                if (!open.TryGetValue(file, out var prefs)) open[file] = prefs = new SharedPreferences(file);
                return prefs;
            }
        }

        internal static void Forget() { lock (open) open.Clear(); }

        SharedPreferences(string file)
        {
            this.file = file;
            if (!System.IO.File.Exists(file)) return;
            foreach (var e in XDocument.Load(file).Root.Elements())
            {
                string key = (string)e.Attribute("name"), v = (string)e.Attribute("value");
                map[key] = e.Name.LocalName switch
                {
                    "int" => int.Parse(v, CultureInfo.InvariantCulture),
                    "long" => long.Parse(v, CultureInfo.InvariantCulture),
                    "float" => float.Parse(v, CultureInfo.InvariantCulture),
                    "boolean" => bool.Parse(v),
                    "set" => (object)new HashSet<string>(e.Elements().Select(s => s.Value)),
                    _ => e.Value,
                };
            }
        }

        T Read<T>(string key, T defValue) { lock (map) return map.TryGetValue(key, out var v) ? (T)v : defValue; }

        public ISharedPreferencesEditor Edit() => new Editor(this);
        public bool Contains(string key) { lock (map) return map.ContainsKey(key); }
        public IDictionary<string, object> All { get { lock (map) return new Dictionary<string, object>(map); } }
        public string GetString(string key, string defValue) => Read(key, defValue);
        public int GetInt(string key, int defValue) => Read(key, defValue);
        public long GetLong(string key, long defValue) => Read(key, defValue);
        public float GetFloat(string key, float defValue) => Read(key, defValue);
        public bool GetBoolean(string key, bool defValue) => Read(key, defValue);
        public ICollection<string> GetStringSet(string key, ICollection<string> defValues) => Read(key, defValues);

        void Write()
        {
            var root = new XElement("map");
            foreach (var (key, v) in map)
                root.Add(v switch
                {
                    string s => new XElement("string", new XAttribute("name", key), s),
                    HashSet<string> set => new XElement("set", new XAttribute("name", key), set.Select(s => new XElement("string", s))),
                    bool b => new XElement("boolean", new XAttribute("name", key), new XAttribute("value", b ? "true" : "false")),
                    _ => new XElement(v is int ? "int" : v is long ? "long" : "float", new XAttribute("name", key), new XAttribute("value", Convert.ToString(v, CultureInfo.InvariantCulture))),
                });
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
            new XDocument(new XDeclaration("1.0", "utf-8", "yes"), root).Save(file);
        }

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences prefs;
            readonly Dictionary<string, object> changes = new Dictionary<string, object>();
            bool clear;
            internal Editor(SharedPreferences prefs) { this.prefs = prefs; }

            ISharedPreferencesEditor Put(string key, object value) { changes[key] = value; return this; }
            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
            public ISharedPreferencesEditor PutFloat(string key, float value) => Put(key, value);
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor PutStringSet(string key, ICollection<string> values) => Put(key, values == null ? null : new HashSet<string>(values));
            public ISharedPreferencesEditor Remove(string key) => Put(key, null);
            public ISharedPreferencesEditor Clear() { clear = true; return this; }
            /// <summary>
            /// Writes the file at once on the calling thread, unlike Android, where Apply updates
            /// memory at once and writes the file in the background.
            /// </summary>
            public void Apply() => Commit();

            /// <summary>
            /// Returns true whenever it returns at all; a failed write throws out of Commit and
            /// Apply here, while Android's Commit returns false and Apply reports nothing.
            /// </summary>
            public bool Commit()
            {
                lock (prefs.map)
                {
                    if (clear) prefs.map.Clear();
                    foreach (var (key, v) in changes)
                        if (v == null) prefs.map.Remove(key); else prefs.map[key] = v;
                    prefs.Write();
                }
                return true;
            }
        }
    }
}

namespace Android.Content.PM
{
    public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }
    public enum Permission { Denied = -1, Granted = 0 }
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, Sensor = 4, SensorLandscape = 6, SensorPortrait = 7 }
    [Flags]
    public enum PackageInfoFlags { Activities = 1 }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; internal set; }
        public string VersionName { get; internal set; }
        public int VersionCode { get; internal set; }
    }

    /// <summary>Knows one package, the app: from AndroidManifest.xml beside the app (package, versionName, versionCode), else from the app assembly.</summary>
    public class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Instance = new PackageManager();
        static PackageInfo app;

        internal static PackageInfo App { get => app ??= Read(); set => app = value; }

        static PackageInfo Read()
        {
            XNamespace android = "http://schemas.android.com/apk/res/android";
            var asm = Phone.AppAssembly;
            var info = new PackageInfo
            {
                PackageName = Resources.DesignerNamespace?.ToLowerInvariant() ?? "com.standin.app",
                VersionName = asm?.GetName().Version?.ToString(3) ?? "1.0",
                VersionCode = 1,
            };
            var dir = asm != null ? System.IO.Path.GetDirectoryName(asm.Location) : AppContext.BaseDirectory;
            var manifest = new[] { "AndroidManifest.xml", "Properties/AndroidManifest.xml" }.Select(f => System.IO.Path.Combine(dir, f)).FirstOrDefault(System.IO.File.Exists);
            if (manifest != null)
            {
                var root = XDocument.Load(manifest).Root;
                info.PackageName = (string)root.Attribute("package") ?? info.PackageName;
                info.VersionName = (string)root.Attribute(android + "versionName") ?? info.VersionName;
                info.VersionCode = (int?)root.Attribute(android + "versionCode") ?? info.VersionCode;
            }
            return info;
        }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            // Only the app's own package is known, so any other name throws NameNotFoundException,
            // unlike Android, which finds every installed package; the flags are ignored.
            if (packageName != App.PackageName) throw new NameNotFoundException(packageName);
            return App;
        }

        public class NameNotFoundException : Java.Lang.Exception
        {
            public NameNotFoundException(string name) : base(name) { }
        }
    }
}
