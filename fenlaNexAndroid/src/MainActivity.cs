/*
 * Declares the launcher activity, a splash screen kept out of history, which gives the shared
 * splash logic this app's settings.
 */
using Android.App;
using labGate_mobile.Android;

namespace fenlaNex.Android
{
    [Activity(Theme = "@style/Theme.Splash", NoHistory = true, MainLauncher = true)]
    public class MainActivity : SplashActivity
    {
        public override labGate_mobile.Android.IAndroidSettings GetSettings()
        {
            return Settings;
        }

        /// <summary>
        /// Created once per activity instance, so GetSettings returns the same object each time.
        /// </summary>
        private IAndroidSettings Settings = new FenlaNexSettings();
    }
}
