/*
 * Shows one laboratory's contact details in two action-bar tabs. The first tab is built at once
 * from the laboratory JSON in the fragment's "lab" argument. The second is filled with contact
 * people fetched through App.WebCore. OnCreate resets the hosting activity's action bar to tab
 * mode, builds both views, waits for the contacts, then adds both views to line_view, which
 * OnCreateView sets once OnCreate yields at its await. Each tab handler shows its own view and
 * hides the other. Tapping a phone, mail or website row opens a yes/no dialog before an intent
 * leaves the app.
 */
using Android.App;
using Android.Content;
using OxyPlot.Xamarin.Android;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using fenlaNex.Core.Api.V2.Response;
using System;
using Android.Graphics;
using System.Threading.Tasks;
using Telvenor.Core.Logging;
using Android.Net;
using fenlaNex.Core;
using System.Linq;
using fenlaNex.Core.Rest;

namespace labGate_mobile.Android
{
    public class LabContactInfoFragment : Fragment
    {
        /// <summary>
        /// Made from the activity in OnCreate and shared by both render methods, so it must be set
        /// before either of them runs.
        /// </summary>
        private LayoutInflater inflater;
        private View view_lab_info;
        private View view_lab_contacts;
        /// <summary>
        /// Deserialized once from the "lab" argument; every render method and click handler reads
        /// from this object.
        /// </summary>
        private GetLaboratoriesResponse Laboratory;
        /// <summary>
        /// Container that receives both tab views; it is null until OnCreateView has run.
        /// </summary>
        private LinearLayout line_view;
        private Activity activity;

        private ILogger Logger = LoggingFactory.GetLogger(typeof(LabContactInfoFragment));

        public override async void OnCreate(Bundle savedInstanceState)
        {
            Logger.Debug("OnCreate - Start");
            base.OnCreate(savedInstanceState);
            // Requires an Arguments bundle holding a "lab" JSON string that can be converted to
            // GetLaboratoriesResponse.
            this.Laboratory = (GetLaboratoriesResponse)Tools.ConvertJsonToObject<GetLaboratoriesResponse>(this.Arguments.GetString("lab"));

            // Filled only at the end of OnCreate, where its height is logged.
            Rect rect = new Rect();

            this.activity = this.Activity;
            activity.Title = Resources.GetString(Resource.String.labInfo);
            // The action bar belongs to the activity, so tabs left by an earlier screen are
            // cleared first; afterwards the two tabs added below are the only ones.
            if(activity.ActionBar.TabCount > 0)
            {
                activity.ActionBar.RemoveAllTabs();
            }
            this.activity.ActionBar.NavigationMode = ActionBarNavigationMode.Tabs;

            Logger.Debug("OnCreate - LayoutInflater");
            // The inflater passed to OnCreateView cannot be used, because the render methods run
            // here in OnCreate, before OnCreateView.
            this.inflater = global::Android.Views.LayoutInflater.From(activity);

            view_lab_info = renderLabInfo();
            // OnCreate is async void, so the framework continues with OnCreateView while this
            // await is pending, and an exception thrown after this point cannot be caught by the
            // caller. The user may have left the screen meanwhile.
            view_lab_contacts = await renderLabContacts();
            // Returning when the fragment is no longer added skips adding tabs and views for a
            // screen that has already gone.
            if (!IsAdded) return;

            Logger.Debug("OnCreate - Tabs");

            // Starts in the state of the first tab; adding the first tab to an empty action bar
            // selects it, and its handler sets the same visibilities again.
            view_lab_info.Visibility = ViewStates.Visible;
            view_lab_contacts.Visibility = ViewStates.Gone;

            ActionBar.Tab tab = this.activity.ActionBar.NewTab();
            tab.SetText(Resources.GetString(Resource.String.laboratory));
            // Each handler sets both views, so exactly one tab view is visible at a time,
            // whichever tab was selected before.
            tab.TabSelected += (sender, e) => 
            {
                view_lab_info.Visibility = ViewStates.Visible;
                view_lab_contacts.Visibility = ViewStates.Gone;
            };
            this.activity.ActionBar.AddTab(tab);

            tab = this.activity.ActionBar.NewTab();
            tab.SetText(Resources.GetString(Resource.String.contacts));
            tab.TabSelected += (sender, e) => 
            {
                view_lab_info.Visibility = ViewStates.Gone;
                view_lab_contacts.Visibility = ViewStates.Visible;
            };
            this.activity.ActionBar.AddTab(tab);

            Logger.Debug("OnCreate line_view=" + (this.line_view != null ? this.line_view.ToString() : "null"));

            // Both views stay in the same container for the fragment's lifetime; switching tabs
            // only toggles visibility, and a Gone view takes no space.
            line_view.AddView(view_lab_info);
            line_view.AddView(view_lab_contacts);

            // Used only to log the visible window height.
            this.line_view.GetWindowVisibleDisplayFrame(rect);
            Logger.Debug("Rect Heigth: " + rect.Height());
            Logger.Debug("OnCreate - Ende");
        }

        public override View OnCreateView(global::Android.Views.LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment attaches the returned view to the
            // container itself.
            View view_about = inflater.Inflate(Resource.Layout.LabContactInfo, container, false);

            // The as cast gives null if the id is missing or is not a LinearLayout; the log line
            // below records which case occurred.
            this.line_view = (view_about.FindViewById(Resource.Id.lab_contact_info_line_view) as LinearLayout);
            Logger.Debug("OnCreateView line_view=" + (this.line_view != null ? this.line_view.ToString() : "null"));

            return view_about;
        }

        private View renderLabInfo()
        {
            // Inflated with no parent because the view is added to line_view later, in OnCreate.
            View view = inflater.Inflate(Resource.Layout.laboratory_info_tab, null);

            TextView tv_labName = view.FindViewById<TextView>(Resource.Id.tv_labInfo01);
            LinearLayout call_lab = view.FindViewById<LinearLayout>(Resource.Id.click_phone_lab);
            TextView tv_labPhone = view.FindViewById<TextView>(Resource.Id.tv_labInfo02);
            TextView tv_labPhoneNumber = view.FindViewById<TextView>(Resource.Id.tv_labInfo03);

            TextView tv_labFax = view.FindViewById<TextView>(Resource.Id.tv_labInfo04);
            TextView tv_labFax_number = view.FindViewById<TextView>(Resource.Id.tv_labInfo05);

            TextView tv_labAddress = view.FindViewById<TextView>(Resource.Id.tv_labInfo06);
            TextView tv_labAddress_street = view.FindViewById<TextView>(Resource.Id.tv_labInfo07);
            TextView tv_labAddress_city = view.FindViewById<TextView>(Resource.Id.tv_labInfo08);

            LinearLayout click_website = view.FindViewById<LinearLayout>(Resource.Id.click_website_lab);
            TextView tv_labWebsite = view.FindViewById<TextView>(Resource.Id.tv_labInfo09);
            TextView tv_labWebsite_url = view.FindViewById<TextView>(Resource.Id.tv_labInfo10);

            LinearLayout mail_lab = view.FindViewById<LinearLayout>(Resource.Id.click_email_lab);
            TextView tv_labEmail = view.FindViewById<TextView>(Resource.Id.tv_labInfo11);
            TextView tv_labEmailAddress = view.FindViewById<TextView>(Resource.Id.tv_labInfo12);

            // Stays true only when phone, fax, all three address parts, email and website are all
            // blank, since each non-blank field clears it below.
            bool keinKontakt = true;

            tv_labName.Text = Laboratory.Name;

            // IsNullOrWhiteSpace treats a value made only of spaces as missing, so that row is
            // hidden too.
            if (!string.IsNullOrWhiteSpace(Laboratory.Phone))
            {
                keinKontakt = false;
                tv_labPhone.Text = Resources.GetString(Resource.String.phone);
                tv_labPhoneNumber.Text = Laboratory.Phone;
            }
            else
            {
                tv_labPhone.Visibility = ViewStates.Gone;
                tv_labPhoneNumber.Visibility = ViewStates.Gone;
                // Hiding the tappable row as well means Call_lab_Click can only be reached when
                // Laboratory.Phone is not blank.
                call_lab.Visibility = ViewStates.Gone;
            }

            if (!string.IsNullOrWhiteSpace(Laboratory.Fax))
            {
                keinKontakt = false;
                tv_labFax.Text = Resources.GetString(Resource.String.fax);
                tv_labFax_number.Text = Laboratory.Fax;
            }
            else
            {
                tv_labFax.Visibility = ViewStates.Gone;
                tv_labFax_number.Visibility = ViewStates.Gone;
            }

            // The address block appears when any one of street, zip or city is present; each line
            // inside it is then hidden on its own.
            if (!string.IsNullOrWhiteSpace(Laboratory.Street) || !string.IsNullOrWhiteSpace(Laboratory.Zip) || !string.IsNullOrWhiteSpace(Laboratory.City))
            {
                keinKontakt = false;
                tv_labAddress.Text = Resources.GetString(Resource.String.address);
                if (!string.IsNullOrWhiteSpace(Laboratory.Street))
                {
                    tv_labAddress_street.Text = Laboratory.Street;
                }
                else
                {
                    tv_labAddress_street.Visibility = ViewStates.Gone;
                }

                if (!string.IsNullOrWhiteSpace(Laboratory.Zip) || !string.IsNullOrWhiteSpace(Laboratory.City))
                {
                    // The space is always inserted: zip "10115" with no city gives "10115 ", and a
                    // city with no zip gets a leading space.
                    tv_labAddress_city.Text = $"{Laboratory.Zip} {Laboratory.City}";
                }
                else
                {
                    tv_labAddress_city.Visibility = ViewStates.Gone;
                }
            }
            else
            {
                tv_labAddress.Visibility = ViewStates.Gone;
                tv_labAddress_street.Visibility = ViewStates.Gone;
                tv_labAddress_city.Visibility = ViewStates.Gone;
            }

            if (!string.IsNullOrWhiteSpace(Laboratory.Email))
            {
                keinKontakt = false;
                tv_labEmail.Text = Resources.GetString(Resource.String.Email);
                tv_labEmailAddress.Text = Laboratory.Email;
            }
            else
            {
                tv_labEmail.Visibility = ViewStates.Gone;
                tv_labEmailAddress.Visibility = ViewStates.Gone;
            }

            if (!string.IsNullOrWhiteSpace(Laboratory.Website))
            {
                keinKontakt = false;
                tv_labWebsite.Text = Resources.GetString(Resource.String.Website);
                tv_labWebsite_url.Text = Laboratory.Website;
            }
            else
            {
                tv_labWebsite.Visibility = ViewStates.Gone;
                tv_labWebsite_url.Visibility = ViewStates.Gone;
            }

            if (keinKontakt)
            {
                // With no contact data at all, the phone-number text view is reused to show the
                // no-contacts hint, even though its label and the phone row were hidden above.
                tv_labPhoneNumber.Text = Resources.GetString(Resource.String.noContactsAvailable);
                tv_labPhoneNumber.Visibility = ViewStates.Visible;
            }

            // Handlers are attached even to hidden rows; a Gone row cannot be tapped, so they only
            // fire for fields that are present.
            call_lab.Click += Call_lab_Click;
            mail_lab.Click += (sender, e) =>
            {
                global::Android.App.AlertDialog.Builder alert = new global::Android.App.AlertDialog.Builder(activity, Resource.Style.Theme_Holo_Dialog_Alert);
                alert.SetTitle(Resource.String.Information);
                alert.SetMessage(string.Format(Resources.GetString(Resource.String.write_mail), Laboratory.Name));
                alert.SetPositiveButton(Resource.String.yes, (sender2, e2) =>
                {
                    Intent intent = new Intent(Intent.ActionSend);
                    // message/rfc822 narrows the chooser to mail apps, and ExtraEmail takes an
                    // array of recipients, here the laboratory's single address.
                    intent.SetType("message/rfc822");
                    intent.PutExtra(Intent.ExtraEmail, new string[] { Laboratory.Email });
                    StartActivity(Intent.CreateChooser(intent, "Send Mail"));
                });
                alert.SetNegativeButton(Resource.String.no, (sender2, e2) =>
                {
                });
                alert.Create();
                alert.Show();
            };

            click_website.Click += (sender, e) =>
            {
                global::Android.App.AlertDialog.Builder alert = new global::Android.App.AlertDialog.Builder(activity, Resource.Style.Theme_Holo_Dialog_Alert);
                alert.SetTitle(Resource.String.Information);
                // The website value is placed into the open_url string's format placeholder.
                alert.SetMessage(string.Format(Resources.GetString(Resource.String.open_url), Laboratory.Website));
                alert.SetPositiveButton(Resource.String.yes, (sender2, e2) =>
                {
                    // A website stored without a scheme gets http added so that it resolves to a
                    // browser.
                    var url = global::Android.Net.Uri.Parse(Laboratory.Website);
                    if (string.IsNullOrEmpty(url.Scheme))
                    {
                        url = global::Android.Net.Uri.Parse("http://" + Laboratory.Website.Trim());
                    }
                    Intent intent = new Intent(Intent.ActionView, url);
                    StartActivity(intent);
                });
                alert.SetNegativeButton(Resource.String.no, (sender2, e2) =>
                {
                });
                alert.Create();
                alert.Show();
            };

            return view;
        }

        private async Task<View> renderLabContacts()
        {
            // Inflated and given a visible progress bar before the await, so the view exists while
            // the request is still pending.
            View view = inflater.Inflate(Resource.Layout.laboratory_info_contacts_tab, null);

            ProgressBar pb_loadContacts = (view.FindViewById(Resource.Id.progressBar_loadContatcs) as ProgressBar);
            LinearLayout contact_list = view.FindViewById(Resource.Id.contact_list) as LinearLayout;

            pb_loadContacts.Visibility = ViewStates.Visible;

            try
            {
                // Only WebException is caught below; any other exception from the request or the
                // loop propagates out to the async void OnCreate.
                var eVIP = await App.WebCore.Laboratory.GetLaboratoryContactsAsync(Laboratory.Id);

                // With an empty list the hint is shown and the progress bar hidden here, because
                // the loop below then runs zero times.
                if (eVIP.Count == 0)
                {
                    TextView tv = (view.FindViewById(Resource.Id.tv_hint_no_contacts) as TextView);
                    tv.Text = activity.Resources.GetString(Resource.String.noContactsAvailable);
                    tv.Visibility = ViewStates.Visible;
                    pb_loadContacts.Visibility = ViewStates.Gone;
                }

                foreach (GetLaboratoryContactResponse contact in eVIP)
                {
                    // Each contact gets its own row, inflated with no parent and added to
                    // contact_list at the end of the loop body.
                    View contactView = inflater.Inflate(Resource.Layout.lab_contact, null);

                    ImageView tv_picture = contactView.FindViewById<ImageView>(Resource.Id.iv_labContact);
                    TextView tv_name = contactView.FindViewById<TextView>(Resource.Id.tv_labContact_Name);
                    TextView tv_position = contactView.FindViewById<TextView>(Resource.Id.tv_labContact_position);
                    TextView tv_phone = contactView.FindViewById<TextView>(Resource.Id.tv_labContact_phone);

                    // DecodeByteArray reads the whole Picture array; a contact without a
                    // picture keeps the empty image.
                    if (contact.Picture != null)
                        tv_picture.SetImageBitmap(BitmapFactory.DecodeByteArray(contact.Picture, 0, contact.Picture.Length));
                    // Joins the present parts with single spaces, so Title "Dr.", no first name
                    // and Name "N" gives "Dr. N", and only Name gives "N".
                    tv_name.Text = string.IsNullOrEmpty(contact.Title) ? string.IsNullOrEmpty(contact.Firstname) ? contact.Name : contact.Firstname + " " + contact.Name : string.IsNullOrEmpty(contact.Firstname) ? contact.Title + " " + contact.Name : contact.Title + " " + contact.Firstname + " " + contact.Name;
                    tv_position.Text = contact.Position;
                    tv_phone.Text = contact.Phone;

                    // Built per contact; each foreach iteration has its own contact variable, so
                    // every row's dialog dials that row's number. Any failure while building or
                    // starting the intent is only logged.
                    EventHandler<DialogClickEventArgs> yesAction = (sender2, e2) =>
                    {
                        try
                        {
                            var url = global::Android.Net.Uri.Parse(Tools.CreatePhoneLink(contact.Phone));
                            Intent intent = new Intent(Intent.ActionView, url);
                            StartActivity(intent);
                        }
                        catch (Exception ex)
                        {
                            Logger.Debug(ex.ToString());
                        }
                    };

                    contactView.Click += (sender, e) =>
                    {
                        // A contact without a number has nothing to call.
                        if (string.IsNullOrEmpty(contact.Phone)) return;
                        // A number with any letter, such as "ask reception", is not dialed; a
                        // toast with the doctorsPhone text is shown instead.
                        if (!contact.Phone.Any(char.IsLetter))
                        {
                            global::Android.App.AlertDialog.Builder alert = new global::Android.App.AlertDialog.Builder(activity, Resource.Style.Theme_Holo_Dialog_Alert);
                            alert.SetTitle(Resource.String.Information);
                            alert.SetMessage(string.Format(Resources.GetString(Resource.String.call_name), contact.Name));
                            alert.SetPositiveButton(Resource.String.yes, yesAction);
                            alert.SetNegativeButton(Resource.String.no, (sender2, e2) => { });
                            alert.Create();
                            alert.Show();
                        }
                        else
                        {
                            Toast.MakeText(activity, Resources.GetString(Resource.String.doctorsPhone), ToastLength.Short).Show();
                        }
                    };

                    // The view is added on the UI thread. The progress bar is hidden after each
                    // contact, so it disappears once the first row arrives.
                    activity.RunOnUiThread(() => contact_list.AddView(contactView));
                    pb_loadContacts.Visibility = ViewStates.Gone;
                }
            }
            catch (System.Net.WebException wEx)
            {
                // The error goes to the shared web error handler, and the view is still returned
                // with the rows added before the failure.
                BaseActivity.HandleWebException(wEx, this.activity);
                pb_loadContacts.Visibility = ViewStates.Gone;
            }
            return view;
        }

        private void Call_lab_Click(object sender, EventArgs e)
        {
            // Phone is not blank here because its row is hidden otherwise. A number with any
            // letter gets the toast below instead of the call dialog.
            if (!Laboratory.Phone.Any(char.IsLetter))
            {
                global::Android.App.AlertDialog.Builder alert = new global::Android.App.AlertDialog.Builder(activity, Resource.Style.Theme_Holo_Dialog_Alert);
                alert.SetTitle(Resource.String.Information);
                alert.SetMessage(Resource.String.call_lab);
                alert.SetPositiveButton(Resource.String.yes, (sender2, e2) =>
                {
                    try
                    {
                        // Dialing goes through Tools.CreatePhoneLink and a view intent, the same
                        // way as for contacts; exceptions are only logged.
                        var url = global::Android.Net.Uri.Parse(Tools.CreatePhoneLink(Laboratory.Phone));
                        Intent intent = new Intent(Intent.ActionView, url);
                        StartActivity(intent);
                    }
                    catch (Exception ex)
                    {
                        Logger.Debug(ex.ToString());
                    }
                });
                alert.SetNegativeButton(Resource.String.no, (sender2, e2) =>
                {
                });
                alert.Create();
                alert.Show();
            }
            else
            {
                Toast.MakeText(activity, Resources.GetString(Resource.String.doctorsPhone), ToastLength.Short).Show();
            }
        }
    }
}
