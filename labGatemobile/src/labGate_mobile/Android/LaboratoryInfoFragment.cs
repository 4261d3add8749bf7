/*
 * Shows a laboratory's details in three action-bar tabs: the lab's own contact data, a list of its
 * contact people loaded from the server, and a form for sending a message about a result. OnCreate
 * reads the laboratory and result id from the fragment arguments and asks the server whether a
 * message history exists. It then builds the three views, adds them to the layout found in
 * OnCreateView, and wires each tab to show one view and hide the other two. line_view is assigned
 * only in OnCreateView, so the code after the awaits in OnCreate depends on it having run. The
 * message form prefills name, e-mail and phone from shared preferences, and the history button
 * opens the history either as a fragment in the same activity or as a new activity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using fenlaNex.Core;
using fenlaNex.Core.Api.V2.Response;
using fenlaNex.Core.Api.V2.Response.Laboratory;
using fenlaNex.Core.Rest;
using OxyPlot;
using Telvenor.Core.Logging;
using static fenlaNex.Core.Tools;
using static fenlaNex.Mobile.Utilities.Validator;

namespace labGate_mobile.Android
{
	/// <summary>
	/// Fragment that adds its own tabs to the hosting activity's action bar and registers a
	/// back-stack handler on the activity's FragmentManager, which it removes again in OnDestroy.
	/// </summary>
	public class LaboratoryInfoFragment : global::Android.App.Fragment
	{
		/// <summary>
		/// Cached in OnCreate; the tab handlers, click handlers and OnDestroy all go through this
		/// reference.
		/// </summary>
		private global::Android.App.Activity activity;
		private View rootView;
		private LayoutInflater inflater;
		private View view_lab_info;
		private View view_lab_contacts;
		private View view_lab_message;
		private InputMethodManager input_manager;

		/// <summary>
		/// Deserialized from the "LaboratoryJSON" argument in OnCreate; renderLabInfo and
		/// renderLabContacts read it, so they must run after this is set.
		/// </summary>
		private GetResultDetailResponseLaboratory Laboratory;
		private SenderInfoResponse Sender;
		private ILogger Logger = LoggingFactory.GetLogger(typeof(LaboratoryInfoFragment));

		/// <summary>
		/// Read from the "ResultId" argument, defaulting to 0; it is passed on to the message
		/// history screen.
		/// </summary>
		private int resultId;
		/// <summary>
		/// Starts true and is set to false in OnCreate when the server returns no messages or the
		/// request fails. renderLabMessage reads it, which is why that view is built only after the
		/// request.
		/// </summary>
		private bool historyAvailable = true;
		/// <summary>
		/// Stays null until renderLabMessage runs; hideKeyboard returns early in that case.
		/// </summary>
		private EditText et_lab_message;

		/// <summary>
		/// Holds the default name, e-mail and phone used to prefill the message form.
		/// </summary>
		private ISharedPreferences prefs;
		private ISharedPreferencesEditor prefEdit;
		/// <summary>
		/// Container from the inflated layout; all three tab views are added to it and only their
		/// visibility changes.
		/// </summary>
		private LinearLayout line_view;
		private Rect rect;
		/// <summary>
		/// Kept in a field so OnDestroy can unregister exactly the delegate that was added.
		/// </summary>
		private EventHandler backStackChangedHandler;

		public override async void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			activity = Activity;
			// The two-pane history transaction hides this fragment, so it is shown again here.
			if (IsHidden)
			{
				activity.FragmentManager.BeginTransaction().Show(this).Commit();
			}
			// Clears tabs left by another screen so that only the three tabs added below are
			// present.
			if (activity.ActionBar.TabCount > 0)
			{
				activity.ActionBar.RemoveAllTabs();
			}
			activity.ActionBar.NavigationMode = ActionBarNavigationMode.Tabs;
			activity.Title = Resources.GetString(Resource.String.labInfo);

			Rect rect = new Rect();

			prefs = global::Android.App.Application.Context.GetSharedPreferences(Settings.CurrentSettings.AppName, FileCreationMode.Private);
			prefEdit = prefs.Edit();

			input_manager = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);

			Laboratory = (GetResultDetailResponseLaboratory)ConvertJsonToObject<GetResultDetailResponseLaboratory>(Arguments.GetString("LaboratoryJSON"));
			Sender = (SenderInfoResponse)ConvertJsonToObject<SenderInfoResponse>(Arguments.GetString("SenderJSON"));

			inflater = LayoutInflater.From(activity);

			// Defaults to 0 when the argument is missing.
			resultId = Arguments.GetInt("ResultId", 0);

			try
			{
				IList<GetLaboratoryMessageResponse> messages = await App.WebCore.Laboratory.GetMessagesAsync(resultId);
				// An empty list means no history, so the history button will be disabled.
				if (messages.Count < 1)
				{
					historyAvailable = false;
				}
			}
			catch (WebException)
			{
				// A failed request is treated like an empty history: the button is disabled, and
				// no error is shown.
				historyAvailable = false;
			}
			// The user may have left the screen while a request was running.
			if (!IsAdded) return;
			// renderLabInfo works synchronously, but renderLabContacts awaits a server call, so
			// IsAdded is checked again before building the message view.
			view_lab_info = renderLabInfo();
			view_lab_contacts = await renderLabContacts();
			if (!IsAdded) return;
			view_lab_message = renderLabMessage();

			// The laboratory tab is the one shown at start.
			view_lab_info.Visibility = ViewStates.Visible;
			view_lab_contacts.Visibility = ViewStates.Gone;
			view_lab_message.Visibility = ViewStates.Gone;

			ActionBar.Tab tab_lab_info = activity.ActionBar.NewTab();
			tab_lab_info.SetText(Resources.GetString(Resource.String.laboratory));
			// Each tab handler makes exactly one of the three views visible and hides the other
			// two.
			tab_lab_info.TabSelected += delegate
			{
				view_lab_info.Visibility = ViewStates.Visible;
				view_lab_contacts.Visibility = ViewStates.Gone;
				view_lab_message.Visibility = ViewStates.Gone;
				hideKeyboard();
			};
			activity.ActionBar.AddTab(tab_lab_info);

			ActionBar.Tab tab_lab_contacts = activity.ActionBar.NewTab();
			tab_lab_contacts.SetText(Resources.GetString(Resource.String.contacts));
			tab_lab_contacts.TabSelected += delegate
			{
				view_lab_info.Visibility = ViewStates.Gone;
				view_lab_contacts.Visibility = ViewStates.Visible;
				view_lab_message.Visibility = ViewStates.Gone;
				hideKeyboard();
			};
			activity.ActionBar.AddTab(tab_lab_contacts);

			ActionBar.Tab tab_lab_message = activity.ActionBar.NewTab();
			tab_lab_message.SetText(Resources.GetString(Resource.String.message));
			// Unlike the other two tabs, this one focuses the message field and asks for the
			// keyboard.
			tab_lab_message.TabSelected += delegate
			{
				view_lab_info.Visibility = ViewStates.Gone;
				view_lab_contacts.Visibility = ViewStates.Gone;
				view_lab_message.Visibility = ViewStates.Visible;
				focus_message();

				line_view.GetWindowVisibleDisplayFrame(rect);

				Logger.Debug("Rect Heigth: " + rect.Height());
			};
			activity.ActionBar.AddTab(tab_lab_message);

			// The order of the views in the layout does not matter, because only one is visible at
			// a time.
			line_view.AddView(view_lab_info);
			line_view.AddView(view_lab_contacts);
			line_view.AddView(view_lab_message);
			line_view.GetWindowVisibleDisplayFrame(rect);

			Logger.Debug("Rect Heigth: " + rect.Height());

			// The handler is registered on the activity's FragmentManager and is removed in
			// OnDestroy, so it keeps firing for later back stack changes while this fragment lives.
			backStackChangedHandler = delegate
			{
				// Runs only while this fragment is attached under the tag
				// "LaboratoryInfoFragment"; the history fragment is added under a different tag.
				if (IsAdded && this.Tag == "LaboratoryInfoFragment")
				{
					activity.Title = Resources.GetString(Resource.String.labInfo);
					// With fewer than two back-stack entries, for example after the history
					// fragment is popped and the count drops from 1 to 0, the tabs are rebuilt and
					// the message tab is selected, which is where the history button sits.
					if (activity.FragmentManager.BackStackEntryCount < 2)
					{
						activity.ActionBar.RemoveAllTabs();
						activity.ActionBar.AddTab(tab_lab_info);
						activity.ActionBar.AddTab(tab_lab_contacts);
						activity.ActionBar.AddTab(tab_lab_message);
						activity.ActionBar.SelectTab(tab_lab_message);
					}
				}
				Logger.Debug("BackStack changed in LaboratoryInfoFragment");
			};
			activity.FragmentManager.BackStackChanged += backStackChangedHandler;

		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// Inflated without a parent; the result is returned to the framework, which attaches
			// it.
			rootView = inflater.Inflate(Resource.Layout.laboratory_info, null);
			line_view = rootView.FindViewById<LinearLayout>(Resource.Id.lab_info_line_view);

			return rootView;
		}

		public override void OnPause()
		{
			base.OnPause();

			// Hides the keyboard so it does not stay open after the user leaves this screen.
			hideKeyboard();
			Logger.Debug("FragmentOnPause");
		}

		public override void OnStop()
		{
			base.OnStop();
			Logger.Debug("FragmentOnStop");
		}

		public override void OnDestroy()
		{
			// The handler is null when OnCreate returned early, before registering it. Setting it
			// to null afterwards keeps a second call from removing it again.
			if (backStackChangedHandler != null)
			{
				activity.FragmentManager.BackStackChanged -= backStackChangedHandler;
				backStackChangedHandler = null;
			}
			base.OnDestroy();
		}

		/// <summary>
		/// Hides the keyboard.
		/// </summary>
		private void hideKeyboard()
		{
			// Can be reached before renderLabMessage has run, for example from OnPause while the
			// requests in OnCreate are still running.
			if (et_lab_message == null)
			{
				return;
			}
			input_manager.HideSoftInputFromWindow(et_lab_message.WindowToken, HideSoftInputFlags.None);
		}

		/// <summary>
		/// Displays keyboard and focuses on the edittext.
		/// </summary>
		private void focus_message()
		{
			// Assumes et_lab_message is set; the only caller is the message tab handler, and that
			// tab is added after renderLabMessage runs.
			et_lab_message.RequestFocus();
			input_manager.ShowSoftInput(et_lab_message, ShowFlags.Implicit);
		}

		/// <summary>
		/// Renders laboratory view.
		/// </summary>
		private View renderLabInfo()
		{
			// The numbered text views come in label/value pairs (phone, fax, address, website). A
			// pair is filled when its value is present and hidden when it is not.
			View v = inflater.Inflate(Resource.Layout.laboratory_info_tab, null);

			TextView tv_labInfo01 = v.FindViewById<TextView>(Resource.Id.tv_labInfo01);
			LinearLayout click_phone = v.FindViewById<LinearLayout>(Resource.Id.click_phone_lab);
			TextView tv_labInfo02 = v.FindViewById<TextView>(Resource.Id.tv_labInfo02);
			TextView tv_labInfo03 = v.FindViewById<TextView>(Resource.Id.tv_labInfo03);
			TextView tv_labInfo04 = v.FindViewById<TextView>(Resource.Id.tv_labInfo04);
			TextView tv_labInfo05 = v.FindViewById<TextView>(Resource.Id.tv_labInfo05);
			TextView tv_labInfo06 = v.FindViewById<TextView>(Resource.Id.tv_labInfo06);
			TextView tv_labInfo07 = v.FindViewById<TextView>(Resource.Id.tv_labInfo07);
			TextView tv_labInfo08 = v.FindViewById<TextView>(Resource.Id.tv_labInfo08);
			TextView tv_labInfo09 = v.FindViewById<TextView>(Resource.Id.tv_labInfo09);
			LinearLayout click_website = v.FindViewById<LinearLayout>(Resource.Id.click_website_lab);
			TextView tv_labInfo10 = v.FindViewById<TextView>(Resource.Id.tv_labInfo10);
			TextView tv_labInfo11 = v.FindViewById<TextView>(Resource.Id.tv_labInfo11);
			LinearLayout click_mail = v.FindViewById<LinearLayout>(Resource.Id.click_email_lab);
			TextView tv_labInfo12 = v.FindViewById<TextView>(Resource.Id.tv_labInfo12);
			// The e-mail rows are always hidden here.
			tv_labInfo12.Visibility = ViewStates.Gone;
			tv_labInfo11.Visibility = ViewStates.Gone;
			click_mail.Visibility = ViewStates.Gone;

			// Stays true only when phone, fax, every address part and website are all missing.
			bool noContacts = true;

			tv_labInfo01.Text = Laboratory.Name;

			// The phone check uses IsNullOrEmpty, so a phone made only of spaces still counts as
			// present; the other fields use IsNullOrWhiteSpace.
			if (string.IsNullOrEmpty(Laboratory.Phone))
			{
				tv_labInfo02.Visibility = ViewStates.Gone;
				tv_labInfo03.Visibility = ViewStates.Gone;
				click_phone.Visibility = ViewStates.Gone;
			}
			else
			{
				noContacts = false;
				tv_labInfo02.Text = Resources.GetString(Resource.String.phone);
				tv_labInfo03.Text = Laboratory.Phone;
			}

			if (!string.IsNullOrWhiteSpace(Laboratory.Fax))
			{
				noContacts = false;
				tv_labInfo04.Text = Resources.GetString(Resource.String.fax);
				tv_labInfo05.Text = Laboratory.Fax;
			}
			else
			{
				tv_labInfo04.Visibility = ViewStates.Gone;
				tv_labInfo05.Visibility = ViewStates.Gone;
			}

			if (!string.IsNullOrWhiteSpace(Laboratory.Street) || !string.IsNullOrWhiteSpace(Laboratory.Zip) || !string.IsNullOrWhiteSpace(Laboratory.City))
			{
				noContacts = false;
				tv_labInfo06.Text = Resources.GetString(Resource.String.address);

				if (!string.IsNullOrWhiteSpace(Laboratory.Street))
				{
					tv_labInfo07.Text = Laboratory.Street;
				}
				else
				{
					tv_labInfo07.Visibility = ViewStates.Gone;
				}

				if (!string.IsNullOrWhiteSpace(Laboratory.Zip) || !string.IsNullOrWhiteSpace(Laboratory.City))
				{
					// Either part may be blank. For example, Zip "12345" with an empty City gives
					// "12345 " with a trailing space.
					tv_labInfo08.Text = string.Format("{0} {1}", Laboratory.Zip, Laboratory.City);
				}
				else
				{
					tv_labInfo08.Visibility = ViewStates.Gone;
				}
			}
			else
			{
				tv_labInfo06.Visibility = ViewStates.Gone;
				tv_labInfo07.Visibility = ViewStates.Gone;
				tv_labInfo08.Visibility = ViewStates.Gone;
			}

			if (!string.IsNullOrWhiteSpace(Laboratory.Website))
			{
				noContacts = false;
				tv_labInfo09.Text = Resources.GetString(Resource.String.Website);
				tv_labInfo10.Text = Laboratory.Website;
			}
			else
			{
				tv_labInfo09.Visibility = ViewStates.Gone;
				tv_labInfo10.Visibility = ViewStates.Gone;
			}

			// The phone value view, hidden above, is reused to show the "no contacts" text.
			if (noContacts)
			{
				tv_labInfo03.Text = Resources.GetString(Resource.String.noContactsAvailable);
				tv_labInfo03.Visibility = ViewStates.Visible;
			}

			// The phone row is hidden when Phone is empty. If Phone passes the string check, the
			// user confirms in a dialog and a link built by CreatePhoneLink is opened. Otherwise a
			// toast is shown.
			click_phone.Click += delegate
			{
				if (!new string[] { @"^[A-Z]", @"^[a-z]" }.Any(Laboratory.Phone.Contains) && !String.IsNullOrEmpty(Laboratory.Phone))
				{
					global::Android.App.AlertDialog.Builder antwort_ja = new global::Android.App.AlertDialog.Builder(activity, Resource.Style.Theme_Holo_Dialog_Alert);
					antwort_ja.SetTitle(Resource.String.Information);
					antwort_ja.SetMessage(Resource.String.call_lab);
					antwort_ja.SetPositiveButton(Resource.String.yes, delegate
					{
						global::Android.Net.Uri uri = global::Android.Net.Uri.Parse(CreatePhoneLink(Laboratory.Phone));
						Intent intent = new Intent(Intent.ActionView, uri);
						StartActivity(intent);
					});
					antwort_ja.SetNegativeButton(Resource.String.no, delegate { });

					antwort_ja.Create();
					antwort_ja.Show();
				}
				else
				{
					Toast.MakeText(activity, Resources.GetString(Resource.String.doctorsPhone), ToastLength.Short).Show();
				}
			};

			// Asks for confirmation with the website text in the message before opening it in a
			// viewer.
			click_website.Click += delegate
			{
				global::Android.App.AlertDialog.Builder antwort_ja = new global::Android.App.AlertDialog.Builder(activity, Resource.Style.Theme_Holo_Dialog_Alert);
				antwort_ja.SetTitle(Resource.String.Information);
				antwort_ja.SetMessage(string.Format(Resources.GetString(Resource.String.open_url), Laboratory.Website));
				antwort_ja.SetPositiveButton(Resource.String.yes, delegate
				{
					// The website text is parsed as is. A value without a scheme gets http added
					// so that it resolves to a browser.
					global::Android.Net.Uri uri = global::Android.Net.Uri.Parse(Laboratory.Website);
					if (string.IsNullOrEmpty(uri.Scheme))
					{
						uri = global::Android.Net.Uri.Parse("http://" + Laboratory.Website.Trim());
					}
					Intent intent = new Intent(Intent.ActionView, uri);
					StartActivity(intent);
				});
				antwort_ja.SetNegativeButton(Resource.String.no, delegate
				{
				});
				antwort_ja.Create();
				antwort_ja.Show();
			};
			return v;
		}

		/// <summary>
		/// Renders contact view.
		/// </summary>
		private async Task<View> renderLabContacts()
		{
			// Inflates the contacts tab and fills it with one lab_contact view per contact
			// returned by the server for Laboratory.Id.
			View v = inflater.Inflate(Resource.Layout.laboratory_info_contacts_tab, null);

			ProgressBar pb_loadContacts = v.FindViewById<ProgressBar>(Resource.Id.progressBar_loadContatcs);
			LinearLayout contact_list = v.FindViewById<LinearLayout>(Resource.Id.contact_list);

			try
			{
				IList<GetLaboratoryContactResponse> contacts = await App.WebCore.Laboratory.GetLaboratoryContactsAsync(Laboratory.Id);

				// An empty list shows the hint text and hides the progress bar.
				if (contacts.Count == 0)
				{
					TextView tv_no_contacts = v.FindViewById<TextView>(Resource.Id.tv_hint_no_contacts);
					tv_no_contacts.Text = activity.Resources.GetString(Resource.String.noContactsAvailable);
					tv_no_contacts.Visibility = ViewStates.Visible;
					pb_loadContacts.Visibility = ViewStates.Gone;
				}
				else
				{
					foreach (GetLaboratoryContactResponse contact in contacts)
					{

						View contactView = inflater.Inflate(Resource.Layout.lab_contact, null);

						ImageView iv_contact = contactView.FindViewById<ImageView>(Resource.Id.iv_labContact);
						TextView tv_name = contactView.FindViewById<TextView>(Resource.Id.tv_labContact_Name);
						TextView tv_position = contactView.FindViewById<TextView>(Resource.Id.tv_labContact_position);
						TextView tv_phone = contactView.FindViewById<TextView>(Resource.Id.tv_labContact_phone);

						// A contact without picture bytes keeps the empty image. DecodeByteArray
						// returns null for data it cannot decode, which leaves the image empty.
						if (contact.Picture != null)
							iv_contact.SetImageBitmap(BitmapFactory.DecodeByteArray(contact.Picture, 0, contact.Picture.Length));
						tv_name.Text = contact.Name;
						tv_position.Text = contact.Position;
						tv_phone.Text = contact.Phone;

						// The foreach variable is a new variable on each iteration, so each
						// handler captures its own contact.
						contactView.Click += delegate
						{
							// A contact without a number has nothing to call.
							if (string.IsNullOrEmpty(contact.Phone)) return;
							// A number containing any letter cannot be dialled, so a toast is
							// shown instead of the call dialog.
							if (!contact.Phone.Any(char.IsLetter))
							{
								global::Android.App.AlertDialog.Builder antwort_ja = new global::Android.App.AlertDialog.Builder(activity, Resource.Style.Theme_Holo_Dialog_Alert);
								antwort_ja.SetTitle(Resource.String.Information);
								antwort_ja.SetMessage(string.Format(Resources.GetString(Resource.String.call_name), contact.Name));
								antwort_ja.SetPositiveButton(Resource.String.yes, delegate
								{
									global::Android.Net.Uri uri = global::Android.Net.Uri.Parse(CreatePhoneLink(contact.Phone));
									Intent intent = new Intent(Intent.ActionView, uri);
									StartActivity(intent);
								});
								antwort_ja.SetNegativeButton(Resource.String.no, delegate
								{
								});
								antwort_ja.Create();
								antwort_ja.Show();
							}
							else
							{
								Toast.MakeText(activity, Resources.GetString(Resource.String.doctorsPhone), ToastLength.Short)
								   .Show();
							}
						};
						// Adds each row and hides the progress bar; after the first contact is
						// added, the progress bar is already hidden.
						activity.RunOnUiThread(delegate
						{
							contact_list.AddView(contactView);
							pb_loadContacts.Visibility = ViewStates.Gone;
						});
					}
				}
			}
			catch (WebException e)
			{
				// The shared handler reports the error. The view is still returned, so the
				// contacts tab exists but has no rows.
				BaseActivity.HandleWebException(e, activity, null, false);
				pb_loadContacts.Visibility = ViewStates.Gone;
			}
			return v;
		}

		/// <summary>
		/// Renders the message view
		/// </summary>
		private View renderLabMessage()
		{
			// Builds the message form. All four fields are required before a send, and a
			// successful send stores the name, e-mail and phone as new defaults.
			View v = inflater.Inflate(Resource.Layout.laboratory_info_message_tab, null);

			et_lab_message = v.FindViewById<EditText>(Resource.Id.et_lab_message);
			Button bu_send_message = v.FindViewById<Button>(Resource.Id.bu_send_lab_message);
			EditText nameText = v.FindViewById<EditText>(Resource.Id.nameText);
			EditText emailText = v.FindViewById<EditText>(Resource.Id.emailText);
			EditText phoneText = v.FindViewById<EditText>(Resource.Id.phoneText);
			Button historyButton = v.FindViewById<Button>(Resource.Id.historyButton);

			nameText.SetHintTextColor(Color.LightGray);
			emailText.SetHintTextColor(Color.LightGray);
			phoneText.SetHintTextColor(Color.LightGray);
			et_lab_message.SetHintTextColor(Color.LightGray);

			// The field's current text is the fallback when no default has been saved yet.
			nameText.Text = prefs.GetString("default_fullname", nameText.Text);
			emailText.Text = prefs.GetString("default_mail", emailText.Text);
			phoneText.Text = prefs.GetString("default_phone", phoneText.Text);

			bu_send_message.Click += async delegate
			{
				try
				{

					// Sending is blocked unless the e-mail and phone pass the validators and both
					// the message and name contain something other than whitespace.
					if (!IsValidEmail(emailText.Text) || !IsValidPhoneNumber(phoneText.Text) || string.IsNullOrWhiteSpace(et_lab_message.Text) || string.IsNullOrWhiteSpace(nameText.Text))
					{
						Toast.MakeText(activity, Resources.GetString(Resource.String.fillTextFields), ToastLength.Short).Show();
						return;
					}

					// Disabled while the request runs, so repeated taps cannot send twice. It is
					// re-enabled after success and in the catch block.
					bu_send_message.Enabled = false;
					hideKeyboard();
					// Reads the result id from the arguments again, with the same key and default
					// as resultId.
					await App.WebCore.Result.SendMessageForResultAsync(Arguments.GetInt("ResultId", 0), et_lab_message.Text, emailText.Text, phoneText.Text, nameText.Text);
					// The defaults are stored only after the server call returns without an
					// exception.
					prefEdit.PutString("default_fullname", nameText.Text);
					prefEdit.PutString("default_mail", emailText.Text);
					prefEdit.PutString("default_phone", phoneText.Text);
					prefEdit.Commit();

					global::Android.App.AlertDialog.Builder antwort_ja = new global::Android.App.AlertDialog.Builder(activity, Resource.Style.Theme_Holo_Dialog_Alert);
					antwort_ja.SetTitle(Resource.String.Information);
					antwort_ja.SetMessage(Resources.GetString(Resource.String.send_success));
					antwort_ja.SetPositiveButton(Resource.String.ok, delegate
					{
						// Only the message is cleared, when OK is tapped. The name, e-mail and
						// phone stay for the next message.
						et_lab_message.Text = "";
					});

					antwort_ja.Create();
					antwort_ja.Show();

					bu_send_message.Enabled = true;
				}
				catch (WebException ex)
				{
					// Re-enabled first so the user can retry after the error dialogs.
					bu_send_message.Enabled = true;
					BaseActivity.HandleWebException(ex, activity, null, false);
					global::Android.App.AlertDialog.Builder antwort_ja = new global::Android.App.AlertDialog.Builder(activity, Resource.Style.Theme_Holo_Dialog_Alert);
					antwort_ja.SetTitle(Resource.String.Attention);
					antwort_ja.SetMessage(Resources.GetString(Resource.String.send_error));
					antwort_ja.SetPositiveButton(Resource.String.ok, delegate
					{
					});
					antwort_ja.Create();
					antwort_ja.Show();
				}

			};

			if (!historyAvailable)
			{
				// Disabled when OnCreate found no history or its request failed.
				historyButton.Enabled = false;
			}
			historyButton.Click += delegate
			{
				hideKeyboard();

				// In two-pane mode, the history fragment is added to itemDetailContainer on the
				// back stack and this fragment is hidden. OnCreate's Show call and the back-stack
				// handler undo this when the user returns.
				if (Arguments.GetBoolean("TwoPane", false))
				{
					Bundle args = new Bundle();
					args.PutInt("resultId", resultId);
					args.PutBoolean("TwoPane", Arguments.GetBoolean("TwoPane"));

					LabMessageHistoryFragment fragment = new LabMessageHistoryFragment();
					fragment.Arguments = args;
					activity.FragmentManager.BeginTransaction()
						.Add(Resource.Id.itemDetailContainer, fragment, "LabMessageHistoryFragment")
						.AddToBackStack("LabMessageHistoryFragment")
						.Hide(this)
						.Commit();
				}
				else
				{
					// In single-pane mode, the history opens as its own activity with the result
					// id and the TwoPane flag as extras.
					Intent intent = new Intent(activity, typeof(LabMessageHistoryActivity));
					intent.PutExtra("resultId", resultId);
					intent.PutExtra("TwoPane", Arguments.GetBoolean("TwoPane"));
					StartActivity(intent);
				}
			};

			return v;
		}
	}
}
