/*
 * Loads the laboratory list from the web API into a ListView and opens the tapped lab's details.
 * The details appear either in a fragment beside the list or in a separate LabContactInfoActivity.
 * The tapped lab travels as JSON under the key "lab", which LabContactInfoActivity and
 * LabContactInfoFragment read back. The highlighted row is remembered by its child index in the
 * app's shared preferences under "child2", so the next tap can hide the old highlight.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using AndroidX.DrawerLayout.Widget;
using fenlaNex.Core;
using fenlaNex.Core.Api.V2.Response;
using Google.Android.Material.Tabs;
using System.Collections.Generic;
using Android.Text;
using Android.Views;
using Android.Widget;
using fenlaNex.Core.Rest;
using labGate_mobile.Android;

namespace labGate_mobile.Android
{
    [Activity(Label = "@string/my_laboratories_label", Theme = "@style/AppTheme")]
    public class LabContactActivity : MenueActivity
    {

        private ListView listLabs;
        private ProgressBar labProgress;
        /// <summary>
        /// Set in OnCreate to true only when the inflated layout contains itemDetailContainer; it
        /// selects the side-by-side fragment path on tap.
        /// </summary>
        private bool twoPane = false;

        private ISharedPreferences prefs;
        private ISharedPreferencesEditor prefEdit;

        /// <summary>
        /// Lab names in the same order as the fetched list, so the adapter position e.Position also
        /// indexes labs.
        /// </summary>
        private string[] items;

        protected override async void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);

            SetActionBarButton(Resource.Layout.LabContact);

            if (FindViewById<View>(Resource.Id.itemDetailContainer) != null)
            {
                twoPane = true;
            }

            listLabs = (ListView)FindViewById(Resource.Id.listLabs);
            labProgress = (ProgressBar)FindViewById(Resource.Id.labProgress);
            labProgress.Visibility = ViewStates.Visible;

            try
            {
                IList<GetLaboratoriesResponse> labs = await App.WebCore.Laboratory.GetAsync();

                int i = 0;
                items = new string[labs.Count];

                foreach (var lab in labs)
                {
                    items[i] = lab.Name;
                    i++;
                }

                listLabs.Adapter = new ArrayAdapter<string>(this, Resource.Layout.simpleListItem1, Resource.Id.textRow, items);

                labProgress.Visibility = ViewStates.Gone;

                // The handler captures labs, so each tap serializes the lab at the tapped position
                // from the list fetched above.
                listLabs.ItemClick += (sender, e) =>
                {
                    View v = e.View;
                    TextView labNameView = v.FindViewById<TextView>(Resource.Id.textRow);
                    LinearLayout clickIndicator = v.FindViewById<LinearLayout>(Resource.Id.listClickIndicator);
                    clickIndicator.Visibility = ViewStates.Visible;

                    // IndexOfChild counts among the ListView's current child views, which hold
                    // only the visible rows, so it can differ from e.Position once the list is
                    // scrolled.
                    var childId = listLabs.IndexOfChild(v);

                    prefs = Application.Context.GetSharedPreferences(Settings.CurrentSettings.AppName, FileCreationMode.Private);
                    prefEdit = prefs.Edit();

                    // With nothing stored the default 0 is used. Example: the previous tap stored
                    // 2 and child 4 is tapped now, so child 2's indicator is hidden and 4 is
                    // stored; tapping the same child again hides nothing.
                    if (prefs.GetInt("child2", 0) != listLabs.IndexOfChild(v))
                    {
                        // GetChildAt returns null for an index beyond the current children, and
                        // the null checks then skip the hiding.
                        View oldIndicator = (((ViewGroup)listLabs).GetChildAt(prefs.GetInt("child2", 0)))?.FindViewById<LinearLayout>(Resource.Id.listClickIndicator);
                        if (oldIndicator != null)
                        {
                            oldIndicator.Visibility = ViewStates.Invisible;
                        }
                    }
                    prefEdit.PutInt("child2", childId);
                    prefEdit.Commit();

                    if (twoPane)
                    {
                        var args = new Bundle();
                        args.PutString("lab", Tools.ConvertObjectToJson(labs[e.Position]));
                        args.PutBoolean("TwoPane", twoPane);
                        LabContactInfoFragment fragment = new LabContactInfoFragment();
                        fragment.Arguments = args;
                        // Replace swaps out the earlier fragment in the container on each tap.
                        FragmentManager.BeginTransaction().Replace(Resource.Id.itemDetailContainer, fragment).Commit();
                    }
                    else
                    {
                        var intent = new Intent(this, typeof(LabContactInfoActivity));
                        intent.PutExtra("lab", Tools.ConvertObjectToJson(labs[e.Position]));
                        StartActivity(intent);
                    }
                };

            }
            catch (System.Net.WebException e)
            {
                HandleWebException(e, this, Resources.GetString(Resource.String.lab_contact_failed));
            }


        }
    }
}
