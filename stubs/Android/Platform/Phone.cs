// Stand-in of the Android platform: the phone itself (UI thread and message loop, task back stack, dialogs, toasts, logcat, devices).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Hardware.Fingerprints;
using Android.Hardware.Usb;

namespace StandIn
{
    /// <summary>The phone the app runs on. Everything that touches activities, views or dialogs runs on its one UI thread.</summary>
    public static class Phone
    {
        static readonly object gate = new object();
        static readonly Queue<Action> queue = new Queue<Action>();
        static readonly List<DateTime> delayed = new List<DateTime>();
        static Thread uiThread;
        static bool busy;
        static DateTime lastWork = DateTime.UtcNow;
        static readonly List<Activity> stack = new List<Activity>();
        static readonly List<object> dialogs = new List<object>();
        static readonly List<(BroadcastReceiver receiver, IntentFilter filter, Context context)> receivers = new List<(BroadcastReceiver, IntentFilter, Context)>();
        internal static readonly Dictionary<string, UsbDevice> UsbDevices = new Dictionary<string, UsbDevice>();
        internal static readonly HashSet<UsbDevice> UsbPermissions = new HashSet<UsbDevice>();
        internal static (FingerprintManager.CryptoObject crypto, FingerprintManager.AuthenticationCallback callback)? Fingerprint;

        /// <summary>The phone's data folder (preferences, files); the Device sets it.</summary>
        public static string DataDirectory { get; set; } = Path.Combine(Path.GetTempPath(), "standin-phone");
        public static List<string> Toasts { get; } = new List<string>();
        public static List<string> ExternalActivities { get; } = new List<string>();
        public static List<string> LogLines { get; } = new List<string>();
        /// <summary>True after <see cref="Home"/>: another app (the launcher) is on top.</summary>
        public static bool InBackground { get; private set; }
        /// <summary>The app's assembly (set by <see cref="Launch"/>); its activities' [IntentFilter]s are searched for USB attach.</summary>
        public static Assembly AppAssembly { get; private set; }

        public static bool IsUiThread => Thread.CurrentThread == uiThread;
        public static IReadOnlyList<Activity> Activities { get { lock (stack) return stack.ToArray(); } }
        public static Activity CurrentActivity { get { lock (stack) return stack.LastOrDefault(); } }
        /// <summary>The AlertDialog or DialogFragment being shown, null when none.</summary>
        public static object CurrentDialog { get { var top = CurrentActivity; lock (dialogs) return dialogs.LastOrDefault(d => !(Owner(d) is Activity a) || a == top); } }
        /// <summary>A dialog shows in its activity's window, so another activity on top hides it.</summary>
        static object Owner(object d) => d is Dialog dialog ? dialog.Context : (d as DialogFragment)?.Activity;

        // ---- UI thread -------------------------------------------------------------------

        sealed class UiContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => Phone.Post(() => d(state));
            public override void Send(SendOrPostCallback d, object state) => Run(() => d(state));
            public override SynchronizationContext CreateCopy() => this;
        }

        static void EnsureStarted()
        {
            lock (gate)
            {
                if (uiThread != null) return;
                uiThread = new Thread(Loop) { IsBackground = true, Name = "main" };
                uiThread.Start();
            }
        }

        static void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new UiContext());
            while (true)
            {
                Action a;
                lock (gate)
                {
                    while (queue.Count == 0) Monitor.Wait(gate);
                    a = queue.Dequeue();
                    busy = true;
                }
                try { a(); }
                catch (Exception e) { Log("E", "AndroidRuntime", "FATAL EXCEPTION: main\n" + e); }
                finally { lock (gate) { busy = false; lastWork = DateTime.UtcNow; } }
            }
        }

        /// <summary>Queues a on the UI thread.</summary>
        public static void Post(Action a)
        {
            EnsureStarted();
            lock (gate) { queue.Enqueue(a); Monitor.PulseAll(gate); }
        }

        /// <summary>Queues a on the UI thread after ms milliseconds.</summary>
        public static void PostDelayed(Action a, long ms)
        {
            var due = DateTime.UtcNow.AddMilliseconds(ms);
            lock (gate) delayed.Add(due);
            Task.Delay(TimeSpan.FromMilliseconds(Math.Max(0, ms))).ContinueWith(_ => { lock (gate) delayed.Remove(due); Post(a); });
        }

        /// <summary>Runs a on the UI thread and waits for it; its exception is rethrown here.</summary>
        public static void Run(Action a)
        {
            if (IsUiThread) { a(); return; }
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() => { try { a(); } catch (Exception e) { error = e; } finally { done.Set(); } });
                done.Wait();
            }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Waits until the UI thread has had nothing to do for idleFor (delayed posts due before the timeout count as work).</summary>
        public static bool WaitIdle(TimeSpan idleFor, TimeSpan timeout)
        {
            var end = DateTime.UtcNow + timeout;
            while (true)
            {
                var now = DateTime.UtcNow;
                lock (gate)
                    if (queue.Count == 0 && !busy && now - lastWork >= idleFor && !delayed.Any(d => d <= end)) return true;
                if (now > end) return false;
                Thread.Sleep(20);
            }
        }

        internal static void Log(string level, string tag, string msg)
        {
            lock (LogLines) LogLines.Add(level + "/" + tag + ": " + msg);
        }

        // ---- activities ------------------------------------------------------------------

        /// <summary>Starts the app: the activity marked [Activity(MainLauncher = true)] in app.</summary>
        public static void Launch(Assembly app)
        {
            AppAssembly = app;
            Android.Content.PM.PackageManager.App = null;
            var main = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>(false)?.MainLauncher == true);
            var intent = new Intent(Application.Context, main);
            intent.SetAction(Intent.ActionMain);
            Application.Context.StartActivity(intent);
        }

        internal static void StartActivity(Intent intent)
        {
            var type = intent.ComponentType;
            if (type == null) { lock (ExternalActivities) ExternalActivities.Add("external activity: " + intent.Describe()); return; }
            if (!typeof(Activity).IsAssignableFrom(type)) throw new ActivityNotFoundException("Unable to find explicit activity class " + type.FullName);
            AppAssembly ??= type.Assembly;
            Post(() => LaunchNow(intent));
        }

        static void LaunchNow(Intent intent)
        {
            var type = intent.ComponentType;
            var attr = type.GetCustomAttribute<ActivityAttribute>(false);
            var flags = intent.Flags;
            bool singleTop = attr?.LaunchMode == Android.Content.PM.LaunchMode.SingleTop || flags.HasFlag(ActivityFlags.SingleTop);
            var top = CurrentActivity;
            var gone = new List<Activity>();
            lock (stack)
            {
                if (flags.HasFlag(ActivityFlags.NewTask) && flags.HasFlag(ActivityFlags.ClearTask)) { gone.AddRange(stack); stack.Clear(); }
                else if (flags.HasFlag(ActivityFlags.ClearTop))
                {
                    int i = stack.FindLastIndex(a => a.GetType() == type);
                    int from = i + (singleTop ? 1 : 0);
                    if (i >= 0)
                    {
                        gone.AddRange(stack.Skip(from));
                        stack.RemoveRange(from, stack.Count - from);
                    }
                }
            }
            var current = CurrentActivity;
            if (singleTop && current != null && current.GetType() == type)
            {
                foreach (var a in Enumerable.Reverse(gone)) a.MoveTo(Activity.State.Destroyed);
                current.MoveTo(Activity.State.Paused);
                current.NewIntent(intent);
                current.MoveTo(Activity.State.Resumed);
                return;
            }
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            activity.noHistory = attr?.NoHistory == true || flags.HasFlag(ActivityFlags.NoHistory);
            if (attr?.Label != null) activity.Title = Android.Views.LayoutInflater.ResolveText(Application.Context.Resources, attr.Label);
            top?.MoveTo(Activity.State.Paused);
            lock (stack) stack.Add(activity);
            activity.MoveTo(Activity.State.Resumed);
            foreach (var a in Enumerable.Reverse(gone)) a.MoveTo(Activity.State.Destroyed);
            if (top != null && !gone.Contains(top) && top.state != Activity.State.Destroyed)
            {
                if (top.noHistory) Remove(top);
                else top.MoveTo(Activity.State.Stopped);
            }
        }

        /// <summary>Takes a finished activity off the stack, resuming the one below when it was on top.</summary>
        internal static void Remove(Activity activity)
        {
            bool wasTop;
            lock (stack)
            {
                if (!stack.Contains(activity)) return;
                wasTop = stack.Last() == activity;
            }
            if (wasTop && !InBackground)
            {
                activity.MoveTo(Activity.State.Paused);
                lock (stack) stack.Remove(activity);
                CurrentActivity?.MoveTo(Activity.State.Resumed);
            }
            else lock (stack) stack.Remove(activity);
            activity.MoveTo(Activity.State.Destroyed);
        }

        internal static void FinishTask()
        {
            Activity[] all;
            lock (stack) { all = stack.ToArray(); stack.Clear(); }
            foreach (var a in all.Reverse()) a.MoveTo(Activity.State.Destroyed);
        }

        /// <summary>The user presses Back: cancels the dialog, else the top activity's OnBackPressed.</summary>
        public static void Back() => Run(() =>
        {
            var d = CurrentDialog;
            if (d is Dialog dialog) dialog.Cancel();
            else if (d is DialogFragment fragment) { if (fragment.Cancelable) fragment.Dismiss(); }
            else CurrentActivity?.OnBackPressed();
        });

        /// <summary>The user presses Home: the launcher comes on top, the app's top activity pauses and stops.</summary>
        public static void Home() => Run(() =>
        {
            InBackground = true;
            CurrentActivity?.MoveTo(Activity.State.Stopped);
        });

        /// <summary>The user returns to the app from the launcher.</summary>
        public static void Resume() => Run(() =>
        {
            InBackground = false;
            CurrentActivity?.MoveTo(Activity.State.Resumed);
        });

        // ---- dialogs ---------------------------------------------------------------------

        internal static void ShowDialog(object dialog) { lock (dialogs) { dialogs.Remove(dialog); dialogs.Add(dialog); } }
        internal static void HideDialog(object dialog) { lock (dialogs) dialogs.Remove(dialog); }

        internal static void Toast(string text) { lock (Toasts) Toasts.Add(text); }

        // ---- broadcasts ------------------------------------------------------------------

        internal static void Register(BroadcastReceiver receiver, IntentFilter filter, Context context)
        {
            lock (receivers) receivers.Add((receiver, filter, context));
        }

        internal static void Unregister(BroadcastReceiver receiver)
        {
            lock (receivers)
                if (receivers.RemoveAll(r => r.receiver == receiver) == 0)
                    throw new ArgumentException("Receiver not registered: " + receiver);
        }

        internal static void DropReceivers(Context context)
        {
            lock (receivers)
                foreach (var r in receivers.Where(r => r.context == context).ToList())
                {
                    Log("E", "ActivityThread", context.GetType().FullName + " has leaked IntentReceiver " + r.receiver);
                    receivers.Remove(r);
                }
        }

        /// <summary>Delivers intent on the UI thread to every registered receiver whose filter takes its action.</summary>
        public static void SendBroadcast(Intent intent)
        {
            List<(BroadcastReceiver receiver, IntentFilter filter, Context context)> matching;
            lock (receivers) matching = receivers.Where(r => r.filter.Actions.Contains(intent.Action)).ToList();
            foreach (var r in matching) Post(() => r.receiver.OnReceive(r.context, intent));
        }

        /// <summary>The screen turns off: ACTION_SCREEN_OFF is broadcast and the top activity pauses and stops.</summary>
        public static void ScreenOff() => Run(() =>
        {
            SendBroadcast(new Intent(Intent.ActionScreenOff));
            CurrentActivity?.MoveTo(Activity.State.Stopped);
        });

        /// <summary>The screen turns on: ACTION_SCREEN_ON is delivered first, then (once unlocked) the top activity comes back.</summary>
        public static void ScreenOn() => Run(() =>
        {
            SendBroadcast(new Intent(Intent.ActionScreenOn));
            Post(() => { if (!InBackground) CurrentActivity?.MoveTo(Activity.State.Resumed); });
        });

        // ---- devices ---------------------------------------------------------------------

        /// <summary>A finger on the sensor: answers a running FingerprintManager.Authenticate; false when nothing listens.</summary>
        public static bool Finger(bool ok)
        {
            var f = Fingerprint;
            if (f == null) return false;
            if (ok) Fingerprint = null;
            Post(() =>
            {
                if (ok) f.Value.callback.OnAuthenticationSucceeded(new FingerprintManager.AuthenticationResult(f.Value.crypto));
                else f.Value.callback.OnAuthenticationFailed();
            });
            return true;
        }

        /// <summary>Plugs a USB device (the card reader) in: broadcasts USB_DEVICE_ATTACHED and starts the activity whose [IntentFilter] takes it; the app asks for the permission.</summary>
        public static UsbDevice AttachUsb(string deviceName = "/dev/bus/usb/001/002", int vendorId = 0x0C4B, int productId = 0x0500)
        {
            var device = new UsbDevice(deviceName, vendorId, productId);
            lock (UsbDevices) UsbDevices[deviceName] = device;
            var intent = new Intent(UsbManager.ActionUsbDeviceAttached);
            intent.PutExtra(UsbManager.ExtraDevice, device);
            SendBroadcast(intent);
            var target = AppAssembly?.GetTypes().FirstOrDefault(t => t.GetCustomAttributes<IntentFilterAttribute>(false).Any(f => f.Actions.Contains(UsbManager.ActionUsbDeviceAttached)));
            if (target != null)
            {
                var start = new Intent(Application.Context, target);
                start.SetAction(UsbManager.ActionUsbDeviceAttached);
                start.PutExtra(UsbManager.ExtraDevice, device);
                start.AddFlags(ActivityFlags.NewTask);
                StartActivity(start);
            }
            return device;
        }

        /// <summary>Unplugs a USB device: broadcasts USB_DEVICE_DETACHED.</summary>
        public static void DetachUsb(string deviceName = "/dev/bus/usb/001/002")
        {
            UsbDevice device;
            lock (UsbDevices)
            {
                if (!UsbDevices.Remove(deviceName, out device)) return;
                UsbPermissions.Remove(device);
            }
            var intent = new Intent(UsbManager.ActionUsbDeviceDetached);
            intent.PutExtra(UsbManager.ExtraDevice, device);
            SendBroadcast(intent);
        }

        /// <summary>Turns the phone off and on again (for tests): destroys the activities, forgets dialogs, toasts, receivers and devices.</summary>
        public static void Reset()
        {
            Run(FinishTask);
            WaitIdle(TimeSpan.FromMilliseconds(50), TimeSpan.FromSeconds(5));
            lock (dialogs) dialogs.Clear();
            lock (receivers) receivers.Clear();
            lock (UsbDevices) { UsbDevices.Clear(); UsbPermissions.Clear(); }
            lock (Toasts) Toasts.Clear();
            lock (ExternalActivities) ExternalActivities.Clear();
            lock (LogLines) LogLines.Clear();
            Fingerprint = null;
            InBackground = false;
            Android.Content.SharedPreferences.Forget();
        }
    }
}
