/*
 * Builds the about screen in code by appending views to the ll_about container. For each of the
 * four entries it inflates a fresh section header and a fresh value row, fills them, and adds the
 * header before the row, so the order of the AddView calls is the order on screen. The values come
 * from the installed package, the current settings and string resources.
 */
using System;

using Java.Lang;
using Android.App;
using Android.OS;

using Android.Views;
using Android.Graphics;
using Android.Util;
using Android.Widget;
using Android.Content.Res;
using Android.Runtime;
using OxyPlot;
using OxyPlot.Xamarin.Android;
using OxyPlot.Series;
using Android.Net;
using Android.Content;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using labGate_mobile.Android;
using labGate_mobile.Android.Resources.Services.Settings;

namespace labGate_mobile.Android
{
	[Activity(Theme = "@style/AppTheme", Label = "@string/about_activity_label")]
	public class AboutActivity : MenueActivity
	{

		/// <summary>
		/// Builds four pairs of a section header and a value row, always in the same order:
		/// version, portal, developer, developer website.
		/// </summary>
		protected override void OnCreate(Bundle bundle)
		{
			// Android requires the base OnCreate to run first, or the activity fails when it is
			// created.
			base.OnCreate(bundle);

			// The about layout is passed here and ll_about is looked up in it on the next line, so
			// this call must come first.
			SetActionBarButton(Resource.Layout.about);
			LinearLayout ll_about = FindViewById<LinearLayout>(Resource.Id.ll_about);
			LayoutInflater layoutInflater = LayoutInflater.From(this);
			// Inflated with a null root, so the root layout attributes in the XML are ignored and
			// the container's default layout parameters apply when the view is added.
			View app_view = layoutInflater.Inflate(Resource.Layout.section, null);
			View title_view = layoutInflater.Inflate(Resource.Layout.about_row, null);
			TextView tv_title = app_view.FindViewById<TextView>(Resource.Id.tvSectionText);
			TextView tv_title_data = title_view.FindViewById<TextView>(Resource.Id.tv_about_data);
			tv_title.Text = this.Resources.GetString(Resource.String.version);
			// Uses the versionName from the installed package, so it matches the build on the
			// device.
			tv_title_data.Text = this.PackageManager.GetPackageInfo(this.PackageName, 0).VersionName;
			// The header goes in before its value row, so each label sits directly above its
			// value.
			ll_about.AddView(app_view);
			ll_about.AddView(title_view);

			View global_view = layoutInflater.Inflate(Resource.Layout.section, null);
			View global_title_view = layoutInflater.Inflate(Resource.Layout.about_row, null);
			TextView tv_global = global_view.FindViewById<TextView>(Resource.Id.tvSectionText);
			TextView tv_global_data = global_title_view.FindViewById<TextView>(Resource.Id.tv_about_data);
			// The resource string is a format pattern with the app name as argument {0}.
			tv_global.Text = string.Format(this.Resources.GetString(Resource.String.webPortal), Settings.CurrentSettings.AppName);
			// Shows the service address from the current settings, so it always matches the portal
			// the app talks to.
			tv_global_data.Text = Settings.CurrentSettings.WebserviceUrl;
			ll_about.AddView(global_view);
			ll_about.AddView(global_title_view);

			// Each pair gets newly inflated views because a view can have only one parent, and
			// adding an already attached view again would throw.
			View developer_view = layoutInflater.Inflate(Resource.Layout.section, null);
			View developer_title_view = layoutInflater.Inflate(Resource.Layout.about_row, null);
			TextView tv_developer = developer_view.FindViewById<TextView>(Resource.Id.tvSectionText);
			TextView tv_developer_data = developer_title_view.FindViewById<TextView>(Resource.Id.tv_about_data);
			tv_developer.Text = this.Resources.GetString(Resource.String.developer);
			tv_developer_data.Text = this.Resources.GetString(Resource.String.developer_data);
			ll_about.AddView(developer_view);
			ll_about.AddView(developer_title_view);

			View developer_website_view = layoutInflater.Inflate(Resource.Layout.section, null);
			View developer_website_title_view = layoutInflater.Inflate(Resource.Layout.about_row, null);
			TextView tv_developer_website = developer_website_view.FindViewById<TextView>(Resource.Id.tvSectionText);
			TextView tv_developer_data_website = developer_website_title_view.FindViewById<TextView>(Resource.Id.tv_about_data);
			tv_developer_website.Text = this.Resources.GetString(Resource.String.developerwebsite);
			// Set as plain text; no click handling is attached to this row.
			tv_developer_data_website.Text = this.Resources.GetString(Resource.String.developerwebsite_data);
			ll_about.AddView(developer_website_view);
			ll_about.AddView(developer_website_title_view);

		}
	}
}
