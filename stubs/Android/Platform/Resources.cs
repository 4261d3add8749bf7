// Stand-in of the Android platform: Android.Content.Res.Resources read at run time from the app's Resources/ folder, ids by the designer class.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        static readonly Dictionary<string, string> kinds = new Dictionary<string, string>
        {
            ["Animation"] = "anim", ["Animator"] = "animator", ["Attribute"] = "attr", ["Boolean"] = "bool", ["Color"] = "color",
            ["Dimension"] = "dimen", ["Drawable"] = "drawable", ["Id"] = "id", ["Integer"] = "integer", ["Interpolator"] = "interpolator",
            ["Layout"] = "layout", ["Menu"] = "menu", ["Plurals"] = "plurals", ["String"] = "string", ["Style"] = "style", ["Xml"] = "xml",
        };
        static readonly object gate = new object();
        static Dictionary<int, (string type, string name)> names;
        static Dictionary<(string type, string name), int> ids;
        static readonly Dictionary<string, int> platformIds = new Dictionary<string, int>();
        static Dictionary<(string type, string name), string> values;
        static readonly Dictionary<string, XElement> xmlFiles = new Dictionary<string, XElement>();

        internal static readonly Resources App = new Resources();
        /// <summary>The platform's resources (ids named android:id/...).</summary>
        public static Resources System => App;

        /// <summary>The app's Resources/ folder; default "Resources" beside the entry assembly.</summary>
        public static string ResourceDirectory { get => resourceDirectory; set { lock (gate) { resourceDirectory = value; values = null; xmlFiles.Clear(); } } }
        static string resourceDirectory = global::System.IO.Path.Combine(AppContext.BaseDirectory, "Resources");
        /// <summary>Namespace of the designer class (the app's package before a manifest says otherwise).</summary>
        internal static string DesignerNamespace { get { Load(); return designer?.Namespace; } }
        static Type designer;

        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();
        public AssetManager Assets { get; } = new AssetManager();

        static void Load()
        {
            lock (gate)
            {
                if (ids != null) return;
                var attr = AppDomain.CurrentDomain.GetAssemblies().Select(a => new { a, r = a.GetCustomAttribute<Android.Runtime.ResourceDesignerAttribute>() }).FirstOrDefault(x => x.r != null);
                if (attr == null) return;
                designer = attr.a.GetType(attr.r.FullName, true);
                names = new Dictionary<int, (string, string)>();
                ids = new Dictionary<(string, string), int>();
                foreach (var nested in designer.GetNestedTypes())
                {
                    var type = kinds.TryGetValue(nested.Name, out var k) ? k : nested.Name.ToLowerInvariant();
                    foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                    {
                        int id = (int)f.GetValue(null);
                        names[id] = (type, f.Name);
                        ids[(type, f.Name)] = id;
                    }
                }
            }
        }

        static string Value(string type, string name)
        {
            lock (gate)
            {
                if (values == null)
                {
                    values = new Dictionary<(string, string), string>();
                    // Only the values folder is read; qualified folders such as values-fr or
                    // values-night are never chosen, unlike Android, which picks by configuration.
                    var dir = global::System.IO.Path.Combine(ResourceDirectory, "values");
                    if (Directory.Exists(dir))
                        foreach (var file in Directory.GetFiles(dir, "*.xml"))
                            foreach (var e in XDocument.Load(file).Root.Elements())
                            {
                                var t = e.Name.LocalName == "item" ? (string)e.Attribute("type") : e.Name.LocalName;
                                var n = ((string)e.Attribute("name"))?.Replace('.', '_');
                                if (t != null && n != null) values[(t, n)] = e.Value;
                            }
                }
                if (!values.TryGetValue((type, name), out var v)) return null;
                // a reference to another resource of the same kind
                return v.StartsWith("@" + type + "/") ? Value(type, v.Substring(type.Length + 2)) : v;
            }
        }

        string Value(int id, string type)
        {
            Load();
            if (names == null || !names.TryGetValue(id, out var n) || n.type != type) throw new NotFoundException(type + " resource ID #0x" + id.ToString("x"));
            return Value(type, n.name) ?? throw new NotFoundException(type + " resource " + n.name + " (#0x" + id.ToString("x") + ") not in " + ResourceDirectory);
        }

        /// <summary>Android's string escapes: quotes around the text, \' \" \n \t \\.</summary>
        static string Unescape(string s)
        {
            s = s.Trim();
            if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"') return s.Substring(1, s.Length - 2);
            var sb = new global::System.Text.StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 'n' ? '\n' : c == 't' ? '\t' : c);
            }
            return sb.ToString();
        }

        public string GetString(int id) => Unescape(Value(id, "string"));
        public bool GetBoolean(int id) => bool.Parse(Value(id, "bool").Trim());
        /// <summary>
        /// Only checks that the id is known and gives a transparent color, never the drawable
        /// file's contents.
        /// </summary>
        public Drawable GetDrawable(int id) { GetResourceEntryName(id); return new ColorDrawable(Color.Transparent); }

        /// <summary>#RGB, #ARGB, #RRGGBB or #AARRGGBB.</summary>
        public Color GetColor(int id)
        {
            var hex = Value(id, "color").Trim().TrimStart('#');
            if (hex.Length <= 4) hex = string.Concat(hex.Select(c => new string(c, 2)));
            uint argb = uint.Parse(hex, NumberStyles.HexNumber);
            if (hex.Length == 6) argb |= 0xff000000;
            return new Color((int)argb);
        }

        /// <summary>The root element of &lt;ResourceDirectory&gt;/kind/&lt;entry name&gt;.xml (layouts, menus, animations), read once; null when there is no such file.</summary>
        internal XElement Xml(string kind, int id)
        {
            var file = global::System.IO.Path.Combine(ResourceDirectory, kind, GetResourceEntryName(id) + ".xml");
            lock (gate)
            {
                if (!xmlFiles.TryGetValue(file, out var root))
                    xmlFiles[file] = root = File.Exists(file) ? XDocument.Load(file).Root : null;
                return root;
            }
        }

        /// <summary>Id of "[package:][type/]name" (type else defType); android:id/... gives the platform's ids; 0 when unknown.</summary>
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            string pkg = defPackage, type = defType, n = name.TrimStart('@');
            int colon = n.IndexOf(':'), slash = n.IndexOf('/');
            if (colon >= 0 && (slash < 0 || colon < slash)) { pkg = n.Substring(0, colon); n = n.Substring(colon + 1); slash = n.IndexOf('/'); }
            if (slash >= 0) { type = n.Substring(0, slash).TrimStart('+'); n = n.Substring(slash + 1); }
            n = n.Replace('.', '_');
            if (pkg == "android")
            {
                if (type != "id") return 0;
                lock (platformIds)
                {
                    if (platformIds.Count == 0)
                        foreach (var f in typeof(Android.Resource.Id).GetFields())
                            platformIds[char.ToLowerInvariant(f.Name[0]) + f.Name.Substring(1)] = (int)f.GetValue(null);
                    // An unknown android id name gets a new id here, where Android returns 0;
                    // android types other than id give 0, though Android has ids for them.
                    if (!platformIds.TryGetValue(n, out var id)) platformIds[n] = id = 0x01020100 + platformIds.Count;
                    return id;
                }
            }
            Load();
            return ids != null && ids.TryGetValue((type, n), out var appId) ? appId : 0;
        }

        (string type, string name) Name(int id)
        {
            Load();
            if (names != null && names.TryGetValue(id, out var n)) return n;
            lock (platformIds)
                foreach (var p in platformIds)
                    if (p.Value == id) return ("id", p.Key);
            throw new NotFoundException("Unable to find resource ID #0x" + id.ToString("x"));
        }

        public string GetResourceEntryName(int resid) => Name(resid).name;

        public class NotFoundException : Java.Lang.Exception
        {
            public NotFoundException(string message) : base(message) { }
        }

        public sealed class Theme : Java.Lang.Object { }
    }

    /// <summary>The app's assets: the Assets/ folder beside the Resources/ folder.</summary>
    public sealed class AssetManager : Java.Lang.Object
    {
        public Stream Open(string fileName) => File.OpenRead(global::System.IO.Path.Combine(Resources.ResourceDirectory, "..", "Assets", fileName));
    }
}
