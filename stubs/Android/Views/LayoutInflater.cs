// Stand-in of the Android platform: Android.Views.LayoutInflater, reading layout XML from the app's Resources/ folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
    /// <summary>
    /// Layouts are read as plain XML text from the resource folder, and each tag's class is found
    /// by reflection in the loaded assemblies; the inflater itself sets only a fixed list of
    /// attributes, whereas Android inflates compiled binary XML.
    /// </summary>
    public class LayoutInflater : Java.Lang.Object
    {
        public LayoutInflater(Context context) { Context = context; }
        public Context Context { get; }
        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = CreateView(Context.Resources.Xml("layout", resource)
                ?? throw new InflateException("Binary XML file: layout/" + Context.Resources.GetResourceEntryName(resource) + ".xml not found in " + Resources.ResourceDirectory));
            if (attachToRoot && root != null) { root.AddView(view); return root; }
            return view;
        }

        View CreateView(XElement e)
        {
            if (e.Name.LocalName == "include")
            {
                var inc = Inflate(Context.Resources.GetIdentifier(Attr(e, "layout"), "layout", null), null, false);
                Apply(inc, e);
                return inc;
            }
            var type = FindType(e.Name.LocalName)
                ?? throw new InflateException("Binary XML file: Error inflating class " + e.Name.LocalName);
            var view = (View)(type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) }) != null
                ? Activator.CreateInstance(type, Context, new XmlAttributeSet(e))
                : Activator.CreateInstance(type, Context));
            Apply(view, e);
            if (view is ViewGroup group) foreach (var c in e.Elements()) group.AddView(CreateView(c));
            return view;
        }

        /// <summary>Applies android:id, text, hint, visibility, orientation, checked, enabled, inputType, layout_width/height (and a NavigationView's app:menu, app:headerLayout).</summary>
        void Apply(View view, XElement e)
        {
            var res = Context.Resources;
            string a;
            if ((a = Attr(e, "id")) != null) view.Id = ResolveId(res, a);
            if ((a = Attr(e, "visibility")) != null) view.Visibility = (ViewStates)Enum.Parse(typeof(ViewStates), a, true);
            if ((a = Attr(e, "enabled")) != null) view.Enabled = bool.Parse(a);
            int? w = Attr(e, "layout_width") is string lw ? Dimension(lw) : null, h = Attr(e, "layout_height") is string lh ? Dimension(lh) : null;
            // A weighted 0dp size becomes a match_parent width or a wrap_content height, while
            // Android keeps 0 and lets LinearLayout share out the space by weight.
            if (Attr(e, "layout_weight") != null) { if (w == 0) w = ViewGroup.LayoutParams.MatchParent; if (h == 0) h = ViewGroup.LayoutParams.WrapContent; }
            if (w != null || h != null) view.LayoutParameters = e.Parent?.Name.LocalName == "RelativeLayout" // the parent's kind of params, as generateLayoutParams gives
                ? new RelativeLayout.LayoutParams(w ?? ViewGroup.LayoutParams.WrapContent, h ?? ViewGroup.LayoutParams.WrapContent)
                : new ViewGroup.MarginLayoutParams(w ?? ViewGroup.LayoutParams.WrapContent, h ?? ViewGroup.LayoutParams.WrapContent);
            if (view is TextView tv)
            {
                if ((a = Attr(e, "text")) != null) tv.Text = ResolveText(res, a);
                if ((a = Attr(e, "hint")) != null) tv.Hint = ResolveText(res, a);
                if ((a = Attr(e, "inputType")) != null) tv.InputType = a.Split('|').Select(t => InputTypeOf(t.Trim())).Aggregate((x, y) => x | y);
            }
            if (view is CompoundButton cb && (a = Attr(e, "checked")) != null) cb.Checked = bool.Parse(a);
            if (view is LinearLayout ll && (a = Attr(e, "orientation")) != null) ll.Orientation = (Orientation)Enum.Parse(typeof(Orientation), a, true);
            if (view is Google.Android.Material.Navigation.NavigationView nav)
            {
                if ((a = Attr(e, "menu")) != null) nav.InflateMenu(res.GetIdentifier(a, "menu", null));
                if ((a = Attr(e, "headerLayout")) != null) nav.AddHeaderView(Inflate(res.GetIdentifier(a, "layout", null), null));
            }
        }

        static Android.Text.InputTypes InputTypeOf(string t) => t switch
        {
            "text" => Android.Text.InputTypes.ClassText,
            "number" => Android.Text.InputTypes.ClassNumber,
            "phone" => Android.Text.InputTypes.ClassPhone,
            "textPassword" => Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextVariationPassword,
            "numberPassword" => Android.Text.InputTypes.ClassNumber | Android.Text.InputTypes.NumberVariationPassword,
            "textUri" => Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextVariationUri,
            "textPersonName" => Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextVariationPersonName,
            "textEmailAddress" => Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextVariationEmailAddress,
            "textMultiLine" => Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextFlagMultiLine,
            _ => Android.Text.InputTypes.ClassText,
        };

        int Dimension(string a)
        {
            if (a == "match_parent" || a == "fill_parent") return ViewGroup.LayoutParams.MatchParent;
            if (a == "wrap_content" || a.StartsWith("@") || a.StartsWith("?")) return ViewGroup.LayoutParams.WrapContent;
            var n = new string(a.TakeWhile(c => char.IsDigit(c) || c == '.').ToArray());
            // Every unit but px is multiplied by Density, so 16sp gives 42 and 10.5dp gives 28 at
            // 2.625; Android scales sp by ScaledDensity and pt, in and mm by their own factors,
            // and it resolves @dimen references, which give wrap_content here.
            return n.Length == 0 ? ViewGroup.LayoutParams.WrapContent : (int)Math.Round(double.Parse(n, System.Globalization.CultureInfo.InvariantCulture) * (a.EndsWith("px") ? 1 : Context.Resources.DisplayMetrics.Density));
        }

        internal static string Attr(XElement e, string name) => e.Attributes().FirstOrDefault(x => x.Name.LocalName == name)?.Value;

        /// <summary>@+id/x, @id/x, @android:id/x to the id number (View.NoId when unknown).</summary>
        internal static int ResolveId(Resources res, string a)
        {
            int id = a == null ? 0 : res.GetIdentifier(a, "id", null);
            return id == 0 ? View.NoId : id;
        }

        /// <summary>@string/x through the resources, anything else literal.</summary>
        internal static string ResolveText(Resources res, string a) => a != null && a.StartsWith("@string/") ? res.GetString(res.GetIdentifier(a, null, null)) : a;

        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
        static Type FindType(string name)
        {
            lock (types)
            {
                if (types.TryGetValue(name, out var t)) return t;
                // Unlike Android's case-sensitive Java class names, a bare tag is tried only under
                // Android.Widget and Android.Views, and a com.google. name drops its com., so
                // com.google.android.material.navigation.NavigationView matches
                // Google.Android.Material.Navigation.NavigationView, ignoring case.
                var candidates = name.Contains('.') ? new[] { name, name.StartsWith("com.google.") ? name.Substring(4) : name } : new[] { "Android.Widget." + name, "Android.Views." + name };
                t = AppDomain.CurrentDomain.GetAssemblies().Where(asm => !asm.IsDynamic).SelectMany(SafeTypes)
                    .FirstOrDefault(x => typeof(View).IsAssignableFrom(x) && candidates.Any(c => string.Equals(x.FullName, c, StringComparison.OrdinalIgnoreCase)));
                return types[name] = t;
            }
        }
        static IEnumerable<Type> SafeTypes(Assembly asm)
        {
            try { return asm.GetTypes(); } catch (ReflectionTypeLoadException ex) { return ex.Types.Where(x => x != null); }
        }
    }

    public class InflateException : Exception
    {
        public InflateException(string message) : base(message) { }
    }

    /// <summary>The attributes of one layout element, handed to the (Context, IAttributeSet) constructors.</summary>
    public class XmlAttributeSet : Java.Lang.Object, IAttributeSet
    {
        public XmlAttributeSet(XElement element) { Element = element; }
        public XElement Element { get; }
        public int AttributeCount => Element.Attributes().Count(a => !a.IsNamespaceDeclaration);
        public string GetAttributeName(int index) => Element.Attributes().Where(a => !a.IsNamespaceDeclaration).ElementAt(index).Name.LocalName;
        public string GetAttributeValue(int index) => Element.Attributes().Where(a => !a.IsNamespaceDeclaration).ElementAt(index).Value;
        public string GetAttributeValue(string namespaceUri, string name) => Element.Attributes().FirstOrDefault(a => a.Name.LocalName == name && (namespaceUri == null || a.Name.NamespaceName == namespaceUri))?.Value;
    }
}
