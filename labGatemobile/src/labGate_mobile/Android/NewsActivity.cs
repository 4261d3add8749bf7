/*
 * Builds the news list by inflating one row per entry from the web API into a LinearLayout. A
 * tapped entry opens either in NewsContentFragment beside the list or in NewsContentActivity, and
 * both receive it as JSON under the key "newsEntry". As in the lab list, the highlighted row index
 * is kept in shared preferences, here under "child4", so a later tap can hide the previous
 * highlight. NewsContentActivity turns the JSON back into a NewsEntry and fills its text views
 * from it.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using fenlaNex.Core.Api.V2.Response.News;
using Telvenor.Core.Logging;
using OxyPlot.Annotations;
using System.Linq;
using System.Security.Policy;
using Android.Telephony.Mbms;
using Android.Views;
using Android.Widget;
using fenlaNex.Core.Rest;
using labGate_mobile.Android;
using fenlaNex.Core;


namespace labGate_mobile.Android
{
    [Activity(Label = "@string/news", Theme = "@style/AppTheme")]
    public class NewsActivity : MenueActivity
    {

        /// <summary>
        /// Set in OnCreate when the layout contains itemDetailContainer; it chooses fragment
        /// replacement over starting NewsContentActivity.
        /// </summary>
        private bool twoPane = false;

        private ISharedPreferences prefs;
        private ISharedPreferencesEditor prefEdit;

        private LayoutInflater layout_inflater;
        private LinearLayout newsTable;
        private ProgressBar newsProgress;
        private TextView noNews;

        /// <summary>
        /// FindViewById searches the current content view, so each of these fields is null if that
        /// layout lacks the id.
        /// </summary>
        private void init()
        {
            layout_inflater = LayoutInflater.From(this);
            newsTable = (LinearLayout)FindViewById(Resource.Id.newsTable);
            newsProgress = (ProgressBar)FindViewById(Resource.Id.newsProgress);
            noNews = (TextView)FindViewById(Resource.Id.noNews);

        }

        protected override async void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetActionBarButton(Resource.Layout.NewsLayout);

            if (FindViewById<View>(Resource.Id.itemDetailContainer) != null)
            {
                twoPane = true;
            }

            init();
            newsProgress.Visibility = ViewStates.Visible;

            try { 
                // The empty-state text is hidden while loading and shown again only when the
                // response holds no entries.
                noNews.Visibility = ViewStates.Gone;
                GetNewsResponse result = await RestNewsExtensions.GetAsync(App.WebCore.News);

                if (result.News.Count() > 0)
                {
                    foreach (NewsEntry news in result.News)
                    {
                        // With a null root the attach flag has no effect; the row is added to
                        // newsTable at the end of the loop body, after its click handler is wired.
                        View child = layout_inflater.Inflate(Resource.Layout.data_row, null, true);
                        child.SetBackgroundResource(Resource.Drawable.dashboard_row);
                        child.SetPadding(0, 0, 5, 0);

                        ImageView image = child.FindViewById<ImageView>(Resource.Id.image1);
                        TextView newsTitle = child.FindViewById<TextView>(Resource.Id.tv1);
                        TextView newsDate = child.FindViewById<TextView>(Resource.Id.tv3);
                        TextView newsContent = child.FindViewById<TextView>(Resource.Id.tv2);

                        newsTitle.Text = news.Title;
                        newsTitle.SetMaxLines(1);
                        newsTitle.SetMaxEms(15);
                        newsTitle.Ellipsize = TextUtils.TruncateAt.End;

                        // Warning entries keep the icon and shift title and teaser 15 px right of
                        // it. Other entries hide the icon and pad the whole row instead: 15 left,
                        // 7 top and bottom, 5 right.
                        if (news.Importance == NewsImportance.Warning)
                        {
                            image.SetImageResource(Resource.Drawable.warning);
                            newsTitle.SetPadding(15, 0, 0, 0);
                            newsContent.SetPadding(15, 0, 0, 0);
                        }
                        else
                        {
                            image.Visibility = ViewStates.Gone;
                            child.SetPadding(15, 7, 5, 7);
                        }

                        newsContent.Text = news.Teaser;
                        newsContent.SetMaxLines(1);
                        newsContent.SetMaxEms(12);
                        newsContent.Ellipsize = TextUtils.TruncateAt.End;

                        newsDate.Text = news.Created.ToShortDateString();
                        newsDate.Gravity = GravityFlags.Top;

                        View clickIndicator = child.FindViewById(Resource.Id.clickIndicator);
                        clickIndicator.SetMinimumHeight(MinRowHeight);

                        // The lambda captures this iteration's news and child, so each row opens
                        // its own entry.
                        child.Click += (sender, e) =>
                        {

                            clickIndicator.Visibility = ViewStates.Visible;

                            // Every row is a direct child of newsTable, so this index matches the
                            // entry's place in result.News.
                            var childId = newsTable.IndexOfChild(child);

                            prefs = Application.Context.GetSharedPreferences(Settings.CurrentSettings.AppName, FileCreationMode.Private);
                            prefEdit = prefs.Edit();

                            // Uses the default 0 when nothing is stored. Example: with 1 stored,
                            // tapping row 3 hides row 1's indicator and stores 3.
                            if (prefs.GetInt("child4", 0) != newsTable.IndexOfChild(child))
                            {
                                View oldIndicator = (((ViewGroup)newsTable).GetChildAt(prefs.GetInt("child4", 0)))?.FindViewById<LinearLayout>(Resource.Id.clickIndicator);
                                if (oldIndicator != null)
                                {
                                    oldIndicator.Visibility = ViewStates.Invisible;
                                }
                            }
                            prefEdit.PutInt("child4", childId);
                            prefEdit.Commit();

                            if (twoPane)
                            {
                                var args = new Bundle();
                                args.PutString("newsEntry", Tools.ConvertObjectToJson(news));

                                NewsContentFragment fragment = new NewsContentFragment();
                                fragment.Arguments = args;
                                FragmentManager.BeginTransaction().Replace(Resource.Id.itemDetailContainer, fragment).Commit();
                            }
                            else
                            {
                                var intent = new Intent(this, typeof(NewsContentActivity));
                                intent.PutExtra("newsEntry", Tools.ConvertObjectToJson(news));
                                StartActivity(intent);
                            }
                        };
                        newsTable.AddView(child);
                    }
                }
                else
                {
                    // With no entries, the table is hidden and the noNews string fills the
                    // empty-state view.
                    noNews.Visibility = ViewStates.Visible;
                    newsTable.Visibility = ViewStates.Gone;
                    noNews.Text = Resources.GetString(Resource.String.noNews);
                }

                newsProgress.Visibility = ViewStates.Gone;
            }
            catch(System.Net.WebException e)
            {
                HandleWebException(e, this, "Es konnten keine Nachrichten geladen werden");
            }

        }
    }

    /// <summary>
    /// Shows one news entry full screen and expects the "newsEntry" extra that NewsActivity sets.
    /// </summary>
    [Activity(Label = "NewsContentActivity", Theme = "@style/AppTheme")]
    public class NewsContentActivity : MenueActivity
    {
        private NewsEntry newsEntry;

        private TextView newsTitle;
        private TextView newsDate;
        private TextView newsCreater;
        private TextView newsContent;
        private ProgressBar newsContentProgress;

        private ILogger Logger = LoggingFactory.GetLogger(typeof(NewsContentActivity));

        private void init()
        {
            newsTitle = FindViewById<TextView>(Resource.Id.newsTitle);
            newsDate = FindViewById<TextView>(Resource.Id.newsDate);
            newsCreater = FindViewById<TextView>(Resource.Id.newsCreater);
            newsContent = FindViewById<TextView>(Resource.Id.newsContent);
            newsContentProgress = FindViewById<ProgressBar>(Resource.Id.newsContentProgress);
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetActionBarButton(Resource.Layout.NewsContent);

            init();
            newsContentProgress.Visibility = ViewStates.Visible;

            // The JSON comes from Tools.ConvertObjectToJson in NewsActivity, so both sides share
            // the NewsEntry shape; CreatedBy has to be present for the creator line below.
            newsEntry = (NewsEntry)Tools.ConvertJsonToObject<NewsEntry>(Intent.GetStringExtra("newsEntry"));

            // The activity title is replaced with the entry's own title instead of the fixed
            // label.
            Title = newsEntry.Title;
            newsTitle.Text = newsEntry.Title;
            newsDate.Text = newsEntry.Created.ToShortDateString();
            newsDate.Gravity = GravityFlags.Right;
            newsCreater.Text = newsEntry.CreatedBy.Fullname;
            newsContent.Text = newsEntry.Content;
            newsContent.CanScrollVertically(1);
            newsContent.VerticalScrollBarEnabled = true;

            // The progress bar is shown and hidden within this synchronous method, since the entry
            // arrives complete in the intent.
            newsContentProgress.Visibility = ViewStates.Gone;
            Logger.Debug("Title " + newsEntry.Title);
        }

    }
}
