// Stand-in of the Android platform: Android.App fragments (Fragment, FragmentManager, FragmentTransaction, DialogFragment).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using StandIn;

namespace Android.App
{
    public class Fragment : Java.Lang.Object
    {
        internal bool created, resumed;
        internal int containerId;
        internal FragmentManager manager;
        internal ViewGroup container;

        public Activity Activity { get; internal set; }
        public Context Context => Activity;
        public Bundle Arguments { get; set; }
        public string Tag { get; internal set; }
        public bool IsHidden { get; internal set; }
        public bool IsAdded => manager != null && manager.Fragments.Contains(this);
        public View View { get; internal set; }
        public FragmentManager FragmentManager => manager;
        public Resources Resources => Application.Context.Resources;
        public LayoutInflater LayoutInflater => LayoutInflater.From(Activity);

        public void StartActivity(Intent intent) => Activity.StartActivity(intent);

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroy() { }
    }

    public class DialogFragment : Fragment
    {
        public bool Cancelable { get; set; } = true;

        /// <summary>Adds the fragment without container; its view is shown as Phone.CurrentDialog.</summary>
        public void Show(FragmentManager manager, string tag) => manager.BeginTransaction().Add(this, tag).Commit();

        public void Dismiss()
        {
            Phone.HideDialog(this);
            if (manager != null) manager.BeginTransaction().Remove(this).Commit();
        }
    }

    public enum FragmentTransit { None = 0, FragmentOpen = 4097, FragmentFade = 4099, FragmentClose = 8194 }

    public class FragmentManager : Java.Lang.Object
    {
        readonly Activity activity;
        readonly List<Fragment> added = new List<Fragment>();
        readonly List<List<(char op, Fragment f)>> backStack = new List<List<(char op, Fragment f)>>();
        internal FragmentManager(Activity activity) { this.activity = activity; }

        public event EventHandler BackStackChanged;
        public int BackStackEntryCount => backStack.Count;
        public IList<Fragment> Fragments => added.ToList();

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);
        public Fragment FindFragmentByTag(string tag) => added.LastOrDefault(f => f.Tag == tag);

        public void PopBackStack() => Phone.Post(() =>
        {
            if (backStack.Count == 0) return;
            var ops = backStack[backStack.Count - 1];
            backStack.RemoveAt(backStack.Count - 1);
            foreach (var (op, f) in Enumerable.Reverse(ops))
                Apply(op == 'a' ? 'r' : op == 'r' ? 'a' : op == 'h' ? 's' : 'h', f, true);
            BackStackChanged?.Invoke(this, EventArgs.Empty);
        });

        internal void Resume() { foreach (var f in added.ToList()) if (!f.resumed) { f.resumed = true; f.OnResume(); } }
        internal void Pause() { foreach (var f in added.ToList()) if (f.resumed) { f.resumed = false; f.OnPause(); } }
        internal void Stop() { foreach (var f in added.ToList()) f.OnStop(); }
        internal void Destroy() { foreach (var f in added.ToList()) f.OnDestroy(); }

        bool activityResumed => activity.state == Activity.State.Resumed;

        internal void Run(List<(char op, Fragment f)> ops, bool addToBackStack)
        {
            foreach (var (op, f) in ops) Apply(op, f, !addToBackStack);
            if (addToBackStack) { backStack.Add(ops); BackStackChanged?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>a(dd), r(emove), s(how), h(ide) one fragment; a removed fragment that no back stack keeps is destroyed.</summary>
        void Apply(char op, Fragment f, bool destroy)
        {
            switch (op)
            {
                case 'a':
                    f.Activity = activity;
                    f.manager = this;
                    added.Add(f);
                    if (!f.created) { f.created = true; f.OnCreate(null); }
                    f.container = f.containerId != 0 ? activity.FindViewById<ViewGroup>(f.containerId) : null;
                    f.View = f.OnCreateView(LayoutInflater.From(activity), f.container, null);
                    if (f.View != null && f.container != null) f.container.AddView(f.View);
                    if (f.IsHidden && f.View != null) f.View.Visibility = ViewStates.Gone;
                    if (f is DialogFragment) Phone.ShowDialog(f);
                    if (activityResumed) { f.resumed = true; f.OnResume(); }
                    break;
                case 'r':
                    if (!added.Remove(f)) return;
                    if (f.resumed) { f.OnPause(); f.OnStop(); f.resumed = false; }
                    if (f.View != null) f.container?.RemoveView(f.View);
                    if (f is DialogFragment) Phone.HideDialog(f);
                    f.View = null;
                    if (destroy) f.OnDestroy();
                    break;
                case 's':
                case 'h':
                    f.IsHidden = op == 'h';
                    if (f.View != null) f.View.Visibility = f.IsHidden ? ViewStates.Gone : ViewStates.Visible;
                    break;
            }
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<(char op, Fragment f)> ops = new List<(char op, Fragment f)>();
        bool backStack, committed;
        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }
        internal bool IsEmpty => ops.Count == 0;

        public FragmentTransaction Add(int containerViewId, Fragment fragment) => Add(containerViewId, fragment, null);
        public FragmentTransaction Add(Fragment fragment, string tag) => Add(0, fragment, tag);
        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag)
        {
            fragment.containerId = containerViewId;
            if (tag != null) fragment.Tag = tag;
            ops.Add(('a', fragment));
            return this;
        }
        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Replace(containerViewId, fragment, null);
        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
        {
            ops.Add(('R', fragment));
            return Add(containerViewId, fragment, tag);
        }
        public FragmentTransaction Remove(Fragment fragment) { ops.Add(('r', fragment)); return this; }
        public FragmentTransaction Show(Fragment fragment) { ops.Add(('s', fragment)); return this; }
        public FragmentTransaction Hide(Fragment fragment) { ops.Add(('h', fragment)); return this; }
        public FragmentTransaction AddToBackStack(string name) { backStack = true; return this; }
        /// <summary>
        /// The transit is ignored in this stub; Android plays the matching enter and exit animation
        /// when the transaction runs.
        /// </summary>
        public FragmentTransaction SetTransition(FragmentTransit transit) => this;

        /// <summary>Runs the operations on the UI thread after the current message, as Android does.</summary>
        public int Commit()
        {
            if (committed) throw new InvalidOperationException("commit already called");
            committed = true;
            Phone.Post(() =>
            {
                // Replace removes what the container holds before the new fragment is added.
                var run = new List<(char op, Fragment f)>();
                for (int i = 0; i < ops.Count; i++)
                {
                    if (ops[i].op != 'R') { run.Add(ops[i]); continue; }
                    var next = ops[++i].f;
                    foreach (var old in manager.Fragments.Where(f => f.containerId == next.containerId && f != next)) run.Add(('r', old));
                    run.Add(ops[i]);
                }
                manager.Run(run, backStack);
            });
            // This stub always returns 0, unlike Android, which returns the back stack entry's
            // identifier after AddToBackStack and a negative number otherwise.
            return 0;
        }
    }
}
