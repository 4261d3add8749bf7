/*
 * Settings screen for fingerprint login, where the user switches the feature on or off and stores
 * a username and password in the Xamarin.Auth account store under the app's name. OnCreate opens
 * the app's shared preferences and warns when the stored account differs from the "default_user"
 * preference. OnCreateView builds the switch, two text fields and save and cancel buttons, and
 * wires their events. The "touchActivated" preference sets the switch and whether the fields take
 * focus. SaveCredentials logs in against the webservice first and stores the account only when
 * that login succeeds, and switching off deletes the stored account.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Xamarin.Auth;
using System.Linq;
using Android.Text;
using fenlaNex.Core.Rest;
using Android.App;
using Android.Graphics;
using Android.Content;
using Android.Util;
using Android.Content.Res;
using Android.Hardware.Fingerprints;
using System.Net;
using fenlaNex.Core;
using fenlaNex.Core.Api;
using fenlaNex.Core.Api.V2.Common;
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace labGate_mobile.Android
{

    /// <summary>
    /// Special fragment system support for the fingerprint-function
    /// </summary>
    public class TouchIdFragment : Fragment
    {
        View rootView;
        Activity activity;
        LayoutInflater layoutInflater;

        LinearLayout llSettings;

        EditText username;
        EditText password;
        Switch touchButton;
        RelativeLayout rlUsername;
        RelativeLayout rlPassword;
        Button save;
        Button cancel;
        
        /// <summary>
        /// The preferences and the single editor created in OnCreate are shared by OnCreate and
        /// ActivateTouchButton; values put through prefEdit are only written when Commit is called
        /// on it.
        /// </summary>
        ISharedPreferences prefs;
        ISharedPreferencesEditor prefEdit;

        // get the correct saved login credentials
        public string Username
        {
            // Each read creates an account store and returns the username of the first account
            // saved for the app-name service, or null when there is none; the Password getter
            // below does the same lookup and reads the "Password" property that SaveCredentials
            // sets.
            get
            {
                return AccountStore.Create(activity).FindAccountsForService(Settings.CurrentSettings.AppName).FirstOrDefault()?.Username;
            }
        }
        public string Password
        {
            get
            {
                return AccountStore.Create(activity).FindAccountsForService(Settings.CurrentSettings.AppName).FirstOrDefault()?.Properties["Password"];
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            activity = this.Activity;
            layoutInflater = LayoutInflater.From(activity);

            prefs = global::Android.App.Application.Context.GetSharedPreferences(Settings.CurrentSettings.AppName, FileCreationMode.Private);
            // The "touchUser" reset put into this editor is not committed here; it is written by
            // the next Commit, which ActivateTouchButton performs.
            prefEdit = prefs.Edit();

            // reset touch username
            prefEdit.PutString("touchUser", "");
           
            // if the default user (username currently shown login name) is not the same as the one for fingerprint login
            if (!string.IsNullOrEmpty(Username) && (prefs.GetString("default_user", "") != Username))
            {
                // Shown only when a fingerprint account is stored and its name differs from
                // "default_user", for example stored "anna" with default user "ben"; with no
                // stored account the dialog is skipped.
                AlertDialog.Builder newAccountDialog = new AlertDialog.Builder(activity, Resource.Style.Theme_Holo_Dialog_Alert);
                newAccountDialog.SetTitle(Resource.String.Attention);
                newAccountDialog.SetMessage(Resource.String.fingerprint_unknown_user);
                newAccountDialog.SetPositiveButton(Resource.String.ok, (sender, e) => // positive button event handler
                {
                    // OK leaves the fragment in place; the dialog just closes.
                    return;
                });
                newAccountDialog.SetNegativeButton(Resource.String.cancel, (sender, e) => // negative button event handler
                {
                    // hide fingerprint function
                    activity.FragmentManager.BeginTransaction().Remove(this).Commit();
                });
                newAccountDialog.Create();
                newAccountDialog.Show();
            }
        }

        /// <summary>
        /// create/inflate the Settingspage for the fingerprint function programmatically
        /// </summary>
        /// <param name="inflater"> Layoutinflater </param>
        /// <param name="container"> View container</param>
        /// <param name="savedInstanceState"> default </param>
        /// <returns></returns>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            rootView = inflater.Inflate(Resource.Layout.touch_id, container, false);

            touchButton = rootView.FindViewById<Switch>(Resource.Id.tb_touch_id);
            touchButton.Visibility = ViewStates.Visible;
            llSettings = rootView.FindViewById<LinearLayout>(Resource.Id.ll_touch_id);
            
            View sectionView = layoutInflater.Inflate(Resource.Layout.section, null);
            TextView sectionText = sectionView.FindViewById<TextView>(Resource.Id.tvSectionText);
            sectionText.Visibility = ViewStates.Gone;
            RelativeLayout rlTouchID = rootView.FindViewById<RelativeLayout>(Resource.Id.rl_touch_id);
            TextView text1 = rootView.FindViewById<TextView>(Resource.Id.textView1);
            text1.Text = Resources.GetString(Resource.String.fingerprint_touch_activate);
            TextView text2 = rootView.FindViewById<TextView>(Resource.Id.textView2);
            text2.Visibility = ViewStates.Gone;
            // rlTouchID is taken out of the layout and added back further down, directly before
            // the account section, so that it follows the layout's remaining children and comes
            // ahead of the views built here.
            llSettings.RemoveView(rlTouchID);

            // add the account part
            View sectionAccount = layoutInflater.Inflate(Resource.Layout.section, null);
            sectionAccount.FindViewById<TextView>(Resource.Id.tvSectionText).Text = Resources.GetString(Resource.String.account);

            // The username and password fields are created in code, each wrapped in its own
            // RelativeLayout row.
            rlUsername = new RelativeLayout(activity);
            username = new EditText(activity)
            {
                InputType = global::Android.Text.InputTypes.ClassText
            };
            username.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            username.Background = Resources.GetDrawable(Resource.Drawable.EditTextStyle);
            username.Hint = Resources.GetString(Resource.String.account);
            username.Text = prefs.GetString("touchUser", ""); //empty, if not set

            username.SetTextColor(Resources.GetColor(Resource.Color.settings_font));
            username.SetHintTextColor(Resources.GetColor(Resource.Color.lightGray));

            rlPassword = new RelativeLayout(activity);
            password = new EditText(activity)
            {
                InputType = global::Android.Text.InputTypes.ClassText
                            | global::Android.Text.InputTypes.TextVariationPassword
            };
            password.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            password.Background = Resources.GetDrawable(Resource.Drawable.EditTextStyle);
            password.Hint = Resources.GetString(Resource.String.login_ph_password);

            password.SetTextColor(Resources.GetColor(Resource.Color.settings_font));
            password.SetHintTextColor(Resources.GetColor(Resource.Color.lightGray));

            rlUsername.AddView(username);
            rlPassword.AddView(password);
            rlTouchID.SetBackgroundColor(Resources.GetColor(Resource.Color.setting_row_background));

            // Save starts disabled and is only enabled through ActivateSaveButton or
            // ActivateTouchButton.
            save = new Button(activity)
            {
                Text = Resources.GetString(Resource.String.save),
                Enabled = false
            };
            cancel = new Button(activity)
            {
                Text = Resources.GetString(Resource.String.cancel),
            };

            // add the header and the view for touchid activation
            llSettings.AddView(rlTouchID);

            // add sectionheader and textfields for username und password
            llSettings.AddView(sectionAccount);
            llSettings.AddView(rlUsername);
            llSettings.AddView(rlPassword);

            // add buttons for save and cancel
            llSettings.AddView(save);
            llSettings.AddView(cancel);

            // set variables for touch and username/ password fields
            if (prefs.GetBoolean("touchActivated", false))
            {
                // Setting FocusableInTouchMode to true also makes a view focusable, and setting
                // Focusable to false also clears FocusableInTouchMode, so these two branches fully
                // lock or unlock the fields.
                touchButton.Checked = true;
                username.FocusableInTouchMode = true;
                password.FocusableInTouchMode = true;
            }
            else
            {
                touchButton.Checked = false;
                username.Focusable = false;
                password.Focusable = false;
            }

            // load saved login credentials
            username.Text = string.IsNullOrEmpty(Username) ? "" : Username;
            // When a password is stored, the field gets the literal text "Password" as a masked
            // placeholder, never the stored value. These texts are set before the TextChanged
            // handlers are attached, so loading them leaves save disabled.
            password.Text = string.IsNullOrEmpty(Password) ? "" : "Password";

            #region Layout events

            // touch_id switch event
            touchButton.CheckedChange += this.ActivateTouchButton;

            // username and password textfield changed events
            username.TextChanged += this.ActivateSaveButton;
            password.TextChanged += this.ActivateSaveButton;
            // Clicking the password field clears it, so the placeholder has to be replaced by a
            // typed password; clearing raises TextChanged, which disables save until text is
            // entered again.
            password.Click += (sender, e) =>
            {
                password.Text = "";
            };

            // save button
            save.Click += (sender, e) =>
            {
                // The current field texts are passed as they are; SaveCredentials does the
                // checking.
                this.SaveCredentials(username.Text, password.Text);
            };

            cancel.Click += (sender, e) =>
            {
                // A missing "twoPane" argument reads as false. In two-pane mode only this fragment
                // is removed and the settings buttons are refreshed; otherwise the buttons are
                // refreshed and the whole activity is finished.
                if (Arguments.GetBoolean("twoPane"))
                {
                    // Navigate backto last selected setting
                    activity.FragmentManager.BeginTransaction().Remove(this).Commit();
                    SettingsActivity.RefreshButtons(SettingsActivity.view, "tiCancel");
                }
                else
                {
                    // show same settings view -> simulate a refresh
                    SettingsActivity.RefreshButtons(SettingsActivity.view, "tiCancel");
                    activity.Finish();
                }
            };

            #endregion

            return rootView;
        }

        /// <summary>
        /// activate save button if all conditions are met
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ActivateSaveButton(object sender, TextChangedEventArgs e)
        {
            // Save is enabled only when the switch is on and both fields hold text: switch on,
            // username "a" and password "" leaves it disabled. Whitespace counts as text here, but
            // SaveCredentials rejects it.
            save.Enabled = touchButton.Checked && !string.IsNullOrEmpty(username.Text) && !string.IsNullOrEmpty(password.Text);
        }

        /// <summary>
        /// works like a onclick listener for switching the fingerprint function on/off
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ActivateTouchButton(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            // Switching off persists "touchActivated" as false, locks and clears both fields and
            // deletes the stored account. Clearing the fields raises TextChanged, which also runs
            // ActivateSaveButton.
            if (e.IsChecked == false)
            {
                prefEdit.PutBoolean("touchActivated", false);
                // This Commit also writes anything else staged in prefEdit, such as the
                // "touchUser" reset from OnCreate.
                prefEdit.Commit();
                username.Focusable = false;
                password.Focusable = false;

                username.Text = "";
                password.Text = "";

                this.DeleteCredentials();
            }
            else
            {
                // Switching on persists "touchActivated" as true and makes both fields editable by
                // touch.
                prefEdit.PutBoolean("touchActivated", true);
                prefEdit.Commit();
                username.FocusableInTouchMode = true;
                password.FocusableInTouchMode = true;
            }

            // Recomputed here because switching on changes no text, so no TextChanged event would
            // update the button.
            save.Enabled = touchButton.Checked && !string.IsNullOrEmpty(username.Text) && !string.IsNullOrEmpty(password.Text);
            //eingabefelder sperren bzw. entsperren
            //speichern button disablen enablen
        }

        /// <summary>
        /// save the new login credentials, check if they are corret first
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        public void SaveCredentials(string username, string password)
        {
            // Null, empty or whitespace-only input is rejected with the fingerprint_error toast
            // and nothing is stored.
            if (!string.IsNullOrWhiteSpace(username) && !string.IsNullOrWhiteSpace(password))
            {
                // save credentials in android account-store
                Account account = new Account
                {
                    //set username
                    Username = username
                };

                //set property
                string hwid = Solnetra.PushNotificationsManager.Instance.Hwid;
                // The credentials are checked by a real login against the configured webservice,
                // sending the push hardware id and the device's OS version, manufacturer and
                // model.
                ICoreFramework framework = new RestCoreFramework(new Uri(Settings.CurrentSettings.WebserviceUrl));
                try
                {
                    var r = framework.Authentication.Login(username, password, hwid, "android", Build.VERSION.Release,
                        string.Format("{0} {1}", Build.Manufacturer, Build.Model), "",
                        string.Format("Manufacturer: {0}", Build.Manufacturer), default(LayoutEngine), null);
                    // An expired password stops the save after a toast, and that session is not
                    // logged out here.
                    if (r.PasswordExpired)
                    {
                        Toast.MakeText(activity, Resources.GetString(Resource.String.expiredPassword), ToastLength.Long).Show();
                        return;
                    }
                    // On success the session is ended at once; the login only serves to prove the
                    // credentials.
                    framework.Authentication.Logout();
                }
                catch (WebException ex)
                {
                    // The web error response is mapped to an API error. If none could be read and
                    // apiErrorResult is null, reading ErrorCode throws NullReferenceException and
                    // the generic webservice error is shown instead.
                    var apiErrorResult = BaseActivity.GetApiExceptionFromWebException(ex);
                    try
                    {
                        if (apiErrorResult.ErrorCode == fenlaNex.Core.Api.Base.ApiErrorCode.ExceptionPasswordExpired)
                        {
                            Toast.MakeText(activity, Resources.GetString(Resource.String.expiredPassword), ToastLength.Long).Show();
                            return;
                        }
                        // Any other API error, such as wrong credentials, gives the login_fail
                        // toast.
                        Toast.MakeText(activity, Resources.GetString(Resource.String.login_fail), ToastLength.Long).Show();
                    }
                    catch (System.NullReferenceException)
                    {
                        Toast.MakeText(activity, Resources.GetString(Resource.String.webserviceError), ToastLength.Short).Show();
                    }
                    // Every WebException path ends here without storing anything.
                    return;
                }
                catch (Exception)
                {
                    // Any other failure shows the webservice error and stores nothing.
                    Toast.MakeText(activity, Resources.GetString(Resource.String.webserviceError), ToastLength.Long).Show();
                    return;
                }

                // Only reached after a successful login without an expired password; the password
                // goes into the "Password" property that the Password getter reads back.
                account.Properties.Add("Password", password);
                AccountStore.Create(activity).Save(account, Settings.CurrentSettings.AppName);
                Toast.MakeText(activity, Resource.String.fingerprint_success_save, ToastLength.Short).Show();
            }
            else
            {
                Toast.MakeText(activity, Resource.String.fingerprint_error, ToastLength.Short).Show();
            }


        }

        /// <summary>
        /// User is deactivated the touchbutton, so deleting the saved login credentials from the store
        /// </summary>
        public void DeleteCredentials()
        {
            // Only the first account stored for the app-name service is deleted; when there is
            // none, the error toast is shown.
            Account account = AccountStore.Create(activity).FindAccountsForService(Settings.CurrentSettings.AppName).FirstOrDefault();
            if (account != null)
            {
                AccountStore.Create(activity).Delete(account, Settings.CurrentSettings.AppName);
                Toast.MakeText(activity, Resource.String.fingerprint_delete_success, ToastLength.Short).Show();
            }
            else
            {
                Toast.MakeText(activity, Resource.String.fingerprint_delete_error, ToastLength.Short).Show();
            }
        }

    }

}
