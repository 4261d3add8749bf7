// Stand-in of the user and the phone's screen: the Device's commands (tap, type, swipe, back, ...) and the screen printed as text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Views;
using Android.Widget;
using StandIn;

namespace Device
{
    /// <summary>The Device's driver: launches the app and runs one command at a time, answering with the screen as text.</summary>
    public sealed class Driver
    {
        /// <summary>How long the UI thread must have had nothing to do before the screen is printed.</summary>
        public static TimeSpan Idle = TimeSpan.FromMilliseconds(250);
        public static TimeSpan Timeout = TimeSpan.FromSeconds(30);

        int toasts, externals, logs;
        Driver() { }

        /// <summary>Prints new Android.Util.Log lines too (crashes are always printed).</summary>
        public bool ShowLog { get; set; }
        /// <summary>The screen printed by the last command.</summary>
        public string Screen { get; private set; }
        public Activity Activity => Phone.CurrentActivity;

        /// <summary>The host of the settings' web-service URL (results.lab-portal.example).</summary>
        public static string WebHost => new Uri(new fenlaNex.Android.FenlaNexSettings().WebserviceUrl).Host;

        /// <summary>Starts the app's MainLauncher activity on a fresh phone with dataDir (a new temp folder when null) as its data folder;
        /// hosts maps web-service host names to URLs (default: the settings' host to http://127.0.0.1:5080).</summary>
        public static Driver Launch(string dataDir = null, IDictionary<string, string> hosts = null, bool log = false)
        {
            var app = typeof(fenlaNex.Android.FenlaNexSettings).Assembly;
            Network.Map(WebHost, "http://127.0.0.1:5080");
            foreach (var h in hosts ?? new Dictionary<string, string>()) Network.Map(h.Key, h.Value);
            var resources = Path.Combine(Path.GetDirectoryName(app.Location), "Resources");
            if (Directory.Exists(resources)) Android.Content.Res.Resources.ResourceDirectory = resources;
            Phone.Reset();
            CardReader.Reset();
            PushService.Reset();
            Phone.DataDirectory = dataDir ?? Path.Combine(Path.GetTempPath(), "labgate-device-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Phone.DataDirectory);
            var driver = new Driver { ShowLog = log };
            Phone.Launch(app);
            driver.Settle();
            driver.LayoutPass();
            return driver;
        }

        /// <summary>Waits until no HTTP request is in flight or queued background work waiting, and the UI thread and the network have been idle for <see cref="Idle"/>.</summary>
        public bool Settle()
        {
            var end = DateTime.UtcNow + Timeout;
            while (DateTime.UtcNow < end)
            {
                if (Network.Pending <= 0 && ThreadPool.PendingWorkItemCount == 0 && Phone.WaitIdle(Idle, end - DateTime.UtcNow)
                    && Network.Pending <= 0 && DateTime.UtcNow - Network.LastActivity >= Idle) return true;
                Thread.Sleep(20);
            }
            return false;
        }

        /// <summary>Runs one command (see Program) and returns the screen printed after it.</summary>
        public string Do(string command)
        {
            var parts = command.Trim().Split(new[] { ' ' }, 2);
            string verb = parts[0].ToLowerInvariant(), rest = parts.Length > 1 ? parts[1].Trim() : "";
            string note;
            try { note = Run(verb, rest); }
            catch (Exception e) { note = "error: " + (e is TargetInvocationException t ? t.InnerException : e).Message; }
            if (!Settle() || !LayoutPass()) note = (note == null ? "" : note + "\n") + "(still busy after " + Timeout.TotalSeconds + " s)";
            return Screen = Print(note);
        }

        /// <summary>Measures and lays out the content view on the whole screen, as the phone does before drawing, then settles again.</summary>
        bool LayoutPass()
        {
            Phone.Run(() =>
            {
                var root = Phone.CurrentActivity?.ContentView;
                if (root == null) return;
                root.Measure(View.MeasureSpec.MakeMeasureSpec(View.ScreenWidth, MeasureSpecMode.Exactly), View.MeasureSpec.MakeMeasureSpec(View.ScreenHeight, MeasureSpecMode.Exactly));
                root.Layout(0, 0, View.ScreenWidth, View.ScreenHeight);
            });
            return Settle();
        }

        string Run(string verb, string rest)
        {
            string[] args = rest.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            string id = args.FirstOrDefault(), arg = args.Length > 1 ? args[1] : "";
            switch (verb)
            {
                case "show": return null;
                case "tap": return OnUi(() => Tapped(Find(id)).PerformClick() ? null : "tap: nothing happened");
                case "longtap": return OnUi(() => Find(id).PerformLongClick() ? null : "longtap: nothing happened");
                case "type": return OnUi(() => { var v = Find<TextView>(id); v.RequestFocus(); v.Text = arg; return null; });
                case "check": return OnUi(() => { Find<CompoundButton>(id).Checked = On(arg, "on", "off"); return null; });
                case "item":
                    return OnUi(() =>
                    {
                        var list = Find<AdapterView>(id);
                        int n = int.Parse(arg, CultureInfo.InvariantCulture);
                        if (n < 0 || n >= list.ChildCount) throw new ArgumentException("no item " + n + " in " + id);
                        return list.PerformItemClick(list.GetChildAt(n), n, list.Adapter?.GetItemId(n) ?? n) ? null : "item: nothing happened";
                    });
                case "swipe":
                    return OnUi(() =>
                    {
                        var v = Find(id);
                        // swiping up a scroll view flings it to the bottom, down to the top
                        if (v is ScrollView sv && (arg == "up" || arg == "down")) { sv.ScrollTo(0, arg == "up" ? sv.MaxScrollY : 0); return null; }
                        float from = On(arg, "right", "left") ? 100 : 900, to = 1000 - from;
                        v.DispatchTouchEvent(new MotionEvent(MotionEventActions.Down, from, 500));
                        v.DispatchTouchEvent(new MotionEvent(MotionEventActions.Move, 500, 500));
                        return v.DispatchTouchEvent(new MotionEvent(MotionEventActions.Up, to, 500)) ? null : "swipe: nothing happened";
                    });
                case "submit": return OnUi(() => { Find<SearchView>(id).SetQuery(arg, true); return null; });
                case "dialog": return OnUi(() => Dialog(rest));
                case "tab":
                    return OnUi(() =>
                    {
                        var bar = Phone.CurrentActivity?.ActionBar ?? throw new ArgumentException("no activity");
                        var tab = Enumerable.Range(0, bar.TabCount).Select(bar.GetTabAt).FirstOrDefault(t => string.Equals(t.Text, rest, StringComparison.OrdinalIgnoreCase))
                            ?? throw new ArgumentException("no tab " + rest);
                        tab.Select();
                        return null;
                    });
                case "back": Phone.Back(); return null;
                case "menu": return OnUi(() => Menu(rest));
                case "finger": return Phone.Finger(On(rest, "ok", "bad")) ? null : "finger: nothing is listening";
                case "usb": if (On(rest, "attach", "detach")) Phone.AttachUsb(); else Phone.DetachUsb(); return null;
                case "card": if (rest == "other") CardReader.Insert(false); else if (On(rest, "insert", "remove")) CardReader.Insert(); else CardReader.Remove(); return null;
                case "push": return PushService.Push(rest);
                case "screen": if (On(rest, "on", "off")) Phone.ScreenOn(); else Phone.ScreenOff(); return null;
                case "home": Phone.Home(); return null;
                case "resume": Phone.Resume(); return null;
                case "wait": Thread.Sleep(TimeSpan.FromSeconds(double.Parse(rest, CultureInfo.InvariantCulture))); return null;
                default: throw new ArgumentException("unknown command " + verb);
            }
        }

        static bool On(string arg, string yes, string no)
        {
            if (string.Equals(arg, yes, StringComparison.OrdinalIgnoreCase)) return true;
            if (string.Equals(arg, no, StringComparison.OrdinalIgnoreCase)) return false;
            throw new ArgumentException("expected " + yes + " or " + no + ", not '" + arg + "'");
        }

        static string OnUi(Func<string> action)
        {
            string note = null;
            Phone.Run(() => note = action());
            return note;
        }

        // ---- finding views ---------------------------------------------------------------

        /// <summary>The roots on screen, topmost first: the dialog's view, the popup, the activity's content.</summary>
        static IEnumerable<View> Roots()
        {
            var d = Phone.CurrentDialog;
            if (d is DialogFragment f && f.View != null) yield return f.View;
            if (PopupWindow.Shown?.ContentView != null) yield return PopupWindow.Shown.ContentView;
            if (Phone.CurrentActivity?.ContentView != null) yield return Phone.CurrentActivity.ContentView;
        }

        /// <summary>The view and the visible views below it.</summary>
        static IEnumerable<View> Visible(View v)
        {
            if (v.Visibility != ViewStates.Visible) yield break;
            yield return v;
            if (v is ViewGroup g)
                foreach (var c in Shown(g))
                    foreach (var x in Visible(c)) yield return x;
        }

        /// <summary>The children on screen: a closed drawer hides its NavigationView.</summary>
        static IEnumerable<View> Shown(ViewGroup g)
            => g.Children.Where(c => !(g is AndroidX.DrawerLayout.Widget.DrawerLayout d && c is Google.Android.Material.Navigation.NavigationView && !d.IsDrawerOpen(0))).ToList();

        static IEnumerable<View> All(View v) => new[] { v }.Concat(v is ViewGroup g ? g.Children.ToList().SelectMany(All) : Enumerable.Empty<View>());

        static string IdName(View v)
        {
            if (v.Id == View.NoId || v.Id == 0) return null;
            try { return v.Context.Resources.GetResourceEntryName(v.Id); }
            catch (Exception) { return "#" + v.Id; }
        }

        /// <summary>A tap on a view without a click listener goes to the nearest ancestor with one (a list row), as touches do,
        /// or else lands on the first clickable view inside it (a table holding one row).</summary>
        static View Tapped(View v)
        {
            for (View p = v; p != null; p = p.Parent) if (p.HasOnClickListeners) return p;
            return Visible(v).FirstOrDefault(c => c.HasOnClickListeners) ?? v;
        }

        /// <summary>The visible view with id name id (the dialog's first), or with "id:N" the Nth of them (from 0); a view without id by its text or hint ('_' for ' '); throws when there is none.</summary>
        public View Find(string id)
        {
            View found = null;
            var at = id.Split(':');
            int n = at.Length > 1 ? int.Parse(at[1], CultureInfo.InvariantCulture) : 0;
            string label = at[0].Replace('_', ' ');
            Phone.Run(() => found = Roots().SelectMany(Visible).Where(v => IdName(v) == at[0]).Skip(n).FirstOrDefault()
                ?? Roots().SelectMany(Visible).Where(v => IdName(v) == null && v is TextView t && (t.Text == label || t.Hint == label)).Skip(n).FirstOrDefault());
            return found ?? throw new ArgumentException("no visible view " + id);
        }

        public T Find<T>(string id) where T : View
            => Find(id) as T ?? throw new ArgumentException(id + " is no " + typeof(T).Name);

        /// <summary>The text of a visible TextView (EditText, Button, CheckBox ...).</summary>
        public string Text(string id) => Find<TextView>(id).Text;

        /// <summary>The state of a visible view as printed on the screen.</summary>
        public string State(string id)
        {
            var v = Find(id);
            string s = null;
            Phone.Run(() => s = v.DescribeState());
            return s;
        }

        /// <summary>True when the view is on screen.</summary>
        public bool Shows(string id)
        {
            try { Find(id); return true; }
            catch (ArgumentException) { return false; }
        }

        // ---- dialogs and menus -----------------------------------------------------------

        static string Dialog(string what)
        {
            var d = Phone.CurrentDialog ?? throw new ArgumentException("no dialog");
            var parts = what.Split(' ');
            if (d is AlertDialog a)
            {
                if (parts.Length == 2 && parts[0].Equals("item", StringComparison.OrdinalIgnoreCase) && int.TryParse(parts[1], out int n))
                    return a.PressItem(n) ? null : throw new ArgumentException("no item " + n);
                if (a.PressButton(what)) return null;
            }
            // a button inside the dialog's own view, by id name or text
            var button = Roots().Take(1).SelectMany(Visible).OfType<Button>()
                .FirstOrDefault(b => IdName(b) == what || string.Equals(b.Text, what, StringComparison.OrdinalIgnoreCase))
                ?? throw new ArgumentException("no dialog button " + what);
            button.PerformClick();
            return null;
        }

        /// <summary>Selects a drawer (NavigationView) item or else an options-menu item, by id name or title; "home" is the action bar's home button.</summary>
        static string Menu(string item)
        {
            var activity = Phone.CurrentActivity ?? throw new ArgumentException("no activity");
            var res = activity.Resources;
            bool Matches(IMenuItem i)
            {
                string name = null;
                try { name = res.GetResourceEntryName(i.ItemId); } catch (Exception) { }
                return name == item || string.Equals(i.Title, item, StringComparison.OrdinalIgnoreCase);
            }
            if (item == "home") return activity.OnOptionsItemSelected(new MenuItem { ItemId = Android.Resource.Id.Home }) ? null : "menu: nothing happened";
            var nav = activity.ContentView == null ? null : All(activity.ContentView).OfType<Google.Android.Material.Navigation.NavigationView>().FirstOrDefault();
            var navItem = nav?.Menu.Items.FirstOrDefault(Matches);
            if (navItem != null) return nav.SelectItem(navItem.ItemId) ? null : "menu: nothing happened";
            var options = new Menu();
            activity.OnCreateOptionsMenu(options);
            var option = options.Items.FirstOrDefault(Matches) ?? throw new ArgumentException("no menu item " + item);
            return activity.OnOptionsItemSelected(option) ? null : "menu: nothing happened";
        }

        // ---- the screen ------------------------------------------------------------------

        /// <summary>The screen as text: activity and title, the visible views, the dialog, new toasts, external activities and log lines.</summary>
        string Print(string note)
        {
            var sb = new StringBuilder();
            if (note != null) sb.AppendLine(note);
            Phone.Run(() =>
            {
                var activity = Phone.CurrentActivity;
                if (activity == null) sb.AppendLine("(no activity: the app is closed)");
                else
                {
                    sb.Append("== ").Append(activity.GetType().FullName);
                    if (!string.IsNullOrEmpty(activity.Title)) sb.Append(" \"").Append(activity.Title).Append('"');
                    if (Phone.InBackground) sb.Append(" (in the background)");
                    sb.AppendLine();
                    var bar = activity.ActionBar;
                    if (bar.TabCount > 0)
                        sb.AppendLine("tabs: " + string.Join(" ", Enumerable.Range(0, bar.TabCount).Select(i => bar.GetTabAt(i)).Select(t => t == bar.SelectedTab ? "[" + t.Text + "]" : t.Text)));
                    if (activity.ContentView != null) Tree(sb, activity.ContentView, 1);
                }
                var d = Phone.CurrentDialog;
                if (d is AlertDialog a)
                {
                    sb.Append("dialog");
                    if (a.Title != null) sb.Append(" \"").Append(a.Title).Append('"');
                    if (a.Message != null) sb.Append(": ").Append(OneLine(a.Message));
                    sb.AppendLine();
                    for (int i = 0; a.Items != null && i < a.Items.Length; i++)
                        sb.Append("  item ").Append(i).Append(a.CheckedItems == null ? " " : a.CheckedItems[i] ? " [x] " : " [ ] ").AppendLine(a.Items[i]);
                    foreach (var b in a.Buttons) sb.Append("  button ").Append(b.Key.ToString().ToLowerInvariant()).Append(" \"").Append(b.Value).AppendLine("\"");
                }
                else if (d is DialogFragment f)
                {
                    sb.AppendLine("dialog " + f.GetType().Name);
                    if (f.View != null) Tree(sb, f.View, 1);
                }
                if (PopupWindow.Shown?.ContentView is View popup)
                {
                    sb.AppendLine("popup");
                    Tree(sb, popup, 1);
                }
            });
            lock (Phone.Toasts) { foreach (var t in Phone.Toasts.Skip(toasts)) sb.AppendLine("toast: " + OneLine(t)); toasts = Phone.Toasts.Count; }
            lock (Phone.ExternalActivities) { foreach (var x in Phone.ExternalActivities.Skip(externals)) sb.AppendLine(x); externals = Phone.ExternalActivities.Count; }
            lock (Phone.LogLines)
            {
                foreach (var l in Phone.LogLines.Skip(logs))
                    if (ShowLog || l.StartsWith("E/AndroidRuntime")) sb.AppendLine("log: " + l);
                logs = Phone.LogLines.Count;
            }
            return sb.ToString();
        }

        /// <summary>One line per visible view with an id or a state (text, check, image), indented by depth; list rows as "[n] texts".</summary>
        static void Tree(StringBuilder sb, View v, int depth)
        {
            if (v.Visibility != ViewStates.Visible) return;
            var id = IdName(v);
            var state = v.DescribeState();
            bool shown = id != null || (!(v is ViewGroup) && state != "");
            if (shown) sb.Append(' ', depth * 2).Append(id ?? "-").Append(' ').Append(v.GetType().Name).Append(state == "" ? "" : " ").AppendLine(OneLine(state));
            if (v is AdapterView list)
            {
                for (int i = 0; i < list.ChildCount; i++)
                    sb.Append(' ', depth * 2 + 2).Append('[').Append(i).Append("] ").AppendLine(string.Join(" | ", Visible(list.GetChildAt(i)).OfType<TextView>().Select(t => OneLine(t.Text)).Where(t => t != "")));
                return;
            }
            if (v is ViewGroup g)
                foreach (var c in Shown(g)) Tree(sb, c, depth + (shown ? 1 : 0));
        }

        static string OneLine(string s) => (s ?? "").Replace("\r", "").Replace("\n", "\\n");
    }
}
