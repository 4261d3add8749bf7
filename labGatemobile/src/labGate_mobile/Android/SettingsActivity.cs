/*
 * Builds the settings screen in three sections: push messages, general and account. The six
 * push-switch rows come from the settings layout and are moved under a push section header. On
 * every start their values are loaded from the server, and toggling any of them sends all six
 * back. The general section holds a reference-graph switch stored through SettingsService. The
 * account rows either put a fragment into the detail container, when the layout has one, or start
 * a separate activity, and the touch-id row is added only when the stored "hasFingerPrint" flag is
 * true.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using Telvenor.Core.Logging;
using Telvenor.Core.Service;
using Android.Views;
using Android.Preferences;
using System;
using System.Net;
using fenlaNex.Core.Api.V2.Common;
using fenlaNex.Core.Rest;
using fenlaNex.Core.Api.V2.Response;
using Settings = labGate_mobile.Android.Resources.Services.Settings;
using Android.Content;

namespace labGate_mobile.Android
{
	[Activity(Theme = "@style/AppTheme", Label = "@string/men_entry_settings")]
	public class SettingsActivity : MenueActivity
	{
		ILogger Logger = LoggingFactory.GetLogger(typeof(SettingsActivity));

		ISettingsService settingsService = SettingsService.GetInstance();

		/// <summary>
		/// The account row that was tapped last, set by both click handlers in either pane mode. It
		/// is static, so it outlives this activity instance.
		/// </summary>
		public static View view { get; set; }

		LayoutInflater layout_inflater;

		LinearLayout ll_settings;

		/// <summary>
		/// Opened on the same preferences file that SettingsService reads (the app name, private
		/// mode). Here it is read only for the "hasFingerPrint" flag in init.
		/// </summary>
		global::Android.Content.ISharedPreferences prefs;

		/// <summary>
		/// Set once in OnCreate. The account click handlers read it when clicked, to choose between
		/// a fragment and an activity.
		/// </summary>
		bool twoPane = false;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			// Must be assigned before init runs, because init reads "hasFingerPrint" from it.
			prefs = global::Android.App.Application.Context.GetSharedPreferences(Settings.CurrentSettings.AppName, global::Android.Content.FileCreationMode.Private);

			SetActionBarButton(Resource.Layout.settings);

			// The layout is two-pane exactly when it contains the itemDetailContainer view that
			// the account fragments are placed into.
			if(FindViewById<View>(Resource.Id.itemDetailContainer) != null)
			{
				twoPane = true;
			}


			init();
		}

		protected override void OnStart()
		{
			base.OnStart();

			// OnStart runs after OnCreate and again each time the activity comes back to the
			// foreground, so the push switches are reloaded from the server every time.
			refresh_push_buttons();

		}

		/// <summary>
		/// Reads all six switches together, so a change to one switch sends the complete set of
		/// push flags to the server.
		/// </summary>
		async void savePushSettings()
		{

			Switch tb_normal_result = FindViewById<Switch>(Resource.Id.tb_normal_result);
			Switch tb_urgent_result = FindViewById<Switch>(Resource.Id.tb_urgent_result);
			Switch tb_confirmable_result = FindViewById<Switch>(Resource.Id.tb_confirmable_result);
			Switch tb_patho_result = FindViewById<Switch>(Resource.Id.tb_patho_result);
			Switch tb_highPatho_result = FindViewById<Switch>(Resource.Id.tb_highPatho_result);
			Switch tb_news = FindViewById<Switch>(Resource.Id.tb_news);


			PushProperties pushProperties = new PushProperties()
			{

				PushNormal = tb_normal_result.Checked,
				PushUrgent = tb_urgent_result.Checked,
				PushConfirmable = tb_confirmable_result.Checked,
				PushPatho = tb_patho_result.Checked,
				PushHighPatho = tb_highPatho_result.Checked,
				PushNews = tb_news.Checked
			};


			try
			{
				GetPushSettingsResponse pushSettingReponse = await App.WebCore.PushSetting.GetPushSettingsAsync();

				// The server receives the full PushProperties built above, that is, the current
				// state of every switch.
				await App.WebCore.PushSetting.SetPushSettingsAsync(pushProperties);

			}
			catch(WebException ex)
			{
				// A failed save shows the push-settings error message through the shared handler.
				HandleWebException(ex, this, Resources.GetString(Resource.String.pushSettingsSetError));
			}

		}



		/// <summary>
		/// The switches are set from the server while the change handlers are detached, so filling
		/// them in does not trigger a save.
		/// </summary>
		async void refresh_push_buttons()
		{
			Logger.Debug("referesh push buttons");

			Switch tb_normal_result = FindViewById<Switch>(Resource.Id.tb_normal_result);
			Switch tb_urgent_result = FindViewById<Switch>(Resource.Id.tb_urgent_result);
			Switch tb_confirmable_result = FindViewById<Switch>(Resource.Id.tb_confirmable_result);
			Switch tb_patho_result = FindViewById<Switch>(Resource.Id.tb_patho_result);
			Switch tb_highPatho_result = FindViewById<Switch>(Resource.Id.tb_highPatho_result);
			Switch tb_news = FindViewById<Switch>(Resource.Id.tb_news);

			// Attached again below; this start must not add a second handler to each switch.
			tb_normal_result.CheckedChange -= PushSwitch_CheckedChange;
			tb_urgent_result.CheckedChange -= PushSwitch_CheckedChange;
			tb_confirmable_result.CheckedChange -= PushSwitch_CheckedChange;
			tb_patho_result.CheckedChange -= PushSwitch_CheckedChange;
			tb_highPatho_result.CheckedChange -= PushSwitch_CheckedChange;
			tb_news.CheckedChange -= PushSwitch_CheckedChange;

			try
			{
				// The change handlers stay detached while this call is awaited, so a switch
				// changed during the load does not start a save.
				GetPushSettingsResponse pushSettingReponse = await App.WebCore.PushSetting.GetPushSettingsAsync();

				tb_normal_result.Checked = pushSettingReponse.PushNormal;
				tb_urgent_result.Checked = pushSettingReponse.PushUrgent;
				tb_confirmable_result.Checked = pushSettingReponse.PushConfirmable;
				tb_patho_result.Checked = pushSettingReponse.PushPatho;
				tb_highPatho_result.Checked = pushSettingReponse.PushHighPatho;
				tb_news.Checked = pushSettingReponse.PushNews;

				// The switches are made visible here, after the server values have been filled in.
				tb_normal_result.Visibility = ViewStates.Visible;
				tb_urgent_result.Visibility = ViewStates.Visible;
				tb_confirmable_result.Visibility = ViewStates.Visible;
				tb_patho_result.Visibility = ViewStates.Visible;
				tb_highPatho_result.Visibility = ViewStates.Visible;
				tb_news.Visibility = ViewStates.Visible;


			}
			catch(WebException ex)
			{
				HandleWebException(ex, this, Resources.GetString(Resource.String.pushSettingsGetError));
			}

			// The handlers are attached again whether or not the load succeeded, so later toggles
			// still save even after a failed load.
			tb_normal_result.CheckedChange += PushSwitch_CheckedChange;
			tb_urgent_result.CheckedChange += PushSwitch_CheckedChange;
			tb_confirmable_result.CheckedChange += PushSwitch_CheckedChange;
			tb_patho_result.CheckedChange += PushSwitch_CheckedChange;
			tb_highPatho_result.CheckedChange += PushSwitch_CheckedChange;
			tb_news.CheckedChange += PushSwitch_CheckedChange;
		}

		/// <summary>
		/// The sender is ignored. Any of the six switches triggers the same full save.
		/// </summary>
		void PushSwitch_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
		{
			savePushSettings();
		}


		/// <summary>
		/// Hides the click indicator of the given row, for example the row stored in view. A null
		/// view is ignored.
		/// </summary>
		public static void RefreshButtons(View view, string reason = "")
		{
			if(view != null)
				view.FindViewById<LinearLayout>(Resource.Id.listClickIndicator).Visibility = ViewStates.Invisible;
		}

		/// <summary>
		/// Arranges the whole settings list. The push rows are taken out of ll_settings and added
		/// again later, so that they follow their section header. The final order is the push
		/// header, six push rows, general header, ref-graph row, account header, change-password
		/// row, divider and the optional touch-id row.
		/// </summary>
		private void init()
		{

			layout_inflater = LayoutInflater.From(this);

			ll_settings = (LinearLayout)FindViewById<LinearLayout>(Resource.Id.ll_settings);

			// The section layout is inflated once for each of the three headers, because an
			// Android view can have only one parent.
			View pushSectionView = layout_inflater.Inflate(Resource.Layout.section, null);
			TextView tv_push_section_title = pushSectionView.FindViewById<TextView>(Resource.Id.tvSectionText);

			RelativeLayout normal_result_view = FindViewById<RelativeLayout>(Resource.Id.rl_push_normal_result);
			RelativeLayout urgent_result_view = FindViewById<RelativeLayout>(Resource.Id.rl_push_urgent_result);
			RelativeLayout confirmable_result_view = FindViewById<RelativeLayout>(Resource.Id.rl_push_confirmable_result);
			RelativeLayout patho_result_view = FindViewById<RelativeLayout>(Resource.Id.rl_push_patho_result);
			RelativeLayout highPatho_result_view = FindViewById<RelativeLayout>(Resource.Id.rl_push_highPatho_result);
			RelativeLayout news_view = FindViewById<RelativeLayout>(Resource.Id.rl_push_news);

			// A view that still has a parent cannot be added to a layout again, so each push row
			// is removed before it is re-added below.
			ll_settings.RemoveView(normal_result_view);
			ll_settings.RemoveView(urgent_result_view);
			ll_settings.RemoveView(confirmable_result_view);
			ll_settings.RemoveView(patho_result_view);
			ll_settings.RemoveView(highPatho_result_view);
			ll_settings.RemoveView(news_view);


			// Application general settings
			View generalSectionView = layout_inflater.Inflate(Resource.Layout.section, null);
			TextView tv_general_section_title = generalSectionView.FindViewById<TextView>(Resource.Id.tvSectionText);
			tv_general_section_title.Text = this.Resources.GetString(Resource.String.generalSettings_sectionTitle);

			View generalRefgraphView = LayoutInflater.Inflate(Resource.Layout.generalSettings, null);

			Switch refgraphSwitch = generalRefgraphView.FindViewById<Switch>(Resource.Id.switch_showRefGraph);
			// The switch starts from the stored value, which is true when it was never set.
			refgraphSwitch.Checked = this.settingsService.GetShowRefGraph();
			refgraphSwitch.CheckedChange += (object sender, global::Android.Widget.CompoundButton.CheckedChangeEventArgs e) =>
			{
				// Each toggle is written to preferences at once, with no separate save step.
				this.settingsService.SetShowRefGraph(e.IsChecked);
			};

			View accountSectionView = layout_inflater.Inflate(Resource.Layout.section, null);
			TextView tv_account_section_title = accountSectionView.FindViewById<TextView>(Resource.Id.tvSectionText);

			View accountChangePasswordView = LayoutInflater.Inflate(Resource.Layout.simpleListItem1, null);
			TextView accountChangePasswordTextView = accountChangePasswordView.FindViewById<TextView>(Resource.Id.textRow);
			accountChangePasswordTextView.Text = this.Resources.GetString(Resource.String.ChangePassword);
			LinearLayout cpClickIndicator = accountChangePasswordView.FindViewById<LinearLayout>(Resource.Id.listClickIndicator);
			View accountProvideCodeView = LayoutInflater.Inflate(Resource.Layout.simpleListItem1, null);
			TextView accountProvideCodeTextView = accountProvideCodeView.FindViewById<TextView>(Resource.Id.textRow);
			accountProvideCodeTextView.Text = this.Resources.GetString(Resource.String.touchId);
			LinearLayout tiClickIndicator = accountProvideCodeView.FindViewById<LinearLayout>(Resource.Id.listClickIndicator);

			// Both indicators start hidden. Tapping an account row shows its own indicator and
			// hides the other one, which marks the selected row.
			cpClickIndicator.Visibility = ViewStates.Invisible;
			tiClickIndicator.Visibility = ViewStates.Invisible;

			accountChangePasswordView.Click += (sender, e) =>
			{

				cpClickIndicator.Visibility = ViewStates.Visible;
				tiClickIndicator.Visibility = ViewStates.Invisible;
				// In two-pane mode the change-password fragment replaces whatever is in the detail
				// container, and it gets twoPane true in its arguments. Otherwise
				// ChangePasswordActivity starts with twoPane false as an extra.
				if(twoPane)
				{
					ChangePasswordFragment fragment = new ChangePasswordFragment();

					Bundle arguments = new Bundle();
					arguments.PutBoolean("twoPane", twoPane);
					fragment.Arguments = arguments;

					FragmentManager.BeginTransaction()
						.Replace(Resource.Id.itemDetailContainer, fragment)
						.Commit();

					view = accountChangePasswordView;

				}
				else
				{
					Intent intent = new Intent(this, typeof(ChangePasswordActivity));

					intent.PutExtra("twoPane", twoPane);
					StartActivity(intent);

					view = accountChangePasswordView;
				}
			};

			// Works like the change-password handler, but uses TouchIdFragment or TouchIdActivity
			// and swaps which indicator is shown.
			accountProvideCodeView.Click += (sender, e) =>
			{
				cpClickIndicator.Visibility = ViewStates.Invisible;
				tiClickIndicator.Visibility = ViewStates.Visible;
				if(twoPane)
				{

					TouchIdFragment fragment = new TouchIdFragment();

					Bundle arguments = new Bundle();
					arguments.PutBoolean("twoPane", twoPane);
					fragment.Arguments = arguments;

					FragmentManager.BeginTransaction()
						.Replace(Resource.Id.itemDetailContainer, fragment)
						.Commit();

					view = accountProvideCodeView;
				}
				else
				{
					Intent intent = new Intent(this, typeof(TouchIdActivity));

					intent.PutExtra("twoPane", twoPane);
					StartActivity(intent);
					view = accountProvideCodeView;
				}

			};






			tv_push_section_title.Text = this.Resources.GetString(Resource.String.push_messages);

			tv_account_section_title.Text = this.Resources.GetString(Resource.String.account);

			// The six push rows share the setting-row background color. The two account rows use
			// the dashboard_row drawable instead.
			normal_result_view.SetBackgroundColor(this.Resources.GetColor(Resource.Color.setting_row_background));
			urgent_result_view.SetBackgroundColor(this.Resources.GetColor(Resource.Color.setting_row_background));
			confirmable_result_view.SetBackgroundColor(this.Resources.GetColor(Resource.Color.setting_row_background));
			patho_result_view.SetBackgroundColor(this.Resources.GetColor(Resource.Color.setting_row_background));
			highPatho_result_view.SetBackgroundColor(this.Resources.GetColor(Resource.Color.setting_row_background));
			news_view.SetBackgroundColor(this.Resources.GetColor(Resource.Color.setting_row_background));

			accountChangePasswordView.Background = this.Resources.GetDrawable(Resource.Drawable.dashboard_row);
			accountProvideCodeView.Background = this.Resources.GetDrawable(Resource.Drawable.dashboard_row);

			// Divider 2 pixels high that spans the full width, placed after the change-password
			// row.
			LinearLayout empty_view = new LinearLayout(this);
			empty_view.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, 2);
			empty_view.SetBackgroundColor(this.Resources.GetColor(Resource.Color.background));

			ll_settings.AddView(pushSectionView);

			ll_settings.AddView(normal_result_view);
			ll_settings.AddView(urgent_result_view);
			ll_settings.AddView(confirmable_result_view);
			ll_settings.AddView(patho_result_view);
			ll_settings.AddView(highPatho_result_view);
			ll_settings.AddView(news_view);

			ll_settings.AddView(generalSectionView);
			ll_settings.AddView(generalRefgraphView);

			ll_settings.AddView(accountSectionView);
			ll_settings.AddView(accountChangePasswordView);
			ll_settings.AddView(empty_view);

			// The flag defaults to false when missing, so without a stored true value the touch-id
			// row is never added.
			if(prefs.GetBoolean("hasFingerPrint", false))
			{
				ll_settings.AddView(accountProvideCodeView);
			}









		}
	}
}
