/*
 * Shows one news entry in a fragment. OnCreate reads the entry as a JSON string from the
 * "newsEntry" argument, converts it with Tools.ConvertJsonToObject and sets the activity title to
 * the entry's title. OnCreateView then inflates the NewsContent layout and fills the title, date,
 * author and content views from that same stored entry. OnCreateView therefore relies on OnCreate
 * having run first, which the Android fragment lifecycle provides.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using fenlaNex.Core;
using fenlaNex.Core.Api.V2.Response.News;

namespace labGate_mobile.Android 
{
    public class NewsContentFragment : Fragment 
    {
        private View rootView;
        private Activity activity;

        private NewsEntry newsEntry = null;
        
        private TextView newsTitle;
        private TextView newsDate;
        private TextView newsCreater;
        private TextView newsContent;
        private ProgressBar newsContentProgress;

        public override void OnCreate(Bundle savedInstanceState) 
        {
            base.OnCreate(savedInstanceState);

            activity = this.Activity;
            // The fragment must be created with a "newsEntry" argument holding the serialized
            // entry; if the conversion yields null, the title access on the next line throws.
            newsEntry = Tools.ConvertJsonToObject<NewsEntry>(Arguments.GetString("newsEntry"));

            // set action bar title
            activity.Title = newsEntry.Title;
        }
        
        /// <summary>
        /// show the detail content of the news article item
        /// </summary>
        /// <param name="inflater"></param>
        /// <param name="container"></param>
        /// <param name="savedInstanceState"></param>
        /// <returns></returns>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) 
        {
            rootView = inflater.Inflate(Resource.Layout.NewsContent, container, false);

            newsTitle = rootView.FindViewById<TextView>(Resource.Id.newsTitle);
            newsDate = rootView.FindViewById<TextView>(Resource.Id.newsDate);
            newsCreater = rootView.FindViewById<TextView>(Resource.Id.newsCreater);
            newsContent = rootView.FindViewById<TextView>(Resource.Id.newsContent);
            newsContentProgress = rootView.FindViewById<ProgressBar>(Resource.Id.newsContentProgress);

            newsContentProgress.Visibility = ViewStates.Visible;

            // set data for every item
            newsTitle.Text = (newsEntry.Title);
            // Only the date part of Created is shown, formatted with the short date pattern of the
            // current culture.
            newsDate.Text = (newsEntry.Created.ToShortDateString());
            newsDate.Gravity = GravityFlags.Right;
            // CreatedBy must be set on the entry, or reading Fullname throws.
            newsCreater.Text = (newsEntry.CreatedBy.Fullname);
            newsContent.Text = (newsEntry.Content);

            newsContent.CanScrollVertically(1);
            newsContent.VerticalScrollBarEnabled = true;

            newsContentProgress.Visibility = ViewStates.Gone;
            
            return rootView;
        }
    }
}
