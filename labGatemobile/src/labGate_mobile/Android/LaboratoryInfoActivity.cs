/*
 * Opens LaboratoryInfoFragment in the item-detail container with the laboratory data, the sender
 * data, the result id and the two-pane flag from its Intent.
 */
using Android.OS;

using fenlaNex.Core;
using fenlaNex.Core.Api.V2.Response;
using fenlaNex.Core.Api.V2.Request;
using Android.App;
using Telvenor.Core.Logging;
using Android.Content;
namespace labGate_mobile.Android
{
	[Activity(Label = "@string/labInfo",Theme = "@style/AppTheme")]
	public class LaboratoryInfoActivity : MenueActivity
	{
		protected override async void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
            SetActionBarButton(Resource.Layout.ContainerActivity);


			// Read from the ResultId extra and passed on under the same key; it is 0 when absent.
			int LabId = Intent.GetIntExtra("ResultId",0);
            // Both JSON extras are deserialized and then serialized again before being handed on,
            // so the fragment receives JSON written by Tools.ConvertObjectToJson rather than the
            // raw extra.
            GetResultDetailResponseLaboratory laboratory = Tools.ConvertJsonToObject<GetResultDetailResponseLaboratory>(Intent.GetStringExtra("LaboratoryJSON"));
            SenderInfoResponse sender = Tools.ConvertJsonToObject<SenderInfoResponse>(Intent.GetStringExtra("SenderJSON"));
			if(bundle == null)
			{
				var arguments = new Bundle();
				arguments.PutString("LaboratoryJSON", Tools.ConvertObjectToJson(laboratory));
                arguments.PutString("SenderJSON", Tools.ConvertObjectToJson(sender));
				arguments.PutInt("ResultId", LabId);
                arguments.PutBoolean("TwoPane", Intent.GetBooleanExtra("TwoPane", false));

                var fragment = new LaboratoryInfoFragment { Arguments = arguments };
                FragmentManager.BeginTransaction()
					.Add(Resource.Id.itemDetailContainer,fragment)
					.Commit();
			}
		}

	}
}
