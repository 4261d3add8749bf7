// Stand-in of the Android platform: Android.App activities, application, action bar, activity manager, pending intents and manifest attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using StandIn;

namespace Android.App
{
    public class Activity : Context
    {
        internal enum State { New, Created, Started, Resumed, Paused, Stopped, Destroyed }
        internal State state;
        internal bool noHistory;
        FragmentManager fragmentManager;
        ActionBar actionBar;
        Window window;

        public Intent Intent { get; set; }
        public string Title { get; set; }
        public ScreenOrientation RequestedOrientation { get; set; }
        public bool IsFinishing { get; private set; }
        /// <summary>The view set by SetContentView (the Device prints it).</summary>
        public View ContentView { get; private set; }
        public FragmentManager FragmentManager => fragmentManager ??= new FragmentManager(this);
        public ActionBar ActionBar => actionBar ??= new ActionBar(this);
        public Window Window => window ??= new Window();
        public LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public Application Application => (Application)Application.Context;

        public void SetContentView(int layoutResID) => SetContentView(LayoutInflater.From(this).Inflate(layoutResID, null));
        public void SetContentView(View view) { ContentView = view; }
        public View FindViewById(int id) => ContentView?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => ContentView?.FindViewById<T>(id);
        /// <summary>
        /// Always true and records nothing in this stub, while Android returns whether the feature
        /// is supported and turns it on for the window.
        /// </summary>
        public bool RequestWindowFeature(WindowFeatures featureId) => true;

        public void RunOnUiThread(Action action)
        {
            if (Phone.IsUiThread) action();
            else Phone.Post(action);
        }

        public void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            Phone.Post(() => Phone.Remove(this));
        }

        public void FinishAffinity()
        {
            foreach (var a in Phone.Activities) a.IsFinishing = true;
            Phone.Post(Phone.FinishTask);
        }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent intent) { }
        public virtual bool DispatchKeyEvent(KeyEvent e) => false;
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        public virtual void OnBackPressed()
        {
            if (FragmentManager.BackStackEntryCount > 0) FragmentManager.PopBackStack();
            else Finish();
        }

        internal void NewIntent(Intent intent) => OnNewIntent(intent);

        /// <summary>Walks the lifecycle to target (Resumed, Paused, Stopped or Destroyed) calling the callbacks on the way.</summary>
        internal void MoveTo(State target)
        {
            if (state == State.Destroyed) return;
            if (target == State.Resumed)
            {
                if (state == State.New) { state = State.Created; OnCreate(null); }
                if (state == State.Stopped) OnRestart();
                if (state == State.Created || state == State.Stopped) { state = State.Started; OnStart(); }
                if (state == State.Started || state == State.Paused) { state = State.Resumed; OnResume(); fragmentManager?.Resume(); }
                return;
            }
            if (state == State.Resumed) { state = State.Paused; fragmentManager?.Pause(); OnPause(); }
            if (target == State.Paused) return;
            if (state == State.Paused || state == State.Started) { state = State.Stopped; fragmentManager?.Stop(); OnStop(); }
            if (target == State.Destroyed)
            {
                state = State.Destroyed;
                IsFinishing = true;
                fragmentManager?.Destroy();
                OnDestroy();
                Phone.DropReceivers(this);
            }
        }
    }

    public class Application : Context
    {
        static Application context;
        /// <summary>The application context.</summary>
        public static Context Context => context ??= new Application();
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool NoHistory { get; set; }
        public bool MainLauncher { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = true, Inherited = false)]
    public sealed class MetaDataAttribute : Attribute
    {
        public MetaDataAttribute(string name) { Name = name; }
        public string Name { get; }
        public string Resource { get; set; }
    }

    public enum ActionBarNavigationMode { Standard = 0, List = 1, Tabs = 2 }

    public class ActionBar : Java.Lang.Object
    {
        readonly Activity activity;
        readonly List<Tab> tabs = new List<Tab>();
        internal ActionBar(Activity activity) { this.activity = activity; }

        public ActionBarNavigationMode NavigationMode { get; set; }
        public int TabCount => tabs.Count;
        public Tab SelectedTab { get; private set; }
        public bool DisplayHomeAsUp { get; private set; }

        public Tab NewTab() => new Tab(this);
        public Tab GetTabAt(int position) => tabs[position];
        public void AddTab(Tab tab) => AddTab(tab, tabs.Count == 0);
        public void AddTab(Tab tab, bool setSelected)
        {
            tabs.Add(tab);
            if (setSelected) SelectTab(tab);
        }
        public void RemoveAllTabs() { tabs.Clear(); SelectedTab = null; }
        public void SelectTab(Tab tab)
        {
            // Picking the selected tab again does nothing here, and the tab left behind gets no
            // event, unlike Android, which raises TabReselected and TabUnselected.
            if (tab == SelectedTab) return;
            SelectedTab = tab;
            var ft = activity.FragmentManager.BeginTransaction();
            tab?.OnSelected(ft);
            if (!ft.IsEmpty) ft.Commit();
        }
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { DisplayHomeAsUp = showHomeAsUp; }
        /// <summary>
        /// Both ignore their argument in this stub; on Android they change the action bar's home
        /// button.
        /// </summary>
        public void SetHomeButtonEnabled(bool enabled) { }
        public void SetHomeAsUpIndicator(int resId) { }

        public class Tab : Java.Lang.Object
        {
            readonly ActionBar bar;
            internal Tab(ActionBar bar) { this.bar = bar; }
            public string Text { get; private set; }
            public event EventHandler<TabEventArgs> TabSelected;
            public Tab SetText(string text) { Text = text; return this; }
            public Tab SetText(int resId) { Text = Application.Context.Resources.GetString(resId); return this; }
            public void Select() => bar.SelectTab(this);
            internal void OnSelected(FragmentTransaction ft) => TabSelected?.Invoke(this, new TabEventArgs(ft));
        }

        public class TabEventArgs : EventArgs
        {
            public TabEventArgs(FragmentTransaction ft) { FragmentTransaction = ft; }
            public FragmentTransaction FragmentTransaction { get; }
        }
    }

    public class ActivityManager : Java.Lang.Object
    {
        /// <summary>The app's process is in the foreground while one of its activities is shown, in the background after Home.</summary>
        public static void GetMyMemoryState(RunningAppProcessInfo outState) =>
            outState.Importance = Phone.CurrentActivity == null || Phone.InBackground ? Importance.Background : Importance.Foreground;

        public class RunningAppProcessInfo : Java.Lang.Object
        {
            public Importance Importance { get; set; }
        }
    }

    public enum Importance { Foreground = 100, Background = 400 }

    [Flags]
    public enum PendingIntentFlags { OneShot = 0x40000000, NoCreate = 0x20000000, CancelCurrent = 0x10000000, UpdateCurrent = 0x08000000, Immutable = 0x04000000 }

    public sealed class PendingIntent : Java.Lang.Object
    {
        readonly Intent intent;
        PendingIntent(Intent intent) { this.intent = intent; }

        /// <summary>
        /// The request code and flags are ignored and a new object comes back on each call, unlike
        /// Android, which can hand back the matching existing pending intent and, with NoCreate,
        /// null.
        /// </summary>
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(intent);

        public void Send() => Send(null);
        /// <summary>Broadcasts the intent, with fillIn's extras added.</summary>
        internal void Send(Intent fillIn)
        {
            var i = new Intent(intent);
            if (fillIn != null) i.PutExtras(fillIn);
            Phone.SendBroadcast(i);
        }
    }
}
