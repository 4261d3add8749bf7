/*
 * Fetches the laboratories from App.WebCore.Laboratory and lists their names. Tapping one opens
 * BidDocumentActivity with that laboratory serialized to JSON under the "elvs" extra. The list
 * keeps the response order, so the tapped position indexes straight into the response. On a
 * WebException the spinner is hidden and the exception goes to HandleWebException with the
 * lab_contact_failed message.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

using fenlaNex.Core;
using fenlaNex.Core.Api.V2.Response;
using fenlaNex.Core.Rest;


namespace labGate_mobile.Android
{
    [Activity(Label = "@string/my_bid_label", Theme = "@style/AppTheme")]
    public class BidDocumentLabsActivity : MenueActivity
    {
        ListView listLabs;
        ProgressBar labProgress;
        string[] items;
        ISharedPreferences prefs;
        ISharedPreferencesEditor prefEdit;

        protected override async void OnCreate(global::Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);

            SetActionBarButton(Resource.Layout.LabContact);

            listLabs = (ListView)FindViewById(Resource.Id.listLabs);
            labProgress = (ProgressBar)FindViewById(Resource.Id.labProgress);
            labProgress.Visibility = ViewStates.Visible;
            try
			{
				// fetch ELV infos from webserver
                IList<GetLaboratoriesResponse> labs = await App.WebCore.Laboratory.GetAsync();

                // Convert the retreived information into something that can be easily shown in the ui.
				int count = 0;
				// items is filled in the same order as labs, so the adapter position e.Position
				// matches labs[e.Position].
				items = new string[labs.Count];
				foreach (GetLaboratoriesResponse labInfo in labs)
				{
					items[count] = labInfo.Name;
					count++;
				}

                // Show the server response on the app
                listLabs.Adapter = new ArrayAdapter<string>(this, Resource.Layout.simpleListItem1, Resource.Id.textRow, items);
                labProgress.Visibility = ViewStates.Gone;

				// The handler is attached only after a successful load, so a tap cannot happen
				// before labs exists.
				listLabs.ItemClick += (s, e) =>
                {
    				// get the correct entry and create message.
    				View linLay = e.View;
    				TextView elvTv = linLay.FindViewById<TextView>(Resource.Id.textRow);
    				View childView = linLay.FindViewById<LinearLayout>(Resource.Id.listClickIndicator);
    				childView.Visibility = ViewStates.Visible;

    				// IndexOfChild counts the ListView's visible child views, not adapter
    				// positions. The index is stored under "child3" in shared preferences so the
    				// next tap can hide the previously marked row's indicator.
    				int listChild = listLabs.IndexOfChild(linLay);
    				prefs = Application.Context.GetSharedPreferences(Settings.CurrentSettings.AppName, FileCreationMode.Private);
    				prefEdit = prefs.Edit();
                    if (prefs.GetInt("child3", 0) != listLabs.IndexOfChild(linLay))
                    {
                        if (listLabs.GetChildAt(prefs.GetInt("child3", 0)) != null)
                        {
                            listLabs.GetChildAt(prefs.GetInt("child3", 0)).FindViewById<LinearLayout>(Resource.Id.listClickIndicator).Visibility = ViewStates.Invisible;
                        }
                    }
                    prefEdit.PutInt("child3", listChild);
                    prefEdit.Commit();					
					Intent newActivity = new Intent(this, typeof(BidDocumentActivity));
                    newActivity.PutExtra("elvs", Tools.ConvertObjectToJson(labs[e.Position]));
					this.StartActivity(newActivity);

					// The indicator is hidden again right after the activity starts, so the row
					// does not stay marked when the user comes back.
					childView.Visibility = ViewStates.Invisible;
    			};
		    }
		    catch (System.Net.WebException e)
		    {
                labProgress.Visibility = ViewStates.Gone;
                HandleWebException(e, this, Resources.GetString(Resource.String.lab_contact_failed));
		    }
        }
    }
}
