/*
 * Starts the app: SplashActivity loads the settings from a subclass override into the static
 * Settings holder, registers for push notifications and then starts MainActivity. Other activities
 * read Settings.CurrentSettings, for example its AppName as the shared preferences file name, so
 * this activity has to run before them. Push messages reach SplashActivity.doOnMessageReceive
 * through the notification service extensions, which hold a reference to the activity set here.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Solnetra;
using Solnetra.Function;
using Solnetra.Notification;
using Telvenor.Core.Logging;
using Application = Android.App.Application;

namespace labGate_mobile.Android
{

    /// <summary>
    /// Assigned in SplashActivity.OnCreate and null before that.
    /// </summary>
    internal static class Settings
    {
        public static IAndroidSettings CurrentSettings { get; set; }
    }

    /// <summary>
    /// Its activity property has to be assigned before a message arrives; otherwise
    /// OnMessageReceived throws a NullReferenceException.
    /// </summary>
    internal class LocalMessageBroadcastReceiver : NotificationServiceExtension
    {
        public SplashActivity activity { get; set; }

        private ILogger Logger = LoggingFactory.GetLogger(typeof(LocalMessageBroadcastReceiver));

        protected override bool OnMessageReceived(PushMessage message)
        {
            Logger.Debug("LocalMessageBroadcastReceiver::OnMessageReceive");
            activity.doOnMessageReceive(message.Message);
            return true;
        }
    }

    /// <summary>
    /// Passed to RegisterForPushNotifications in SplashActivity.OnCreate; it only inspects the
    /// result and returns nothing to the caller.
    /// </summary>
    internal class RegistrationListener : Java.Lang.Object, ICallback
    {
        public void Process(Result result)
        {
            if (result.IsSuccess)
            {
                string s = (string)result.Data;
                return;
            }
            result.Exception.JavaCast<Solnetra.Exception.SolnetraException>();
        }
    }

    [global::Android.Runtime.Register("com/telvenor/labGate_mobile/mNotificationServiceExtension")]
    public class mNotificationServiceExtension : NotificationServiceExtension
    {
        // The push SDK creates this extension itself, so the activity is set once by SplashActivity for all of them.
        public static SplashActivity activity { get; set; }
        /// <summary>
        /// In the foreground the message is posted to the main looper, because doOnMessageReceive
        /// shows a Toast, which has to run on the UI thread. In the background it returns false
        /// without touching the activity.
        /// </summary>
        protected override bool OnMessageReceived(PushMessage message)
        {
            if (IsAppOnForeground)
            {
                var handler = new global::Android.OS.Handler(ApplicationContext.MainLooper);
                handler.Post(() => HandlePush(message));
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Runs the SDK's default start first, then also hands the message to the activity.
        /// </summary>
        protected override void StartActivityForPushMessage(PushMessage message)
        {
            base.StartActivityForPushMessage(message);
            HandlePush(message);
        }

        [AndroidX.Annotations.MainThread]
        void HandlePush(PushMessage message)
        {
            // activity is assigned by SplashActivity.OnCreate.
            activity.doOnMessageReceive(message.Message);
        }
    }

    [Activity(Theme = "@style/Theme.Splash", NoHistory = true)]
    [IntentFilter(new[] { "com.telvenor.labgate.MESSAGE" }, Categories = new[] { "android.intent.category.DEFAULT" })]
    public class SplashActivity : BaseActivity
    {

        private ILogger Logger = LoggingFactory.GetLogger(typeof(SplashActivity));

        private BroadcastReceiver mMessageReceiver = null;
        private BroadcastReceiver mRegisterReceiver = null;
        private bool mBroadcastPush = true;

        // Subclasses must override this. The base version throws, and OnCreate calls it outside
        // the try block, so a splash without the override fails at start.
        public virtual IAndroidSettings GetSettings()
        {
            throw new System.NotImplementedException("Please implement GetSettings!");
        }

        protected override void OnCreate(Bundle bundle)
        {
            Logger.Debug("Start OnCreate " + (bundle != null ? bundle.ToString() : "bundle is null") );
            base.OnCreate(bundle);


            Settings.CurrentSettings = GetSettings();
            // Assigned before push registration, so a message delivered right after registration
            // finds an activity.
            mNotificationServiceExtension.activity = this;

            // Any failure in push setup is logged and ignored, so MainActivity still starts.
            try
            {
                // AppId is assigned before the registration calls that follow.
                PushNotificationsManager.Instance.AppId = Settings.CurrentSettings.PushApplicationId;
                PushNotificationsManager manager = PushNotificationsManager.Instance;
                PushNotificationsManager.Instance.RegisterForPushNotifications(new RegistrationListener());
                manager.SendAppOpen();
                Logger.Debug("Register for PushNotification" );
                manager.RegisterForPushNotifications();
                ISharedPreferences prefs = Application.Context.GetSharedPreferences(Settings.CurrentSettings.AppName, FileCreationMode.Private);
                Logger.Debug("Prefs Key " + prefs);
            } catch(System.Exception e)
            {
                Logger.Debug("Push is not applicable :'(\r\nException: " + e);
            }
            
            

            // NoHistory on this activity drops it from the back stack once MainActivity is shown,
            // so Back does not return to the splash.
            this.StartActivity(typeof(MainActivity));
        }

        protected override void OnNewIntent(Intent intent)
        {
            Logger.Debug("OnNewIntent");
            checkMessage(intent);
        }

        public void checkMessage(Intent intent)
        {
            Logger.Debug("checkMessage");
            // A null intent, or one without the PUSH_RECEIVE_EVENT extra, is ignored.
            if (intent != null)
            {
                if (intent.HasExtra("PUSH_RECEIVE_EVENT"))
                {
                    Logger.Debug("Event 1");
                    doOnMessageReceive(intent.Extras.GetString("PUSH_RECEIVE_EVENT"));
                }
            }
        }

        public void doOnRegistered(string registrationId)
        {
            Logger.Debug("doOnRegistered");
        }

        public void doOnRegisteredError(string errorId)
        {
            Logger.Debug("doOnRegisteredError");
        }

        public void doOnUnregistered(string registrationId)
        {
            Logger.Debug("doOnUnregistered");
        }

        public void doOnUnregisteredError(string errorId)
        {
            Logger.Debug("doOnUnregisteredError");
        }

        // Shows a fixed long toast; the message text itself is not displayed.
        public void doOnMessageReceive(string message)
        {
            Logger.Debug("OnMessageReceive");
            Toast.MakeText(this, "Message!!!", ToastLength.Long).Show();
        }

        protected override void OnResume()
        {
            Logger.Debug("OnResume");
            base.OnResume();
        }

        protected override void OnPause()
        {
            Logger.Debug("OnPause");
            base.OnPause();

        }
    }
}
