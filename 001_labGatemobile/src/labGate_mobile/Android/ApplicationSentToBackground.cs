using Android.App;


namespace labGate_mobile.Android
{
    /// <summary>
    /// Checks whether the top task belongs to another package. GetRunningTasks reports only the
    /// caller's own tasks on newer Android releases.
    /// </summary>
    public class ApplicationSentToBackground
    {
        public static bool WasInBackground { get; set; }

        public static bool IsApplicationSentToBackground(global::Android.Content.Context context)
        {
            var activityManager = (global::Android.App.ActivityManager)context.GetSystemService(global::Android.Content.Context.ActivityService);
            var tasks =  activityManager.GetRunningTasks(1);

            if (tasks.Count != 0)
            {
                if (tasks[0].TopActivity.PackageName != context.PackageName)
                    return true;
            }

            return false;
        }
    }
}
