using Android.App;


namespace labGate_mobile.Android
{
    /// <summary>
    /// Checks whether the application's own process is no longer in the foreground.
    /// </summary>
    public class ApplicationSentToBackground
    {
        public static bool WasInBackground { get; set; }

        public static bool IsApplicationSentToBackground(global::Android.Content.Context context)
        {
            var processInfo = new global::Android.App.ActivityManager.RunningAppProcessInfo();
            global::Android.App.ActivityManager.GetMyMemoryState(processInfo);

            if (processInfo.Importance != global::Android.App.Importance.Foreground)
                return true;

            return false;
        }
    }
}
