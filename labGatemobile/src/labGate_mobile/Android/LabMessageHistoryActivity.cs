/*
 * Shows LabMessageHistoryFragment for the result named in the "resultId" extra, passing resultId
 * and the TwoPane flag on as fragment arguments; missing extras become 0 and false.
 */
using Android.App;


namespace labGate_mobile.Android
{
    [Activity(Label = "@string/messages", Theme = "@style/AppTheme")]
    public class LabMessageHistoryActivity : MenueActivity
    {
        protected override void OnCreate(global::Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetActionBarButton(Resource.Layout.ContainerActivity);

            int resultId = Intent.GetIntExtra("resultId", 0);

            // Only a fresh start adds the fragment, because a recreated activity gets its fragment
            // back from the FragmentManager.
            if (savedInstanceState == null)
            {
                global::Android.OS.Bundle arguments = new global::Android.OS.Bundle();
                arguments.PutInt("resultId", resultId);
                arguments.PutBoolean("TwoPane", Intent.GetBooleanExtra("TwoPane", false));

                LabMessageHistoryFragment LabMessageHistoryFragment = new LabMessageHistoryFragment();
                LabMessageHistoryFragment.Arguments = arguments;
                FragmentManager.BeginTransaction()
                        .Add(Resource.Id.itemDetailContainer, LabMessageHistoryFragment)
                        .Commit();
            }
        }
    }
}
