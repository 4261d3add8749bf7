/*
 * Shows the cumulative results for one result ID. The activity reads ResultId from its launching
 * intent and, on first creation only, adds a CumulativeResultFragment that carries that ID and a
 * TwoPane flag. The fragment inflates its layout in OnCreateView, keeping the progress bar and
 * result list. Each OnResume, it loads the cumulative data from the mobile API and binds it
 * through a list adapter. A second namespace block maps pathology flag strings to an indicator
 * letter, an arrow sign and a color.
 */
using System;

using System.Net;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;

using static fenlaNex.Mobile.Api.ResultData;

using Oxyplot = OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;

using Telvenor.Core;
using Telvenor.Core.Logging;



using Telvenor.Core.Android.Views;
using Telvenor.Core.Android.Utilities;

namespace labGate_mobile.Android
{
    [Activity(Label = "@string/cum_result", Theme = "@style/AppTheme")]
    public class CumulativeResultActivity : MenueActivity
    {
        private ILogger Logger = LoggingFactory.GetLogger(typeof(CumulativeResultActivity));

        /// <summary>
        /// Taken from the "ResultId" intent extra, with 0 when the extra is absent; the fragment
        /// treats 0 as "no result".
        /// </summary>
        private int ResultId;

        protected override void OnCreate(Bundle bundle)
        {
            Logger.Debug("Starting CumulativeResultActivity.OnCreate()");
            base.OnCreate(bundle);

            SetActionBarButton(Resource.Layout.ContainerActivity);

            ResultId = Intent.GetIntExtra("ResultId", 0);
            Logger.Debug("ResultId = " + ResultId.ToString());
            // A non-null bundle means the activity is being recreated and the FragmentManager
            // restores the fragment added earlier, so adding it again would stack a second copy.
            if (bundle == null)
            {
                var arguments = new Bundle();
                arguments.PutInt("ResultId", ResultId);
                // Forwarded from the intent, with false when the extra is missing.
                arguments.PutBoolean("TwoPane", Intent.GetBooleanExtra("TwoPane", false));

                CumulativeResultFragment fragment = new CumulativeResultFragment();
                fragment.Arguments = arguments;

                FragmentManager.BeginTransaction().Add(Resource.Id.itemDetailContainer, fragment).Commit();

            }
            Logger.Debug("Finished CumulativeResultActivity.OnCreate()");
        }
    }

    public class CumulativeResultFragment : Fragment
    {
        private ILogger Logger = LoggingFactory.GetLogger(typeof(CumulativeResultFragment));

        private Activity activity;
        private ListView sectionList;
        private ProgressBar progressBar;
        private TableLayout th_fix;
        private LayoutInflater inflater;
        private View rootView;
        private int resultId;
        public override void OnCreate(Bundle savedInstanceState)
        {
            Logger.Debug("Starting CumulativeResultFragment.OnCreate()");
            base.OnCreate(savedInstanceState);

            // 親Activityを取得
            activity = Activity;

            inflater = LayoutInflater.From(activity);

            Logger.Debug("Starting CumulativeResultFragment.FindView");
            // Written by the hosting activity; GetInt returns 0 when the key is absent, which
            // leads RefreshData down its no-load branch.
            resultId = Arguments.GetInt("ResultId");

            // Looks the list up in the activity's views; OnCreateView runs later and replaces this
            // reference with the list from the fragment's own layout.
            sectionList = Activity.FindViewById<ListView>(Resource.Id.listCumResults);

            Logger.Debug("Finished CumulativeResultFragment.OnCreate()");
        }

        /// <summary>
        /// Runs after OnCreateView, so progressBar and sectionList are set; the data is fetched
        /// again each time the fragment comes back to the foreground.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            Logger.Debug("Starting OnResume.RefreshData");
            RefreshData(resultId);
        }

        /// <summary>
        /// Loads the cumulative data and binds it to the list. The progress bar is hidden only
        /// after the load has finished, and a WebException is reported to the user.
        /// </summary>
        public async void RefreshData(int resultId)
        {
            Logger.Debug("Starting CumulativeResultFragment.RefreshData(" + resultId.ToString() + ")");
            // Shown before the await so the spinner covers the whole network call.
            progressBar.Visibility = ViewStates.Visible;

            // With resultId 0 nothing is fetched and the title is cleared, and the progress bar is
            // left visible.
            if (resultId != 0)
            {
                try
                {
                    Logger.Debug("Getting CumResultData where ResultId = " + resultId.ToString());
                    // Awaited from the UI thread, so execution resumes there and the adapter can
                    // be assigned to the ListView directly.
                    CumResultData data = await App.MobileApiExtendsion.Result.GetCumResultDataAsync(resultId);
                    Logger.Debug("Initializing CumulativeResultListAdapter");
                    Register.CumulativeResultListAdapter adapter = new Register.CumulativeResultListAdapter(activity, data);
                    sectionList.Adapter = adapter;
                    progressBar.Visibility = ViewStates.Gone;
                }
                catch (WebException ex)
                {
                    // Only WebException is handled here; the spinner is hidden before the error is
                    // shown to the user.
                    progressBar.Visibility = ViewStates.Gone;
                    BaseActivity.HandleWebException(ex, activity, activity.Resources.GetString(Resource.String.load_fail));
                }
            }
            else
            {
                activity.Title = "";
            }
            Logger.Debug("Finished CumulativeResultFragment.RefreshData(" + resultId.ToString() + ")");

        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Logger.Debug("Starting CumulativeResultFragment.OnCreateView(...)");
            Logger.Debug("Initializing rootView");
            rootView = inflater.Inflate(Resource.Layout.CumulativeResultFragment, container, false);

            progressBar = rootView.FindViewById<ProgressBar>(Resource.Id.cumResultProgressBar);

            // Visible from view creation until RefreshData finishes a load.
            progressBar.Visibility = ViewStates.Visible;

            sectionList = rootView.FindViewById<ListView>(Resource.Id.listCumResults);

            Logger.Debug("Finished CumulativeResultFragment.OnCreateView(...)");
            return rootView;
        }

    }
}

namespace labGate_mobile.Android
    {
    using System.Collections.Generic;
    using System.Drawing;
    /// <summary>
    /// Display properties for one pathology flag; Color here is System.Drawing.Color from the using
    /// directive inside this namespace.
    /// </summary>
    public struct PathoFlagProperty
    {
        public string Sign { get; set; }
        public string Indicator { get; set; }
        public Color IndicatorColor { get; set; }
    }

    /// <summary>
    /// "+" and "++" map to H with ↑, and "-" and "--" map to L with ↓, all in black; the dictionary
    /// indexer throws for any other key.
    /// </summary>
    public class PathoDictionary
    {
        public Dictionary<string, PathoFlagProperty> PathoProperties;
        public PathoDictionary()
        {
            PathoProperties = new Dictionary<string, PathoFlagProperty>();
            PathoProperties.Add("+", new PathoFlagProperty { Indicator = "H", IndicatorColor = Color.Black, Sign = "↑" });
            PathoProperties.Add("++", new PathoFlagProperty { Indicator = "H", IndicatorColor = Color.Black, Sign = "↑" });
            PathoProperties.Add("-", new PathoFlagProperty { Indicator = "L", IndicatorColor = Color.Black, Sign = "↓" });
            PathoProperties.Add("--", new PathoFlagProperty { Indicator = "L", IndicatorColor = Color.Black, Sign = "↓" });

        }

    }

}
