/*
 * Loads the patients once in OnCreate through App.MobileApiExtendsion.Patient and shows them in an
 * AlphaRegisterListAdapter built on PatientsGroupItemAccess with GenderTranslate. A clicked
 * patient is passed as JSON to NewDashboardActivity. The handlers are attached before the load
 * starts, so patients, itemAccess and adapter stay null until the await returns. The progress bar
 * stays visible during that time and is hidden afterwards.
 */
using System;
using System.Collections.Generic;
using System.Net;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;

using fenlaNex.Core.Api.V2.Request;
using fenlaNex.Core.Service.V1.Patient;
using labGate_mobile.Android.Register;
using Telvenor.Core.Logging;

namespace labGate_mobile.Android
{
    /// <summary>
    /// The patients of all senders as an A-Z register, filtered by the search text; a patient
    /// opens the result list of that patient.
    /// </summary>
    [Activity(Label = "@string/patients_all", Theme = "@style/AppTheme")]
    public class PatientsActivity : MenueActivity
    {
        private ILogger Logger = LoggingFactory.GetLogger(typeof(PatientsActivity));

        private ListView listPats;
        private ProgressBar patsProgress;
        private EditText patsTxtSearch;

        private List<GetByIdResponse.PatientInfo> patients;
        private PatientsGroupItemAccess itemAccess;
        private AlphaRegisterListAdapter<GetByIdResponse.PatientInfo> adapter;

        /// <summary>
        /// The method returns to Android at the first await. The views and handlers are set up
        /// before that point, and the list only after the load.
        /// </summary>
        protected override async void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetActionBarButton(Resource.Layout.Patients);

            listPats = FindViewById<ListView>(Resource.Id.listPats);
            patsProgress = FindViewById<ProgressBar>(Resource.Id.patsProgress);
            patsTxtSearch = FindViewById<EditText>(Resource.Id.patsTxtSearch);
            patsProgress.Visibility = ViewStates.Visible;

            // The filter matches the last name (the section text) anywhere in it.
            patsTxtSearch.TextChanged += (object sender, TextChangedEventArgs e) =>
            {
                // The adapter is null until the load has finished, so text typed earlier filters
                // nothing.
                adapter?.Filter.InvokeFilter(patsTxtSearch.Text);
            };

            // The row id is the patient's index in the unfiltered list.
            listPats.ItemClick += (sender, e) =>
            {
                // Indexing the full list by the row id keeps a filtered view opening the right
                // patient. The cast narrows the long row id to int.
                GetByIdResponse.PatientInfo patient = patients[(int)e.Id];
                var intent = new Intent(this, typeof(NewDashboardActivity));
                // An Intent extra cannot hold the object itself, so the patient travels as a JSON
                // string.
                intent.PutExtra("patient", Newtonsoft.Json.JsonConvert.SerializeObject(patient));
                intent.PutExtra("canGoBack", true);
                intent.PutExtra("days_in_past", 65535);
                // The week bounds are empty strings here, whereas the start after login passes the
                // bounds of the current week.
                intent.PutExtra("StartOfWeek", "");
                intent.PutExtra("EndOfWeek", "");
                intent.PutExtra("SearchType", ResultSearchType.NotArchived.ToString());
                // The title is taken from the same item access that the adapter was built with.
                intent.PutExtra("title", itemAccess.GetItemText(patient));
                StartActivity(intent);
            };

            try
            {
                patients = await App.MobileApiExtendsion.Patient.GetPatientsListAsync("");
                Logger.Debug("Patients: " + patients.Count);

                itemAccess = new PatientsGroupItemAccess(new GenderTranslate(this));
                adapter = new AlphaRegisterListAdapter<GetByIdResponse.PatientInfo>(this, itemAccess, patients);
                listPats.Adapter = adapter;
                // An empty list still gets its adapter; the toast only tells the user that there
                // is nothing to show.
                if (patients.Count == 0)
                {
                    Toast.MakeText(this, Resources.GetString(Resource.String.no_Patients), ToastLength.Long).Show();
                }
            }
            catch (WebException e)
            {
                HandleWebException(e, this, Resources.GetString(Resource.String.load_fail));
            }
            // This line is reached after a success and after a caught WebException alike.
            patsProgress.Visibility = ViewStates.Gone;
        }
    }
}
