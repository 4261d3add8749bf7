using System;
using System.Net;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Text;
using Android.Widget;

using fenlaNex.Core.Api.V2.Request;
using Telvenor.Core.Logging;

namespace labGate_mobile.Android.Resources.Screens
{
    /// <summary>
    /// Second login step: the code from the user's second factor is checked for the token of the
    /// login before; on success the app goes on as after a login without second factor.
    /// </summary>
    [Activity(Label = "@string/TwoFactorHeader", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TwoFactorActivity : BaseActivity
    {
        private readonly ILogger Logger = LoggingFactory.GetLogger(typeof(TwoFactorActivity));

        private EditText input_twoFactor;
        private Switch switch_trusted;
        private Button btn_login;
        private Button btn_cancel;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.TwoFactorView);

            input_twoFactor = FindViewById<EditText>(Resource.Id.input_twoFactor);
            switch_trusted = FindViewById<Switch>(Resource.Id.switch_trusted);
            btn_login = FindViewById<Button>(Resource.Id.btn_login);
            btn_cancel = FindViewById<Button>(Resource.Id.btn_cancel);

            btn_login.Enabled = false;
            input_twoFactor.TextChanged += (object sender, TextChangedEventArgs e) =>
            {
                btn_login.Enabled = !string.IsNullOrWhiteSpace(input_twoFactor.Text);
            };

            btn_login.Click += async (sender, e) =>
            {
                input_twoFactor.Enabled = false;
                btn_login.Enabled = false;
                btn_login.Text = Resources.GetString(Resource.String.wait);
                try
                {
                    await App.WebCore.Authentication.ValidateSecondFactorAsync(input_twoFactor.Text.Trim(), switch_trusted.Checked);

                    // Same start as MainActivity after a login: the unseen results of this week.
                    DateTime weekStart = DateTime.Now.StartOfWeek(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.FirstDayOfWeek);
                    var activity = new Intent(this, typeof(NewDashboardActivity));
                    activity.PutExtra("StartOfWeek", weekStart.ToString());
                    activity.PutExtra("EndOfWeek", weekStart.AddDays(7).ToString());
                    activity.PutExtra("SearchType", ResultSearchType.NotArchived.ToString());
                    activity.PutExtra("title", Resources.GetString(Resource.String.men_entry_orders_week));
                    activity.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
                    StartActivity(activity);
                }
                catch (WebException exp)
                {
                    Logger.Debug("Second factor failed: " + GetApiExceptionFromWebException(exp)?.ErrorCode.ToString());
                    // A 401 means the login token is gone: HandleWebException returns to the login
                    // screen; any other error asks for the code again.
                    HandleWebException(exp, this, Resources.GetString(Resource.String.WrongTwoFactorCode));
                    input_twoFactor.Text = "";
                    input_twoFactor.Enabled = true;
                    btn_login.Text = Resources.GetString(Resource.String.login);
                }
            };

            btn_cancel.Click += (sender, e) => Finish();
        }
    }
}
