/*
 * Hosts the app's entry screen: a swipeable intro carousel whose later pages hold the login form
 * and an account-request form, plus an optional fingerprint login. InitializeFirst (run from
 * OnCreate once the layout is set) looks up every view, fills the data-privacy texts from the
 * current settings, creates the shared web client on App and wires all click and swipe handlers.
 * OnStart then restores the saved user name, clears the password, removes temporary PDF files and
 * decides which page and fingerprint state to show. The fingerprint dialog reports back through
 * AuthenticationSuccessful and ShowError, and a successful scan fills the form and fires the same
 * login click handler a manual login uses. Shared preferences carry the last user name and the
 * fingerprint flags between runs.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Diagnostics;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;

using System.Timers;
using Telvenor.Core.Logging;
using fenlaNex.Core;
using fenlaNex.Core.Api.Base;
using fenlaNex.Core.Api.TransferProvider;
using fenlaNex.Core.Api.V2.Common;
using fenlaNex.Core.Api.V2.Request;
using fenlaNex.Core.Api.V2.Response;
using fenlaNex.Core.Rest;
using fenlaNex.Mobile;
using fenlaNex.Mobile.Api;
using Android.Hardware.Fingerprints;
using labGate_mobile.Android.Resources.Logging;
using Android.Views;
using Android.Views.InputMethods;
using Android.Graphics;

namespace labGate_mobile.Android
{
    /// <summary>
    /// The portrait orientation here is the manifest default; OnCreate replaces it at runtime from
    /// the portrait_only resource boolean.
    /// </summary>
    [Activity(Label = "", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainActivity : BaseActivity
    {
        /// <summary>
        /// Obtained at construction, before OnCreate runs LoggingFactory.Init with the Android
        /// wrapper.
        /// </summary>
        private readonly ILogger Logger = LoggingFactory.GetLogger(typeof(MainActivity));

        /// <summary>
        /// Created on each fingerprint button press and then read by AuthenticationSuccessful,
        /// ShowError, FingerprintSucceededAction and ResetErrorTextRunnable, so those helpers
        /// expect a press to have happened first.
        /// </summary>
        private FingerprintManagerApiDialogFragment _dialogFrag;
        private FingerprintManager _fingerprintManager;
        private Button bu_accreq;
        private Button bu_config_change;
        private Button bu_Login;
        private Button bu_ScrollLogin;
        private Button bu_ScrollReqAcc;
        private Button buForgotPassword;
        private CheckBox cb_DataPrivacy;
        private EditText et_default_user;
        private EditText et_firstname;
        private EditText et_lastname;
        private EditText et_mail;
        private EditText et_medicalOffice;
        private EditText et_password;
        private EditText et_phone;
        private EditText et_user;
        private EditText et_webservice_url;
        private ImageView fpIcon;
        private TextView fpStatus;
        private InputMethodManager input_manager;
        private ViewFlipper intro_flipper;
        /// <summary>
        /// One editor is kept for the activity's lifetime and every write through it is followed by
        /// Commit, which writes synchronously.
        /// </summary>
        private ISharedPreferencesEditor prefEdit;
        /// <summary>
        /// Preferences file named after the app; keys written or read here are "default_user",
        /// "touchActivated" and "hasFingerPrint".
        /// </summary>
        private ISharedPreferences prefs;
        private ImageButton touchIdButton;
        private TextView tv_DataPrivacyLink;
        private TextView tv_labGateDataPrivacy;
        private TextView tv_login_header;

        /// <summary>
        /// Tag under which the fingerprint dialog fragment is added to the fragment manager.
        /// </summary>
        private static readonly string DIALOG_FRAGMENT_TAG = "fingerprint_auth_fragment";
        /// <summary>
        /// Delay before the dialog closes after a successful scan, so the success icon and text
        /// stay visible for 1.3 seconds.
        /// </summary>
        private static readonly long SUCCESS_TIMEOUT_MILLIS = 1300L;
        private static readonly long ERROR_TIMEOUT_MILLIS = 1600L;

        /// <summary>
        /// Start of the current week for the thread's culture, as computed by the StartOfWeek
        /// extension with that culture's first day of the week.
        /// </summary>
        public DateTime GetWeekStart()
        {
            return DateTime.Now.StartOfWeek(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.FirstDayOfWeek);
        }

        /// <summary>
        /// The same week start moved forward seven days, so the range handed to the dashboard spans
        /// one full week from start to start.
        /// </summary>
        public DateTime GetWeekEnd()
        {
            return DateTime.Now.StartOfWeek(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.FirstDayOfWeek).AddDays(7);
        }

        /// <summary>
        /// Must run after SetContentView, because every FindViewById here depends on the Main
        /// layout being inflated; it also creates the App-wide web client, API extension and font
        /// manager used by later screens.
        /// </summary>
        private void InitializeFirst()
        {
            intro_flipper = FindViewById<ViewFlipper>(Resource.Id.viewFlipperIntro);
            bu_ScrollLogin = FindViewById<Button>(Resource.Id.bu_scroll_login);
            bu_ScrollReqAcc = FindViewById<Button>(Resource.Id.bu_scroll_request);
            bu_Login = FindViewById<Button>(Resource.Id.bu_login);
            bu_config_change = FindViewById<Button>(Resource.Id.bu_config_change);
            bu_accreq = FindViewById<Button>(Resource.Id.bu_accreq);
            buForgotPassword = FindViewById<Button>(Resource.Id.buForgotPassword);

            et_user = FindViewById<EditText>(Resource.Id.et_user);
            et_password = FindViewById<EditText>(Resource.Id.et_password);
            et_webservice_url = FindViewById<EditText>(Resource.Id.et_webservice_url);
            et_default_user = FindViewById<EditText>(Resource.Id.et_default_user);

            et_firstname = FindViewById<EditText>(Resource.Id.et_surname);
            et_lastname = FindViewById<EditText>(Resource.Id.et_name);
            et_medicalOffice = FindViewById<EditText>(Resource.Id.et_medicalOffice);
            et_phone = FindViewById<EditText>(Resource.Id.et_phone);
            et_mail = FindViewById<EditText>(Resource.Id.et_mail);
            cb_DataPrivacy = FindViewById<CheckBox>(Resource.Id.cb_DataPrivacy);
            tv_labGateDataPrivacy = FindViewById<TextView>(Resource.Id.tv_fenlaNexDataPrivacy);
            tv_DataPrivacyLink = FindViewById<TextView>(Resource.Id.tv_DataPrivacyLink);
            // The layout texts contain placeholders that are replaced below only when both the
            // company name and the security policy link are configured.
            string cb_DataPrivacy_text = cb_DataPrivacy.Text;
            string tv_labGateDataPrivacy_text = tv_labGateDataPrivacy.Text;
            string tv_DataPrivacyLink_text = tv_DataPrivacyLink.Text;
            // If just one of the two settings is set, neither this replacement nor the hiding
            // further down applies, and the layout text is shown unchanged.
            if ((((IMobileSettings)Settings.CurrentSettings).CompanyName != null) &&
                (((IMobileSettings)Settings.CurrentSettings).SecurityPolicyLink != null))
            {
                cb_DataPrivacy_text = cb_DataPrivacy_text.Replace("#companyPlaceholder#", ((IMobileSettings)Settings.CurrentSettings).CompanyName);
                tv_labGateDataPrivacy_text = tv_labGateDataPrivacy_text.Replace("#websitePlaceholder#", Settings.CurrentSettings.WebserviceUrl);
                tv_DataPrivacyLink_text = tv_DataPrivacyLink_text.Replace("#webservicePlaceholder#",
                    ((IMobileSettings)Settings.CurrentSettings).SecurityPolicyLink);
            }
            cb_DataPrivacy.Text = cb_DataPrivacy_text;
            tv_labGateDataPrivacy.Text = tv_labGateDataPrivacy_text;
            tv_DataPrivacyLink.Text = tv_DataPrivacyLink_text;
            // Opens the security policy link in whatever app handles a view intent for that URI.
            tv_DataPrivacyLink.Click += (sender, e) =>
            {
                try
                {
                    global::Android.Net.Uri uri = global::Android.Net.Uri.Parse(((IMobileSettings)Settings.CurrentSettings).SecurityPolicyLink);
                    Intent intent = new Intent(Intent.ActionView);
                    intent.SetData(uri);
                    StartActivity(intent);
                }
                catch (System.Exception exp)
                {
                    // StartActivity throws when no installed app can handle the view intent, which
                    // ends up here.
                    Toast.MakeText(this, "No application can handle this request. Please install a webbrowser", ToastLength.Long).Show();
                }
            };
            // Hide CheckBox and the links, if they are not in use
            if ((((IMobileSettings)Settings.CurrentSettings).CompanyName == null) && (((IMobileSettings)Settings.CurrentSettings).SecurityPolicyLink == null))
            {
                // Hidden only when both settings are null; the account-request check on the
                // checkbox skips it while it is not visible.
                cb_DataPrivacy.Visibility = ViewStates.Gone;
                tv_labGateDataPrivacy.Visibility = ViewStates.Gone;
                tv_DataPrivacyLink.Visibility = ViewStates.Gone;
            }

            tv_login_header = FindViewById<TextView>(Resource.Id.tv_login_header);
            // Header reads as the localized "login to" string followed by the app name.
            tv_login_header.Text = $"{Resources.GetString(Resource.String.login_to)} {Settings.CurrentSettings.AppName}";
            touchIdButton = FindViewById<ImageButton>(Resource.Id.touchIdButton);
            touchIdButton.SetColorFilter(Color.White);

            // Used by hideKeyboard after a swipe changes page.
            input_manager = (InputMethodManager)GetSystemService(InputMethodService);

            // Private mode keeps the preferences readable by this app only.
            prefs = Application.Context.GetSharedPreferences(Settings.CurrentSettings.AppName, FileCreationMode.Private);
            prefEdit = prefs.Edit();

            // new Uri throws if the configured webservice URL is not a valid absolute URI, so a
            // bad setting fails here during startup.
            App.WebCore = new RestCoreFramework(new Uri(Settings.CurrentSettings.WebserviceUrl));

            App.MobileApiExtendsion = new MobileApiExtendsion(App.WebCore);

            App.FontManager = new FontManagerAndroid(this.BaseContext);

            // The handlers attached here are empty lambdas.
            RestWebserviceTransferProvider tp = new RestWebserviceTransferProvider(Settings.CurrentSettings.WebserviceUrl);
            tp.StartNetworkActivity += (_, __) => { };
            tp.EndNetworkActivitiy += (_, __) => { };

            // Default animation pair for moving forward through the pages.
            intro_flipper.SetInAnimation(this, Resource.Animation.slide_in_right);
            intro_flipper.SetOutAnimation(this, Resource.Animation.slide_out_left);
            // Jumps straight to the login page at index 3, choosing the animation by direction:
            // from an earlier page it slides in from the right, from a later one from the left; on
            // page 3 nothing happens.
            bu_ScrollLogin.Click += (b, e) =>
            {
                if (intro_flipper.DisplayedChild < 3)
                {
                    intro_flipper.SetInAnimation(this, Resource.Animation.slide_in_right);
                    intro_flipper.SetOutAnimation(this, Resource.Animation.slide_out_left);
                    intro_flipper.DisplayedChild = 3;
                }
                else if (intro_flipper.DisplayedChild > 3)
                {
                    intro_flipper.SetInAnimation(this, Resource.Animation.slide_in_left);
                    intro_flipper.SetOutAnimation(this, Resource.Animation.slide_out_right);
                    intro_flipper.DisplayedChild = 3;
                }
            };
            // Same jump logic as the login shortcut, targeting the account-request page at index
            // 4.
            bu_ScrollReqAcc.Click += (b, e) =>
            {
                if (intro_flipper.DisplayedChild < 4)
                {
                    intro_flipper.SetInAnimation(this, Resource.Animation.slide_in_right);
                    intro_flipper.SetOutAnimation(this, Resource.Animation.slide_out_left);
                    intro_flipper.DisplayedChild = 4;
                }
                else if (intro_flipper.DisplayedChild > 4)
                {
                    intro_flipper.SetInAnimation(this, Resource.Animation.slide_in_left);
                    intro_flipper.SetOutAnimation(this, Resource.Animation.slide_out_right);
                    intro_flipper.DisplayedChild = 4;
                }
            };

            intro_flipper.SetOnTouchListener(new MyOnTouchListener());
     
            // Captured by the lambda below so the touch-down X position survives until the
            // matching touch-up event.
            float x1 = 0, x2 = 0;
            intro_flipper.Touch += (sender, e) =>
            {
                switch (e.Event.Action)
                {

                    // Remember where the finger went down; the swipe is judged only on release.
                    case MotionEventActions.Down:
                        x1 = e.Event.GetX();
                        break;
                    case MotionEventActions.Up:
                        x2 = e.Event.GetX();
                        // A horizontal move of more than 150 pixels counts as a swipe; for example
                        // down at 400 and up at 200 gives 200, and since x2 is smaller it is a
                        // left swipe that shows the next page.
                        if (Math.Abs(x2 - x1) > 150)
                        {
                            // Moving right goes back a page with the reverse animation; either way
                            // the keyboard is closed because the focused field may now be off
                            // screen.
                            if (x2 > x1)
                            {
                                // Swipe right
                                intro_flipper.SetInAnimation(this, Resource.Animation.slide_in_left);
                                intro_flipper.SetOutAnimation(this, Resource.Animation.slide_out_right);
                                intro_flipper.ShowPrevious();
                                hideKeyboard();
                            }
                            else
                            {
                                // Swipe left
                                intro_flipper.SetInAnimation(this, Resource.Animation.slide_in_right);
                                intro_flipper.SetOutAnimation(this, Resource.Animation.slide_out_left);
                                intro_flipper.ShowNext();
                                hideKeyboard();
                            }
                        }
                        break;
                }
            };

            // Login button
            bu_Login.Click += async (b, e) =>
            {
                // Inputs and the button are locked while the request runs so the login cannot be
                // sent twice; each outcome below re-enables what it needs.
                et_user.Enabled = false;
                et_password.Enabled = false;
                bu_Login.Text = Resources.GetString(Resource.String.wait);
                bu_Login.Enabled = false;

                // The Solnetra hardware id is sent as the device id, so the server can tie the
                // login to this device's push registration.
                string deviceId = Solnetra.PushNotificationsManager.Instance.Hwid;

                try
                {
                    // Sends user name, password, device id, platform, OS release, and manufacturer
                    // plus model as the device name; the remaining arguments are fixed values.
                    LoginResponse loginResponse = await App.WebCore.Authentication.LoginAsync(
                        et_user.Text,
                        et_password.Text,
                        deviceId,
                        "android",
                        Build.VERSION.Release,
                        $"{Build.Manufacturer} {Build.Model}",
                        "",
                        $"Manufacturer: {Build.Manufacturer}",
                        LayoutEngine.None,
                        null);

                    // The user name is remembered on every successful response, even when the
                    // password has expired or a second factor is still required, so OnStart can
                    // prefill it.
                    prefEdit.PutString("default_user", et_user.Text);
                    prefEdit.Commit();

                    et_user.Enabled = true;
                    et_password.Enabled = true;
                    // An expired password turns off fingerprint login and removes stored
                    // credentials before asking whether to change the password now.
                    if (loginResponse.PasswordExpired)
                    {
                        prefEdit.PutBoolean("touchActivated", false);
                        prefEdit.Commit();

                        DeleteCredentials();

                        // The login button stays disabled until one of the two dialog buttons is
                        // pressed, since both handlers are what restore it.
                        global::Android.App.AlertDialog.Builder builder = new global::Android.App.AlertDialog.Builder(this, Resource.Style.Theme_Holo_Dialog_Alert);
                        builder.SetTitle(Resources.GetString(Resource.String.Attention));
                        builder.SetMessage(Resources.GetString(Resource.String.expiredPassword));
                        // OK opens the password-change screen with the current user name as the
                        // "username" extra.
                        builder.SetPositiveButton("OK", (sender, args) =>
                        {
                            var activity2 = new Intent(this, typeof(ChangePasswordActivity));
                            activity2.PutExtra("username", et_user.Text);
                            et_user.Enabled = true;
                            et_password.Enabled = true;
                            bu_Login.Text = Resources.GetString(Resource.String.login);
                            bu_Login.Enabled = true;
                            StartActivity(activity2);
                        });
                        builder.SetNegativeButton(Resources.GetString(Resource.String.Cancel), (sender, args) =>
                        {
                            et_user.Enabled = true;
                            et_password.Enabled = true;
                            bu_Login.Text = Resources.GetString(Resource.String.login);
                            bu_Login.Enabled = true;
                        });

                        // The dialog is shown through RunOnUiThread, which posts the show to the
                        // UI thread.
                        this.RunOnUiThread(() =>
                        {
                            builder.Show();
                        });
                    }
                    else if (loginResponse.RequiresSecondFactor)
                    {
                        // The button is re-enabled here because the user may return to this screen
                        // after the second-factor step.
                        bu_Login.Text = Resources.GetString(Resource.String.login);
                        bu_Login.Enabled = true;
                        // When the second factor has not been set up yet, the user is only told to
                        // finish it on the website and stays on this screen.
                        if (loginResponse.TwoFactorRegistrationIncomplete)
                        {
                            Toast.MakeText(this, Resources.GetString(Resource.String.PleaseConfigureTwoFactorOnWebsite), ToastLength.Long).Show();
                        }
                        else
                        {
                            var activity = new Intent(this, typeof(Resources.Screens.TwoFactorActivity));
                            StartActivity(activity);
                        }
                    }
                    else
                    {
                        if (!loginResponse.PasswordExpired)
                        {
                            // Opens the dashboard showing non-archived results for the current
                            // week; the week bounds travel as DateTime strings in the current
                            // culture's format.
                            var activity = new Intent(this, typeof(NewDashboardActivity));
                            activity.PutExtra("StartOfWeek", GetWeekStart().ToString());
                            activity.PutExtra("EndOfWeek", GetWeekEnd().ToString());
                            activity.PutExtra("SearchType", ResultSearchType.NotArchived.ToString());
                            activity.PutExtra("title", this.Resources.GetString(Resource.String.men_entry_orders_week));
                            // NewTask together with ClearTask starts the dashboard in a fresh
                            // task, removing this login screen from the back stack.
                            activity.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
                            StartActivity(activity);
                        }
                    }
                }
                catch (WebException exp)
                {
                    // Turns the HTTP error into the API's error object; the later comparisons read
                    // its ErrorCode.
                    var error = GetApiExceptionFromWebException(exp);
                    Logger.Debug("Error Code " + error?.ErrorCode.ToString());

                    try
                    {
                        // The server can also report an expired password as an error; this branch
                        // repeats the handling of the PasswordExpired response flag above.
                        if (error.ErrorCode == ApiErrorCode.Authentication_PasswordExpired)
                        {
                            prefEdit.PutBoolean("touchActivated", false);
                            prefEdit.Commit();

                            DeleteCredentials();

                            global::Android.App.AlertDialog.Builder builder = new global::Android.App.AlertDialog.Builder(this, Resource.Style.Theme_Holo_Dialog_Alert);
                            Logger.Debug("User: " + et_user.Text);

                            builder.SetTitle(Resources.GetString(Resource.String.Attention));
                            builder.SetMessage(Resources.GetString(Resource.String.expiredPassword));
                            builder.SetPositiveButton("OK", (sender, args) =>
                            {
                                var activity2 = new Intent(this, typeof(ChangePasswordActivity));
                                activity2.PutExtra("username", et_user.Text);
                                et_user.Enabled = true;
                                et_password.Enabled = true;
                                bu_Login.Text = Resources.GetString(Resource.String.login);
                                bu_Login.Enabled = true;
                                StartActivity(activity2);
                            });
                            builder.SetNegativeButton(Resources.GetString(Resource.String.Cancel), (sender, args) =>
                            {
                                et_user.Enabled = true;
                                et_password.Enabled = true;
                                bu_Login.Text = Resources.GetString(Resource.String.login);
                                bu_Login.Enabled = true;
                            });

                            this.RunOnUiThread(() =>
                            {
                                builder.Show();
                            });
                        }
                        else if (error.ErrorCode == ApiErrorCode.Authentication_InvalidPassword)
                        {
                            // A wrong password clears only the password field, keeping the user
                            // name for another attempt.
                            Toast.MakeText(this, Resources.GetString(Resource.String.invalid_credentials), ToastLength.Long).Show();
                            et_user.Enabled = true;
                            et_password.Enabled = true;
                            et_password.Text = "";
                            Logger.Debug("Dedubg " + Resource.String.login.ToString());
                            bu_Login.Text = Resources.GetString(Resource.String.login);
                            bu_Login.Enabled = true;
                        }
                        else if (error == null)
                        {
                            Logger.Debug("Api Error is null");
                        }
                        else
                        {
                            // Any other API error code shows the generic login failure and clears
                            // the password.
                            Toast.MakeText(this, Resources.GetString(Resource.String.login_fail), ToastLength.Long).Show();
                            et_user.Enabled = true;
                            et_password.Enabled = true;
                            et_password.Text = "";
                            Logger.Debug("Dedubg " + Resource.String.login.ToString());
                            bu_Login.Text = Resources.GetString(Resource.String.login);
                            bu_Login.Enabled = true;
                        }
                    }
                    catch (NullReferenceException)
                    {
                        // Reached when the error object is null, so the first ErrorCode comparison
                        // throws; this is reported as a webservice error.
                        Toast.MakeText(this, Resources.GetString(Resource.String.webserviceError), ToastLength.Short).Show();
                        et_user.Enabled = true;
                        et_password.Enabled = true;
                        et_password.Text = "";
                        Logger.Debug("Dedubg " + Resource.String.login.ToString());
                        bu_Login.Text = Resources.GetString(Resource.String.login);
                        bu_Login.Enabled = true;
                    }
                }
                catch (Exception exp)
                {
                    // Non-HTTP failures such as connection or parsing problems end here; unlike
                    // the API-error branches the password field is kept.
                    Logger.Debug("Login failed: " + exp.Message);
                    Toast.MakeText(this, Resources.GetString(Resource.String.webserviceError), ToastLength.Short).Show();
                    et_user.Enabled = true;
                    et_password.Enabled = true;
                    bu_Login.Text = Resources.GetString(Resource.String.login);
                    bu_Login.Enabled = true;
                }
            };

            // Account request button
            bu_accreq.Click += async (b, e) =>
            {
                // Checks run in order and only the first missing or invalid field is reported.
                if (et_firstname.Text == "")
                {
                    Toast.MakeText(this, Resources.GetString(Resource.String.accreq_hint_surname), ToastLength.Short).Show();
                }
                else if (et_lastname.Text == "")
                {
                    Toast.MakeText(this, Resources.GetString(Resource.String.accreq_hint_name), ToastLength.Short).Show();
                }
                else if (et_phone.Text == "")
                {
                    Toast.MakeText(this, Resources.GetString(Resource.String.accreq_hint_phone), ToastLength.Short).Show();
                }
                else if (et_mail.Text == "")
                {
                    Toast.MakeText(this, Resources.GetString(Resource.String.accreq_hint_mail), ToastLength.Short).Show();
                }
                else if (et_mail.Text.IndexOf('@') == -1)
                {
                    // The e-mail check requires only that an '@' appears somewhere in the text.
                    Toast.MakeText(this, Resources.GetString(Resource.String.accreq_hint_mail2), ToastLength.Short).Show();
                }
                else if ((cb_DataPrivacy.Checked == false) && (cb_DataPrivacy.Visibility == ViewStates.Visible))
                {
                    // Consent is required only while the checkbox is visible, which depends on the
                    // privacy settings handled above.
                    Toast.MakeText(this, Resources.GetString(Resource.String.accreq_hint_DataPrivacy), ToastLength.Short).Show();
                }
                else
                {
                    // The button is locked during the request so it cannot be submitted twice.
                    bu_accreq.Text = Resources.GetString(Resource.String.wait);
                    bu_accreq.Enabled = false;
                    try
                    {
                        // Sends the entered values, a fixed true flag and the current culture name
                        // such as "de-DE".
                        await App.WebCore.Authentication.RegisterAsync(
                            et_firstname.Text,
                            et_lastname.Text,
                            et_medicalOffice.Text,
                            et_phone.Text,
                            et_mail.Text,
                            true,
                            CultureInfo.CurrentCulture.Name);

                        // On success the form is cleared so the same request is not sent again; no
                        // confirmation message is shown.
                        et_firstname.Text = "";
                        et_lastname.Text = "";
                        et_medicalOffice.Text = "";
                        et_phone.Text = "";
                        et_mail.Text = "";

                        bu_accreq.Text = Resources.GetString(Resource.String.bu_accreq);
                        bu_accreq.Enabled = true;
                    }
                    catch (WebException)
                    {
                        // Only a WebException is handled here; the entered values are kept so the
                        // user can send again.
                        Toast.MakeText(this, Resources.GetString(Resource.String.accreq_fail), ToastLength.Short).Show();
                        bu_accreq.Text = Resources.GetString(Resource.String.bu_accreq);
                        bu_accreq.Enabled = true;
                    }
                }
            };

			// Reset password
            buForgotPassword.Click += (_, __) => StartActivity(typeof(ResetPasswordActivity));

            // Set Button visible and see if login settings will be changeable
            bu_config_change.Visibility = ViewStates.Gone;

            #region Fingerprint login

            // The service lookup can return null on devices without the fingerprint service, which
            // is treated the same as missing hardware.
            FingerprintManager fingerprintManager = GetSystemService(FingerprintService) as FingerprintManager;
            if (fingerprintManager == null || !(fingerprintManager.IsHardwareDetected))
            {
                touchIdButton.Enabled = false;
                touchIdButton.Visibility = ViewStates.Gone;
                prefEdit.PutBoolean("hasFingerPrint", false);
                prefEdit.Commit();
                Toast.MakeText(this, Resource.String.fingerprint_not_found, ToastLength.Short).Show();
            }
            else
            {
                prefEdit.PutBoolean("hasFingerPrint", true);
                prefEdit.Commit();
            }

            // check for USE_FINGERPRint permission
            if(this.ApplicationContext.CheckCallingOrSelfPermission(global::Android.Manifest.Permission.UseFingerprint) == global::Android.Content.PM.Permission.Granted)
            {
                // Permission granted means the button is enabled here, but OnStart runs after this
                // and disables it again unless "touchActivated" is set.
                touchIdButton.Enabled = true;
            }
            else
            {
                touchIdButton.Enabled = false;
                // The permission toast is shown only when there is hardware to use it, so devices
                // without a sensor just get the earlier not-found toast.
                if(fingerprintManager != null && fingerprintManager.IsHardwareDetected)
                {
                    Toast.MakeText(this, Resource.String.fingerprint_permission_denied, ToastLength.Short).Show();
                }
            }

            // The handler captures the local fingerprintManager for the enrollment check and
            // fetches the service again for the dialog.
            touchIdButton.Click += (object sender, EventArgs e) =>
            {
                // Without enrolled fingerprints the dialog is not opened; the permission-denied
                // string is what gets shown.
                if (fingerprintManager != null && !fingerprintManager.HasEnrolledFingerprints)
                {
                    Toast.MakeText(this, Resource.String.fingerprint_permission_denied, ToastLength.Short).Show();
                    return;
                }

                // Gray marks the button as pressed; white is restored right after Show, which only
                // queues the fragment transaction, so the gray lasts briefly.
                touchIdButton.SetColorFilter(Color.Gray);
                _fingerprintManager = (FingerprintManager)GetSystemService(FingerprintService);

                // The new fragment is stored in _dialogFrag so the success and error helpers below
                // can reach its view.
                _dialogFrag = FingerprintManagerApiDialogFragment.NewInstance(_fingerprintManager);
                _dialogFrag.Init(true);
                //open a DialogFragment using the fragment manager
                _dialogFrag.Show(FragmentManager, DIALOG_FRAGMENT_TAG);
                touchIdButton.SetColorFilter(Color.White);
            };

            #endregion
        }

        /// <summary>
        /// Runs once per activity instance: logging is set up first so later code logs through the
        /// Android wrapper, then the window and layout, then InitializeFirst.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Logging is tagged with the app name; console output is turned on only in debug
            // development mode.
            AndroidLoggingWrapper logger = new AndroidLoggingWrapper(Settings.CurrentSettings.AppName);
            LoggingFactory.Init(logger);

            if(Settings.CurrentSettings.DevelopmentMode == DevelopmentMode.Debug)
            {
                logger.LogToConsole = true;
            }
            Console.WriteLine("ConsoleLoggin: "+logger.LogToConsole.ToString());

            // Android requires RequestWindowFeature to be called before SetContentView, so this
            // order must be kept.
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            RequestWindowFeature(WindowFeatures.NoTitle);
            
            SetContentView(Resource.Layout.Main);

            // The resource boolean can differ per device configuration, choosing between fixed
            // portrait and sensor-driven landscape.
            if (Resources.GetBoolean(Resource.Boolean.portrait_only))
            {
                RequestedOrientation = ScreenOrientation.Portrait;
            }
            else
            {
                // landscape
                RequestedOrientation = ScreenOrientation.SensorLandscape;
            }
            
            // Needs the inflated layout and the logging set up above.
            InitializeFirst();
        }

        /// <summary>
        /// Hides the soft keyboard using each input field's window token, so it closes whichever
        /// field had focus.
        /// </summary>
        private void hideKeyboard()
        {
            input_manager.HideSoftInputFromWindow(et_user.WindowToken, 0);
            input_manager.HideSoftInputFromWindow(et_password.WindowToken, 0);
            input_manager.HideSoftInputFromWindow(et_webservice_url.WindowToken, 0);
            input_manager.HideSoftInputFromWindow(et_default_user.WindowToken, 0);

            input_manager.HideSoftInputFromWindow(et_firstname.WindowToken, 0);
            input_manager.HideSoftInputFromWindow(et_lastname.WindowToken, 0);
            input_manager.HideSoftInputFromWindow(et_phone.WindowToken, 0);
            input_manager.HideSoftInputFromWindow(et_mail.WindowToken, 0);
        }

        /// <summary>
        /// Deletes the PDF files whose paths are listed one per line in the App.pdfBefundTxt file,
        /// then resets that list file to empty.
        /// </summary>
        public void deleteTempFiles()
        {
            // Paths read from the file are appended to App.listPdfFiles, so entries already in
            // that list are deleted along with them.
            if (File.Exists(App.pdfBefundTxt))
            {
                Logger.Debug("filelist: " + App.pdfBefundTxt + " found");
                using (TextReader tr = File.OpenText(App.pdfBefundTxt))
                {
                    String line = tr.ReadLine();
                    while (line != null)
                    {
                        App.listPdfFiles.Add(line);
                        line = tr.ReadLine();
                    }
                    tr.Close();
                }
            }
            else
            {
                Logger.Debug("filelist: " + App.pdfBefundTxt + " not found");
            }

            // Each path is wrapped in a Java file object; an exception during deletion is caught
            // and logged so the remaining files are still processed.
            foreach (var pdf in App.listPdfFiles)
            {
                Java.IO.File myFile = new Java.IO.File(pdf);
                try
                {
                    myFile.Delete();
                    Logger.Debug("file: " + pdf + " deleted");
                }
                catch
                {
                    Logger.Debug("file: " + pdf + " already deleted");
                }
            }
            App.listPdfFiles.Clear();
            // The list file is deleted and recreated empty, so it exists but lists nothing until
            // new PDFs are recorded.
            if (File.Exists(App.pdfBefundTxt))
            {
                File.Delete(App.pdfBefundTxt);
                using (FileStream fs = System.IO.File.Create(App.pdfBefundTxt))
                {
                }
            }
        }

        /// <summary>
        /// Runs each time the screen becomes visible, including after returning from other screens,
        /// so the form is reset every time.
        /// </summary>
        protected override void OnStart()
        {
            Logger.Debug("OnStart");
            base.OnStart();

            // Default-Werte eintragen
            deleteTempFiles();
            // Restores the last successfully used user name, or an empty field when none has been
            // saved.
            et_user.Text = prefs.GetString("default_user", "");
            et_password.Text = "";
            bu_Login.Text = this.Resources.GetString(Resource.String.login);
            bu_Login.Enabled = true;
            // Fingerprint login stays disabled until "touchActivated" is set; an expired password
            // sets it back to false above.
            if (prefs.GetBoolean("touchActivated", false) == false)
            {
                touchIdButton.Enabled = false;
            }
            // Returning users skip the intro pages and land directly on the login page at index 3.
            if (string.IsNullOrEmpty(prefs.GetString("default_user", null)) == false)
            {
                intro_flipper.DisplayedChild = 3;
            }
        }

        /// <summary>
        /// Logs the data string of an intent delivered to this already running activity before
        /// passing it to the base class.
        /// </summary>
        protected override void OnNewIntent(Intent intent)
        {
            Logger.Debug(intent.DataString);
            base.OnNewIntent(intent);
        }

        #region fingerprint helper

        /// <summary>
        /// Called back after a successful scan; the views are looked up again in the fragment's
        /// current view.
        /// </summary>
        public void AuthenticationSuccessful()
        {
            fpIcon = _dialogFrag.View.FindViewById<ImageView>(Resource.Id.fingerprint_icon);
            fpStatus = fpStatus = _dialogFrag.View.FindViewById<TextView>(Resource.Id.fingerprint_status);

            // Cancels any pending error reset so it cannot overwrite the success state.
            fpStatus.RemoveCallbacks(ResetErrorTextRunnable);
            fpIcon.SetImageResource(Resource.Drawable.ic_fingerprint_success);
            fpStatus.SetTextColor(Color.Rgb(0, 150, 136));
            fpStatus.Text = Resources.GetString(Resource.String.fingerprint_success);
            // After 1300 ms the dialog closes and the login proceeds.
            fpIcon.PostDelayed(FingerprintSucceededAction, SUCCESS_TIMEOUT_MILLIS);


        }

        /// <summary>
        /// Fills the form from Username and Password, turning null into empty text.
        /// </summary>
        private void FingerprintSucceededAction()
        {
            _dialogFrag.Dismiss();
            et_user.Text = string.IsNullOrEmpty(Username) ? "" : Username;
            et_password.Text = string.IsNullOrEmpty(Password) ? "" : Password;
            // The login click runs only when both values are present, going through the same
            // handler as a manual login; otherwise the form is just prefilled.
            if(!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                bu_Login.PerformClick();
        }

        /// <summary>
        /// Shows an error in the fingerprint dialog and schedules the default hint to come back
        /// after 1600 ms.
        /// </summary>
        public void ShowError(string error, String text2 = "")
        {
            fpIcon = _dialogFrag.View.FindViewById<ImageView>(Resource.Id.fingerprint_icon);
            fpIcon.SetImageResource(Resource.Drawable.ic_fingerprint_error);
            fpStatus = _dialogFrag.View.FindViewById<TextView>(Resource.Id.fingerprint_status);
            fpStatus.Text = error;
            fpStatus.SetTextColor(Color.OrangeRed);
            // Removing the pending reset first restarts the timer: errors at 0 ms and 1000 ms lead
            // to a single reset at 2600 ms.
            fpStatus.RemoveCallbacks(ResetErrorTextRunnable);
            fpStatus.PostDelayed(ResetErrorTextRunnable, ERROR_TIMEOUT_MILLIS);
        }

        /// <summary>
        /// Restores the dialog's default fingerprint icon and hint text.
        /// </summary>
        public void ResetErrorTextRunnable()
        {
            // The delayed call can fire after the dialog has been dismissed, when its view is
            // null, and then does nothing.
            if (_dialogFrag.View != null)
            {
                fpIcon = _dialogFrag.View.FindViewById<ImageView>(Resource.Id.fingerprint_icon);
                fpIcon.SetImageResource(Resource.Drawable.ic_fp_40px);
                fpStatus = _dialogFrag.View.FindViewById<TextView>(Resource.Id.fingerprint_status);
                fpStatus.Text = Resources.GetString(Resource.String.fingerprint_hint);
                fpStatus.SetTextColor(Color.White);
            }
        }
        #endregion
    }
}
