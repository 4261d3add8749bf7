using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using fenlaNex.Core.Api.V2.Response;
using fenlaNex.Core.Api.V2.Response.Laboratory;
using fenlaNex.Core.Rest;
using Telvenor.Core.Logging;

namespace labGate_mobile.Android
{
    /// <summary>
    /// Fragment for displaying messages sent between the user and the laboratory
    /// </summary>
    public class LabMessageHistoryFragment : Fragment
    {
        //Variables
        #region variables
        //Global variables
        Activity activity;
        View rootView;
        int resultId;

        //GUI
        LinearLayout historyTable;
        LayoutInflater layoutInflater;
        #endregion

        #region OnCreate
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            //Get Values from MakeOrder
            resultId = Arguments.GetInt("resultId");

            // Activity is captured once here; the back-stack handler and the error toast use this
            // reference rather than reading Activity again later.
            activity = Activity;

            // A fragment restored in a hidden state is shown again, because the trend view hides
            // itself when it opens another fragment.
            if (IsHidden) activity.FragmentManager.BeginTransaction().Show(this).Commit();

            activity.Title = Resources.GetString(Resource.String.messages);

            //Remove all tabs from the fragment if there's any
            if (activity.ActionBar.TabCount > 0)
            {
                activity.ActionBar.RemoveAllTabs();
            }

            // The title is reset whenever the back stack changes, but only while this fragment is
            // registered under the tag "LabMessageHistoryFragment"; any other tag leaves the title
            // alone.
            activity.FragmentManager.BackStackChanged += (sender, e) =>
            {
                if (this.Tag == "LabMessageHistoryFragment")
                {
                    activity.Title = Resources.GetString(Resource.String.messages);
                }
            };

            // The inflater comes from the activity and is stored, because message rows are
            // inflated after the await, outside OnCreateView.
            layoutInflater = LayoutInflater.From(activity);

            //Render all messages from the api
            renderLabMessages();
        }
        /// <summary>
        /// Creates the view to be shown and attaches it to the container.
        /// </summary>
        /// <param name="inflater">A layout inflater to inflate the layout from the fragment.</param>
        /// <param name="container">The Project drawers.</param>
        /// <param name="savedInstanceState">The saved instances state.</param>
        /// <returns>The newly created view.</returns>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            rootView = inflater.Inflate(Resource.Layout.laboratory_info_message_history, container, false);
            //Get Values from the layout
            historyTable = rootView.FindViewById<LinearLayout>(Resource.Id.historyTable);
            return rootView;
        }
        #endregion

        #region Private Methods

        private readonly ILogger Logger = LoggingFactory.GetLogger(typeof(LabMessageHistoryFragment));
        /// <summary>
        /// Renders all messages. Creates a new view for each message and attaches it to the history tabel.
        /// </summary>
        private async void renderLabMessages()
        {
            // Only WebException is caught. Any other exception escapes this async void method and
            // is not reported to a caller.
            try
            {
                // The await returns only after OnCreate has returned, so OnCreateView has normally
                // already set historyTable by the time rows are added.
                var laboratoryMessages = await App.WebCore.Laboratory.GetMessagesAsync(resultId);
                Logger.Debug("Result ID " + resultId);
                foreach (GetLaboratoryMessageResponse message in laboratoryMessages)
                {
                    // Each message gets its own freshly inflated row. It is appended below the
                    // rows of the previous messages in the order the API returns them.
                    View messageEntry = layoutInflater.Inflate(Resource.Layout.messageDataRow, null, true);
                    messageEntry.SetBackgroundColor(global::Android.Graphics.Color.Rgb(243, 243, 243));

                    // The sender name is hidden here because it is shown as part of the date line
                    // instead.
                    messageEntry.FindViewById<TextView>(Resource.Id.UserName).Visibility = ViewStates.Gone;
                    TextView tvDate = messageEntry.FindViewById<TextView>(Resource.Id.Date);
                    TextView tvMessageText = messageEntry.FindViewById<TextView>(Resource.Id.messageText);

                    // The message text is anchored to the parent's right edge so the text lines up
                    // with the right-aligned date.
                    RelativeLayout.LayoutParams paramsMessageText = (RelativeLayout.LayoutParams)tvMessageText.LayoutParameters;
                    paramsMessageText.AddRule(LayoutRules.AlignParentRight);
                    tvMessageText.LayoutParameters = paramsMessageText;

                    tvDate.Gravity = GravityFlags.Right;
                    tvMessageText.Gravity = GravityFlags.Right;


                    // This line has the form "Name, date time", using the device's short date and
                    // short time formats.
                    tvDate.Text = message.Message.Name + ", " + message.Message.Created.ToShortDateString() + " " + message.Message.Created.ToShortTimeString();
                    // Line breaks are replaced with spaces so each message fits on a single
                    // wrapped text block.
                    tvMessageText.Text = message.Message.Text.Replace("\n", " ");

                    historyTable.AddView(messageEntry);
                }
            }
            catch (System.Net.WebException)
            {
                Toast.MakeText(activity, activity.Resources.GetString(Resource.String.failedHistory), ToastLength.Short).Show();
            }
        }


        #endregion
    }
}
