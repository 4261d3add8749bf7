/*
 * Shows ProcessViewFragment in the item-detail container, passing on the result details,
 * diagnosis, patient JSON and two-pane flag from its Intent unchanged.
 */
using System;

using Android.OS;

using fenlaNex.Core.Api.V2.Response;
using fenlaNex.Core.Api.V2.Request;
using Android.App;
namespace labGate_mobile.Android
{
	[Activity(Label = "@string/process", Theme = "@style/AppTheme")]
	public class ProcessViewActivitiy : MenueActivity
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
            SetActionBarButton(Resource.Layout.ContainerActivity);
			// The fragment is replaced only on a first creation. On recreation the restored
			// fragment keeps its saved arguments.
			if(bundle == null)
			{
				var fragment = new ProcessViewFragment();
				var arguments = new Bundle();
				arguments.PutString("ResultDetailsJSON", Intent.GetStringExtra("ResultDetailsJSON"));
				arguments.PutString("diagnosis",Intent.GetStringExtra("diagnosis"));
				arguments.PutString("PatientJSON",Intent.GetStringExtra("PatientJSON"));
				arguments.PutBoolean("TwoPane",Intent.GetBooleanExtra("TwoPane",false));

				fragment.Arguments = arguments;
				FragmentManager.BeginTransaction().Replace(Resource.Id.itemDetailContainer,fragment).Commit();
			}
		}
	}
}
