/*
 * Hosts LabContactInfoFragment in a single-pane container, forwarding the lab JSON from the "lab"
 * intent extra into the fragment's arguments.
 */
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.DrawerLayout.Widget;
using Google.Android.Material.BottomNavigation;
using fenlaNex.Core.Rest;
using fenlaNex.Core;
using Android.Text;
using Android.Views;
using Android.Widget;
using Telvenor.Core.Logging;

namespace labGate_mobile.Android
{
    [Activity(Label = "@string/labInfo", Theme = "@style/AppTheme")]
    public class LabContactInfoActivity : MenueActivity
    {

        private ILogger Logger = LoggingFactory.GetLogger(typeof(LabContactInfoActivity));

        protected override void OnCreate(Bundle bundle)
        {
            Logger.Debug("OnCreate - Start");


            base.OnCreate(bundle);

            SetActionBarButton(Resource.Layout.ContainerActivity);

            // Null if the starting intent carries no "lab" extra; the value is forwarded
            // unchanged.
            string lab = Intent.GetStringExtra("lab");

            // On recreation the FragmentManager restores the fragment added earlier, so adding it
            // only on a fresh start avoids a second copy; this path sets no "TwoPane" argument.
            if (bundle == null)
            {
                var args = new Bundle();
                args.PutString("lab", lab);

                LabContactInfoFragment fragment = new LabContactInfoFragment();
                fragment.Arguments = args;
                FragmentManager.BeginTransaction().Add(Resource.Id.itemDetailContainer, fragment).Commit();
            }

            Logger.Debug("OnCreate - Ende");
        }
    }
}
