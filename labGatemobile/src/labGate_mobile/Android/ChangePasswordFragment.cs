/*
 * Fragment for changing the user's password, with three text fields and save and cancel buttons.
 * The username comes from the "default_user" shared preference, or from the hosting activity's
 * "username" intent extra if that is empty. Every text change re-checks the fields, and save stays
 * disabled until they pass. Saving sends the username and both passwords to the server and shows a
 * toast for the returned status. Closing clears the fields, refreshes the settings buttons, and
 * then either removes the fragment or finishes the activity.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

using fenlaNex.Core.Api.V2.Response;
using fenlaNex.Core.Rest;

using Telvenor.Core.Logging;

namespace labGate_mobile.Android {

    public class ChangePasswordFragment : Fragment {
        #region Fields

        private readonly ILogger Logger = LoggingFactory.GetLogger(typeof(ChangePasswordFragment));

        private ChangePasswordActivity activity;

        private Button cancel;

        private LayoutInflater inflater;

        private EditText newPassword;

        private EditText newPasswordRep;

        private EditText oldPassword;

        private ISharedPreferencesEditor prefEdit;

        private ISharedPreferences prefs;

        private View rootView;

        private Button save;

        private string username = "";

        #endregion

        public override void OnCreate(Bundle savedInstanceState) {
            base.OnCreate(savedInstanceState);
            // The hosting activity must be a ChangePasswordActivity; the explicit cast throws
            // otherwise.
            activity = (ChangePasswordActivity) Activity;
            prefs = Application.Context.GetSharedPreferences(Settings.CurrentSettings.AppName, FileCreationMode.Private);
            username = prefs.GetString("default_user", "");
            inflater = LayoutInflater.From(activity);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
            rootView = inflater.Inflate(Resource.Layout.change_password, container, false);
            prefs = Application.Context.GetSharedPreferences(Settings.CurrentSettings.AppName, FileCreationMode.Private);
            username = prefs.GetString("default_user", "");
            // Falls back to the intent extra only when the stored preference is missing or empty.
            if (string.IsNullOrEmpty(username))
                username = activity.Intent.GetStringExtra("username");
            Logger.Debug("Username: " + username);             
            oldPassword = rootView.FindViewById<EditText>(Resource.Id.et_cp_old_password);
            // Each of the three fields re-runs the same check, so the button state follows every
            // keystroke.
            oldPassword.TextChanged += (sender, e) => ValidatePasswordAndSubmitButton();
            newPassword = rootView.FindViewById<EditText>(Resource.Id.et_cp_new_password);
            newPassword.TextChanged += (sender, e) => ValidatePasswordAndSubmitButton();
            newPasswordRep = rootView.FindViewById<EditText>(Resource.Id.et_cp_new_password_rep);
            newPasswordRep.TextChanged += (sender, e) => ValidatePasswordAndSubmitButton();
            save = rootView.FindViewById<Button>(Resource.Id.bu_cp_save);
            cancel = rootView.FindViewById<Button>(Resource.Id.bu_cp_cancel);

            save.Click += async delegate { await OnSave(); };
            // Starts disabled until a text change or a finished save runs the validation.
            save.Enabled = false;
            cancel.Click += delegate { OnClose(); };
            return rootView;
        }

        private async System.Threading.Tasks.Task OnSave() {
            try {
                // Sends the field contents as they are at the moment of the click.
                var response = await App.WebCore.Authentication.ChangePasswordAsync(username, oldPassword.Text, newPassword.Text);
                switch (response.Status) {
                    case ChangePasswordResponseStatus.Ok:
                        Toast.MakeText(activity, Resource.String.ChangePasswordSuccessful, ToastLength.Long)?.Show();
                        OnClose();
                        break;
                    case ChangePasswordResponseStatus.PasswordInvalid:
                        Toast.MakeText(activity, Resource.String.ChangePasswordOldPasswordInvalid, ToastLength.Long)?.Show();
                        // Only the old password is cleared, which keeps the user's new password
                        // entries.
                        oldPassword.Text = "";
                        break;
                    case ChangePasswordResponseStatus.CharActErr:
                    case ChangePasswordResponseStatus.DigitCountErr:
                    case ChangePasswordResponseStatus.LengthErr:
                        Toast.MakeText(activity, Resource.String.ChangePasswordNewPasswordInvalid, ToastLength.Long)?.Show();
                        newPassword.Text = "";
                        newPasswordRep.Text = "";
                        break;
                    case ChangePasswordResponseStatus.AccountInvalid:
                        Toast.MakeText(activity, Resource.String.ChangePasswordAccountInvalid, ToastLength.Long)?.Show();
                        // An invalid account logs the user out and leaves the screen.
                        await App.WebCore.Authentication.LogoutAsync();
                        activity.Finish();
                        break;
                    default:
                        // Unknown statuses are not caught by the handler below, but the finally
                        // block still runs.
                        throw new ArgumentOutOfRangeException();
                }
            }
            catch (System.Net.WebException exp) {
                // Network failures are passed to the activity to handle.
                activity.OnWebException(exp);
            }
            finally {
                // Re-checks the fields after any cleared ones, so save is disabled again when a
                // required field is now empty.
                ValidatePasswordAndSubmitButton();
            }
        }

        private void OnClose() {
            oldPassword.Text = "";
            newPassword.Text = "";
            newPasswordRep.Text = "";
            // When "twoPane" is true, the fragment is removed from its container and the activity
            // stays open. Otherwise the fragment is the whole screen and the activity is finished.
            if (Arguments.GetBoolean("twoPane")) {
                activity.FragmentManager.BeginTransaction().Remove(this).Commit();
                SettingsActivity.RefreshButtons(SettingsActivity.view, "cpCancel"); 
            } else {
                SettingsActivity.RefreshButtons(SettingsActivity.view, "cpCancel");
                activity.Finish();
            }
        }

        private void ValidatePasswordAndSubmitButton() {
            // Save is enabled only when old and new passwords are not blank and both new entries
            // match exactly. For example, "abc" and "abc " do not match.
            if (string.IsNullOrWhiteSpace(newPassword.Text) ||
                newPassword.Text != newPasswordRep.Text ||
                string.IsNullOrWhiteSpace(oldPassword.Text))
                save.Enabled = false;
            else
                save.Enabled = true;
        }
    }
}
