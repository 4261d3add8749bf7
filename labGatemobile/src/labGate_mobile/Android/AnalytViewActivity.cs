/*
 * Hosts an AnalytViewFragment in the item-detail container. It passes on the result JSON, the
 * result-detail JSON, the lab id and the two-pane flag from its Intent as fragment arguments.
 */
using Android.OS;

using fenlaNex.Core.Api.V2.Response;
using fenlaNex.Core.Api.V2.Request;
using Android.App;
namespace labGate_mobile.Android
{
	[Activity(Label = "AnalytViewActivity",Theme = "@style/AppTheme")]
	public class AnalytViewActivity : MenueActivity
	{
		private int labId;

		private GetNewestResultResponse Result;
		private GetResultDetailResponseResultEntry ResultDetails;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
            SetActionBarButton(Resource.Layout.ContainerActivity);


            // The lab id is 0 when the Intent carries no labId extra.
            labId = Intent.GetIntExtra("labId",0);

			// The fragment is added only on a first creation. On recreation the fragment manager
			// restores the existing fragment with its saved arguments, so adding it again would
			// stack a second copy.
			if(bundle == null)
			{

				var arguments = new Bundle();

				arguments.PutString("ResultJSON",Intent.GetStringExtra("ResultJSON"));
				arguments.PutString("ResultDetailsJSON", Intent.GetStringExtra("ResultDetailsJSON"));
				arguments.PutInt("labId",labId);
				arguments.PutBoolean("TwoPane",Intent.GetBooleanExtra("TwoPane",false));

				var fragment = new AnalytViewFragment { Arguments = arguments };
				FragmentManager.BeginTransaction()
					.Add(Resource.Id.itemDetailContainer,fragment)
					.Commit();
			}
		}
	}
}
