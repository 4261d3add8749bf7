/*
 * Shows ChangePasswordFragment in the item-detail container and reports web failures through the
 * shared BaseActivity handling.
 */
using System;
using Android.App;
using System.Net;
using Android.OS;
using labGate_mobile;
namespace labGate_mobile.Android
{
	[Activity(Label = "@string/ChangePassword", Theme = "@style/AppTheme")]
	public class ChangePasswordActivity : MenueActivity
	{
		protected override void OnCreate(Bundle bundle)
		{
            base.OnCreate(bundle);
            SetActionBarButton(Resource.Layout.ContainerActivity);
			if (bundle == null)
			{
				var fragment = new ChangePasswordFragment();
				Bundle arguments = new Bundle();
                // This key is the lowercase twoPane, not the TwoPane key the other activities
                // pass.
                arguments.PutBoolean("twoPane",Intent.GetBooleanExtra("twoPane",false));
				fragment.Arguments = arguments;
				FragmentManager.BeginTransaction().Replace(Resource.Id.itemDetailContainer,fragment).Commit();
			}

		}

        /// <summary>
        /// A 401 sends the user back to the login screen. Any other failure shows the
        /// ChangePasswordFail text.
        /// </summary>
        public void OnWebException(WebException exc)
        {
			HandleWebException(exc, this, Resources.GetString(Resource.String.ChangePasswordFail), false);
        }
	}
}
