/*
 * Hosts BidDocumentContentFragment in single-pane layouts, copying the entryId, ident, labId and
 * name intent extras into the fragment's arguments.
 */
using Android.App;


namespace labGate_mobile.Android
{
    [Activity(Label = "BidDocumentContentActivity", Theme = "@style/AppTheme")]
    public class BidDocumentContentActivity : MenueActivity
    {
        protected override void OnCreate(global::Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);

            SetActionBarButton(Resource.Layout.ContainerActivity);

            // Missing integer extras default to 0 and missing strings to null.
            int commentId = Intent.GetIntExtra("entryId", 0);
            string ident = Intent.GetStringExtra("ident");
            int labId = Intent.GetIntExtra("labId", 0);
            string name = Intent.GetStringExtra("name");

            // The fragment is added only on a fresh start. After a configuration change the
            // FragmentManager restores the existing one, and adding again would stack a second
            // copy.
            if (bundle == null)
            {
                global::Android.OS.Bundle arguments = new global::Android.OS.Bundle();
                arguments.PutInt("entryId", commentId);
                arguments.PutString("ident", ident);
                arguments.PutInt("labId", labId);
                arguments.PutString("name", name);

                BidDocumentContentFragment BidDocumentContentFragment = new BidDocumentContentFragment();
                BidDocumentContentFragment.Arguments = arguments;
                FragmentManager.BeginTransaction()
                        .Add(Resource.Id.itemDetailContainer, BidDocumentContentFragment)
                        .Commit();
            }
        }
    }
}
