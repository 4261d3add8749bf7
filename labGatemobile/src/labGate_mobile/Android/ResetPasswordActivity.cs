/*
 * Lets a user request a password reset by entering an account name and an email address. OnCreate
 * sets the resetPassword layout, and init rebuilds its main LinearLayout so that each input
 * follows its own section label, then adds send and cancel buttons. Send stays disabled until
 * validateUserAndMailForSubmit sees a non-blank account and a mail text accepted by IsValidMail,
 * and the check runs again on every text change. Send calls ResetPasswordAsync and reports the
 * returned status or a connection error in an alert. The isDisposed flag, set by cancel and
 * OnDestroy, stops that handler from touching views once the activity is closing.
 */
using System;
using System.Text.RegularExpressions;

using Android.OS;
using Android.Views;
using Android.Widget;

using fenlaNex.Core.Rest;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using fenlaNex.Core.Api.V2.Response;

namespace labGate_mobile.Android
{
    [Activity(Label = "@string/ChangePassword")]
    public class ResetPasswordActivity : BaseActivity
    {
        LayoutInflater inflater;
        LinearLayout ll_main;
        View sectionAccount, sectionMail;
        TextView sectionAccount_label, sectionMail_label;
        EditText sectionAccount_text, sectionMail_text;
        Button send, cancel;
        /// <summary>
        /// Set by cancel and OnDestroy; the send handler checks it after its await and inside the
        /// WebException handler before updating views or opening dialogs.
        /// </summary>
        bool isDisposed;

        void init()
        {
            inflater = LayoutInflater.From(this);
            // The same section layout is inflated twice so the account and mail fields each get
            // their own label view.
            sectionAccount = inflater.Inflate(Resource.Layout.section, null);
            sectionMail = inflater.Inflate(Resource.Layout.section, null);
            ll_main = FindViewById<LinearLayout>(Resource.Id.ll_reset_password);
            sectionAccount_text = FindViewById<EditText>(Resource.Id.enterAccount);
            sectionMail_text = FindViewById<EditText>(Resource.Id.enterEmail);
            sectionAccount_label = sectionAccount.FindViewById<TextView>(Resource.Id.tvSectionText);
            sectionMail_label = sectionMail.FindViewById<TextView>(Resource.Id.tvSectionText);

            // The inputs come from the layout and already have ll_main as parent; they are removed
            // so they can be added back after their labels, because a view that already has a
            // parent cannot be added again.
            ll_main.RemoveView(sectionAccount_text);
            ll_main.RemoveView(sectionMail_text);

            sectionAccount_label.Text = Resources.GetString(Resource.String.LoginID);
            sectionMail_label.Text = Resources.GetString(Resource.String.mail);
            sectionAccount_text.Hint = Resources.GetString(Resource.String.enterUsername);
            sectionMail_text.Hint = Resources.GetString(Resource.String.enterMail);

            sectionMail_text.TextChanged += (object sender, TextChangedEventArgs e) =>
            {
                validateUserAndMailForSubmit();
            };

            sectionAccount_text.TextChanged += (object sender, TextChangedEventArgs e) =>
            {
                validateUserAndMailForSubmit();
            };

            // Send starts disabled; only validateUserAndMailForSubmit enables it.
            send = new Button(this)
            {
                Text = Resources.GetString(Resource.String.send),
                Enabled = false
            };
            cancel = new Button(this)
            {
                Text = Resources.GetString(Resource.String.cancel),
            };

            send.Click += async (object sender, EventArgs e) =>
            {
                // The button shows the wait text while the request runs, and the send text comes
                // back after a response or a WebException.
                send.Text = Resources.GetString(Resource.String.wait);
                try
                {
                    var result = await App.WebCore.Authentication.ResetPasswordAsync(sectionAccount_text.Text, sectionMail_text.Text);

                    // The activity may have been cancelled or destroyed during the await;
                    // returning here avoids building dialogs for a finished activity.
                    if (isDisposed) { return; }

                    send.Text = Resources.GetString(Resource.String.send);

                    var builder = new AlertDialog.Builder(this, Resource.Style.Theme_Holo_Dialog_Alert);
                    var alert = builder.Create();

                    // Only Successful closes the screen, through its OK button; the other listed
                    // statuses show a message and leave the entered values in place, and a status
                    // not listed shows nothing.
                    switch (result.Status)
                    {
                        case ResetPasswordResponseStatus.Successful:
                            alert.SetTitle(Resources.GetString(Resource.String.Information));
                            alert.SetMessage(Resources.GetString(Resource.String.ResetPasswordResponseStatusSuccessful));
                            alert.SetButton("OK", (c, ev) =>
                            {
                                Finish();
                            });
                            alert.Show();
                            break;
                        case ResetPasswordResponseStatus.UserEmailConfigurationNotFound:
                            alert.SetTitle(Resources.GetString(Resource.String.Information));
                            alert.SetMessage(Resources.GetString(Resource.String.ResetPasswordResponseStatusUserEmailConfigurationNotFound));
                            alert.SetButton("OK", (c, ev) =>
                            {
                            });
                            alert.Show();
                            break;
                        case ResetPasswordResponseStatus.EmailCouldNotBeSent:
                            alert.SetTitle(Resources.GetString(Resource.String.Information));
                            alert.SetMessage(Resources.GetString(Resource.String.ResetPasswordResponseStatusEmailCouldNotBeSent));
                            alert.SetButton("OK", (c, ev) =>
                            {
                            });
                            alert.Show();
                            break;
                        case ResetPasswordResponseStatus.EmailAddressInvalid:
                            alert.SetTitle(Resources.GetString(Resource.String.Information));
                            alert.SetMessage(Resources.GetString(Resource.String.ResetPasswordResponseStatusEmailAddressInvalid));
                            alert.SetButton("OK", (c, ev) =>
                            {
                            });
                            alert.Show();
                            break;
                        case ResetPasswordResponseStatus.AccountInvalid:
                            alert.SetTitle(Resources.GetString(Resource.String.Information));
                            alert.SetMessage(Resources.GetString(Resource.String.ResetPasswordResponseAccountInvalid));
                            alert.SetButton("OK", (c, ev) =>
                            {
                            });
                            alert.Show();
                            break;
                    }
                }
                catch (System.Net.WebException ex)
                {
                    if (isDisposed) { return; }

                    // HandleWebException runs before the generic connection-error alert, so both
                    // take effect.
                    HandleWebException(ex, this);

                    var builder = new AlertDialog.Builder(this, Resource.Style.Theme_Holo_Dialog_Alert);
                    var alert = builder.Create();
                    alert.SetTitle(Resources.GetString(Resource.String.error));
                    alert.SetMessage(Resources.GetString(Resource.String.connectionError));
                    alert.SetButton("OK", (c, ev) =>
                    {
                    });
                    alert.Show();
                    send.Text = Resources.GetString(Resource.String.send);
                }
            };

            cancel.Click += (object sender, System.EventArgs e) =>
            {
                // Clearing the fields raises TextChanged, which runs validation again and disables
                // send before the activity finishes.
                sectionMail_text.Text = "";
                sectionAccount_text.Text = "";
                // Marked before Finish so that a send request still waiting ignores its result.
                this.isDisposed = true;
                Finish();
            };

            ll_main.AddView(sectionAccount);
            ll_main.AddView(sectionAccount_text);
            ll_main.AddView(sectionMail);
            ll_main.AddView(sectionMail_text);
            ll_main.AddView(send);
            ll_main.AddView(cancel);

        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.resetPassword);
            // init looks up ll_reset_password, enterAccount and enterEmail in the content view, so
            // it must run after SetContentView.
            init();
        }

        protected override void OnDestroy()
        {
            // Set before base.OnDestroy so that a send request still awaiting sees it and skips
            // all view work.
            isDisposed = true;
            base.OnDestroy();
        }

        //Email address validation
        public bool IsValidMail(string emailaddress)
        {
            bool result = false;

            if (string.IsNullOrWhiteSpace(emailaddress))//checking isnull
            {
                result = false;
            }
            //email matching
            else if (Regex.IsMatch(emailaddress, @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z", RegexOptions.IgnoreCase))
            {
                // The pattern matches case-insensitively against the whole string: a local part of
                // dot-separated atoms with no leading, trailing or doubled dots, an @, then a host
                // of at least two labels, so a host without a dot fails; \Z also lets one trailing
                // newline through.
                result = true;
            }
            else
            {
                result = false;
            }

            return result;
        }

        private void validateUserAndMailForSubmit()
        {
            // The state is computed from the current text on each change, so editing a valid
            // address into an invalid one disables send again.
            if (!string.IsNullOrWhiteSpace(sectionAccount_text.Text) && !string.IsNullOrWhiteSpace(sectionMail_text.Text) && IsValidMail(sectionMail_text.Text))
            {
                send.Enabled = true;
            }
            else
            {
                send.Enabled = false;
            }
        }
    }
}
