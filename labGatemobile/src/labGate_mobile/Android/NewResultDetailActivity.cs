/*
 * Shows one lab result in detail on Android. NewResultDetailActivity takes the result JSON from
 * its intent and, on first creation only, hosts a ResultDetailFragment in the itemDetailContainer
 * view. AnalytViewFragment shows one analyte of a result. Its OnCreate decodes the result and the
 * analyte entry from the fragment arguments and awaits the patient's value trend for that test. It
 * then adds one row per section into the containers that OnCreateView looked up. Two rows can be
 * tapped: they open a fragment in the same container in two-pane mode, or a separate activity
 * otherwise, and pass the data on as JSON strings and plain values.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.View;
using Newtonsoft.Json;
using System;
using fenlaNex.Core;
using Java.Util;
using System.Net;
using System.Collections.Generic;
using fenlaNex.Core.Rest;
using fenlaNex.Mobile;
using Telvenor.Core.Logging;
using fenlaNex.Core.Api.V2.Request;
using Markdig;
using Android.Text;
using Android.Runtime;

namespace labGate_mobile.Android
{
    /// <summary>
    /// Hosts the result detail screen, which hands the result it receives on to a
    /// ResultDetailFragment.
    /// </summary>
    [Activity(Label = "@string/order_detail_activity_label", Theme = "@style/AppTheme")]
    public class NewResultDetailActivity : MenueActivity
    {
        /// <summary>
        /// Deserializes the "Result" extra and serializes it again, so the fragment gets the same
        /// data as JSON under the same key, plus the TwoPane flag (false when the extra is absent).
        /// </summary>
        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The fragment added below targets itemDetailContainer, so that view must be present
            // in the activity's content before the transaction commits.
            SetActionBarButton(Resource.Layout.ContainerActivity);

            // Create the detail fragment and add it to the activity
            // using a fragment transaction.
            var result = (fenlaNex.Core.Api.V2.Response.GetNewestResultResponse)fenlaNex.Core.Tools.ConvertJsonToObject<fenlaNex.Core.Api.V2.Response.GetNewestResultResponse>(Intent.GetStringExtra("Result"));

            // On recreation the FragmentManager restores the existing fragment itself, so adding
            // it only when there is no saved state keeps a second copy out of the container.
            if (savedInstanceState == null)
            {
                var arguments = new Bundle();

                arguments.PutString("Result", fenlaNex.Core.Tools.ConvertObjectToJson(result));
                arguments.PutBoolean("TwoPane", Intent.GetBooleanExtra("TwoPane", false));
                FragmentManager.BeginTransaction()
                        .Add(Resource.Id.itemDetailContainer, new ResultDetailFragment()
                        {
                            Arguments = arguments
                        })
                        .Commit();
            }
        }
    }

    /// <summary>
    /// Shows the patient, diagnosis, analyte name, value, reference range and comment for one
    /// analyte of a result, with rows that lead to the value trend process view and to analyte
    /// information.
    /// </summary>
    public class AnalytViewFragment : Fragment
    {
        ILogger Logger = LoggingFactory.GetLogger(typeof(AnalytViewFragment));
        private Activity activity;
        private View rootView;
        /// <summary>
        /// Laboratory id from the arguments, 0 when the key is absent; it is only passed on to the
        /// analyte information view.
        /// </summary>
        private int labId;
        /// <summary>
        /// The whole result, which supplies patient data, diagnosis, laboratory number and dates
        /// for the header and the patient row.
        /// </summary>
        private fenlaNex.Core.Api.V2.Response.GetNewestResultResponse Result;
        /// <summary>
        /// The single analyte entry shown here: test name and ident, value or value text, unit,
        /// flag, normal range and notes.
        /// </summary>
        private fenlaNex.Core.Api.V2.Response.GetResultDetailResponseResultEntry ResultDetails;
        LayoutInflater inflater;
        private TextView tvDeliveryLabel, tvDeliveryData;
        private TextView tvOrderLabel, tvOrderData;
        private TextView tvReportLabel, tvReportData;
        private LinearLayout ll_analytName, ll_diagnosis, ll_analytValue, ll_analytReferenceRange, ll_analytComment, ll_patient, ll_process, ll_elvdetails;
        /// <summary>
        /// Starts as an empty list so the count check in OnCreate sees 0 when the trend request
        /// throws a WebException.
        /// </summary>
        List<fenlaNex.Core.Api.V2.Response.GetValueTrendResponse> response = new List<fenlaNex.Core.Api.V2.Response.GetValueTrendResponse>();

        /// <summary>
        /// Looks up the section containers and header text views inside rootView. It must run after
        /// rootView is inflated and before any createSection call, because those calls add rows to
        /// these containers.
        /// </summary>
        void InitializeFirst()
        {
            ll_patient = (LinearLayout)rootView.FindViewById(Resource.Id.ll_patient);
            ll_diagnosis = (LinearLayout)rootView.FindViewById<LinearLayout>(Resource.Id.ll_diagnosis);
            ll_analytName = (LinearLayout)rootView.FindViewById(Resource.Id.ll_analytName);
            ll_analytValue = (LinearLayout)rootView.FindViewById(Resource.Id.ll_AnalytValue);
            ll_analytReferenceRange = (LinearLayout)rootView.FindViewById(Resource.Id.ll_AnalytReferenceRange);
            ll_analytComment = (LinearLayout)rootView.FindViewById(Resource.Id.ll_analytComment);
            ll_process = (LinearLayout)rootView.FindViewById(Resource.Id.ll_process);
            ll_elvdetails = (LinearLayout)rootView.FindViewById(Resource.Id.elvdetails);
            tvDeliveryLabel = (TextView)rootView.FindViewById(Resource.Id.tvDeliveryLabel);
            tvOrderLabel = (TextView)rootView.FindViewById(Resource.Id.tvOrderLabel);
            tvReportLabel = (TextView)rootView.FindViewById(Resource.Id.tvReportLabel);
            tvDeliveryData = (TextView)rootView.FindViewById(Resource.Id.tvDeliveryData);
            tvOrderData = (TextView)rootView.FindViewById(Resource.Id.tvOrderData);
            tvReportData = (TextView)rootView.FindViewById(Resource.Id.tvReportData);
        }


        /// <summary>
        /// Declared async void, so the framework gets control back at the await. OnCreateView then
        /// runs and fills rootView and the containers. The section building after the await relies
        /// on that.
        /// </summary>
        public override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Argument keys here are "labId", "ResultJSON" and "ResultDetailsJSON"; whoever
            // creates this fragment must use exactly these names.
            labId = Arguments.GetInt("labId", 0);
            Result = (fenlaNex.Core.Api.V2.Response.GetNewestResultResponse)fenlaNex.Core.Tools.ConvertJsonToObject<fenlaNex.Core.Api.V2.Response.GetNewestResultResponse>(Arguments.GetString("ResultJSON"));
            ResultDetails = (fenlaNex.Core.Api.V2.Response.GetResultDetailResponseResultEntry)fenlaNex.Core.Tools.ConvertJsonToObject<fenlaNex.Core.Api.V2.Response.GetResultDetailResponseResultEntry>(Arguments.GetString("ResultDetailsJSON"));
            activity = Activity;
            //for Xamarin.Android if we are here then we are returning to the tabbed layout from another fragment.
            if (this.IsHidden == true) {
                    Activity.FragmentManager.BeginTransaction().Show(this);
            }        

            // Removes any tabs left in the action bar and switches it to standard navigation so
            // this detail view shows no tabs.
            if (activity.ActionBar.TabCount > 0)
                {  // clean existing tabs
                    activity.ActionBar.RemoveAllTabs();   
                }
            activity.ActionBar.NavigationMode = ActionBarNavigationMode.Standard;
            // The title is set twice in a row; the test name set next is the one that stays.
            activity.Title = Resources.GetString(Resource.String.examination);
            // display analyt as action bar title
            activity.Title =  ResultDetails.Test.Name;
            // Runs on every back stack change of the activity. When this fragment is shown again
            // after a pushed fragment is popped, this puts the analyte name back in the title.
            activity.FragmentManager.BackStackChanged += (sender, e) =>
            {
                if (this.Tag == "AnalytViewFragment")
                {
                    // display analyt as action bar title
                    activity.Title =  ResultDetails.Test.Name;
                }
            };


            // Either early return leaves every section container empty, because no row is built.
            if (Result == null)
            {
                Logger.Debug("Result null");
                return;
            }

            if (ResultDetails == null)
            {
                Logger.Debug("Result Details null");
                return;
            }

            // Only a WebException is caught. In that case response stays empty and the process row
            // is hidden below.
            try
            {
                // The trend is requested per patient id and test ident, so it covers that one
                // analyte for this patient.
                var res = await App.WebCore.Result.GetValueTrendAsync(Result.Patient.Id, ResultDetails.Test.Ident);
                response = new List<fenlaNex.Core.Api.V2.Response.GetValueTrendResponse>(res);
            }
            catch (System.Net.WebException)
            {
            }

            // The inflater is taken from the activity here, after the await, because createSection
            // uses this field for every row.
            inflater = LayoutInflater.From(activity);
            // The patient row is always built; the diagnosis row only when the diagnosis text is
            // not blank, otherwise its container collapses.
            createSection(SectionType.Patient, ll_patient);
            if(!string.IsNullOrWhiteSpace(Result.Diagnosis))
                createSection(SectionType.Diagnosis, ll_diagnosis);
            else
                ll_diagnosis.Visibility = ViewStates.Gone;

            // Analyte name, value and range rows are always shown; the comment row appears only
            // when the notes are not blank.
            createSection(SectionType.AnalytName, ll_analytName);
            createSection(SectionType.Value, ll_analytValue);
            createSection(SectionType.Range, ll_analytReferenceRange);
            if(!string.IsNullOrWhiteSpace(ResultDetails.Notes))
                createSection(SectionType.Comment, ll_analytComment);
            else
                ll_analytComment.Visibility = ViewStates.Gone;
            Logger.Debug("Analyt Count "+response.Count.ToString());
            // The process row needs a numeric value and at least one trend entry. For example, a
            // text-only result or a failed trend request hides it.
            if (ResultDetails.Value.HasValue && response.Count > 0)
                createSection(SectionType.Button, ll_process);
            else
                ll_process.Visibility = ViewStates.Gone;

            // The analyte information row is always added last.
            createSection(SectionType.elvDetails, ll_elvdetails);
            
        }

        /// <summary>
        /// Inflates the layout without attaching it to the container, then fills the three header
        /// pairs. The result fields it reads come from Result as decoded in OnCreate.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater,
            ViewGroup container, Bundle savedInstanceState)
        {
            rootView = inflater.Inflate(Resource.Layout.AnalytView, container, false);

            InitializeFirst();

            tvDeliveryLabel.Text = Resources.GetString(Resource.String.Delivery);
            tvOrderLabel.Text = Resources.GetString(Resource.String.Order);
            tvReportLabel.Text = Resources.GetString(Resource.String.Report);
            // "{0:d}" uses the current culture's short date pattern; a missing laboratory or
            // report date shows "-".
            tvDeliveryData.Text = Result.LaboratoryDate.HasValue ? string.Format("{0:d}", Result.LaboratoryDate.Value) : "-";
            // A null laboratory number shows the localized unknown text; an empty string is shown
            // as it is.
            tvOrderData.Text = Result.LaboratoryNumber == null ? Resources.GetString(Resource.String.unknown) : Result.LaboratoryNumber;
            tvReportData.Text = Result.ReportDate.HasValue ? string.Format("{0:d}", Result.ReportDate.Value) : "-";
            return rootView;
        }


        /// <summary>
        /// Inflates one row for the given section without a parent and fills it. After the switch,
        /// the shared steps give the row the dashboard_row background and add it to the given
        /// container.
        /// </summary>
        private void createSection(SectionType type, LinearLayout layout){
            View row = null;
            switch (type)
            {
                case SectionType.Patient:
                    row = inflater.Inflate(Resource.Layout.patient_row, null);
                    var name = row.FindViewById<TextView>(Resource.Id.patientName);
                    var data = row.FindViewById<TextView>(Resource.Id.patientData);
                    
                    // Builds "Last, First": Lastname "Doe" with Firstname "Ann" gives "Doe, Ann";
                    // a blank last name gives just "Ann".
                    name.Text = string.IsNullOrWhiteSpace(Result.Patient.Lastname) ? "" : Result.Patient.Lastname + ", ";
                    name.Text += string.IsNullOrWhiteSpace(Result.Patient.Firstname) ? "" : Result.Patient.Firstname;

                    // Age is the difference of calendar years, less one before this year's birthday.
                    // For example, born 2000-12-31 gives 23 on 2024-01-01. A
                    // missing birth date yields -1, which suppresses the age below.
                    int age = Result.Patient.DateOfBirth != null ? Result.Patient.DateOfBirth.Date.AgeToday() : -1;
                    string gender = "";
                    // Each gender is mapped to a symbol; any other value leaves the symbol out of
                    // the data line.
                    if (Result.Patient.Gender == fenlaNex.Core.Api.V2.Common.Gender.Male) gender = "♂";
                    if (Result.Patient.Gender == fenlaNex.Core.Api.V2.Common.Gender.Female) gender = "♀";
                    if (Result.Patient.Gender == fenlaNex.Core.Api.V2.Common.Gender.Neutral) gender = "⚪";
                    // Parts are joined with ", ": a female patient aged 42 gives "♀, 42, "
                    // followed by the short birth date.
                    data.Text = string.IsNullOrWhiteSpace(gender) ? "" : gender + ", ";
                    data.Text += age < 0 ? "" : age.ToString() + ", ";
                    data.Text += Result.Patient.DateOfBirth == null ? "" : string.Format("{0:d}", Result.Patient.DateOfBirth);
                    break;

                case SectionType.Diagnosis:
                    row = inflater.Inflate(Resource.Layout.DataRow, null);
                    var tvHeaderDia = row.FindViewById<TextView>(Resource.Id.tvHeader);
                    var tvDia = row.FindViewById<TextView>(Resource.Id.tvText);
                    tvHeaderDia.Visibility = ViewStates.Visible;
                    tvHeaderDia.Text = Resources.GetString(Resource.String.diagnosis);
                    tvDia.Text = Result.Diagnosis;
                    break;
                case SectionType.AnalytName:
                    row = inflater.Inflate(Resource.Layout.DataRow, null);
                    var tvHeader = row.FindViewById<TextView>(Resource.Id.tvHeader);
                    var tvText = row.FindViewById<TextView>(Resource.Id.tvText);
                    tvHeader.Visibility = ViewStates.Visible;
                    tvHeader.Text = Resources.GetString(Resource.String.resultdetails);
                    tvText.Text = ResultDetails.Test.Name;
                    break;
                case SectionType.Value:
                    row = inflater.Inflate(Resource.Layout.DataRow, null);
                    var tvHeader2 = row.FindViewById<TextView>(Resource.Id.tvHeader);
                    var tvText2 = row.FindViewById<TextView>(Resource.Id.tvText);
                    tvHeader2.Visibility = ViewStates.Visible;
                    tvHeader2.Text = Resources.GetString(Resource.String.result);

                    // A numeric value shows with its unit, e.g. 7.1 and "mmol/l" give "7.1
                    // mmol/l"; without a number the free value text is used.
                    if (ResultDetails.Value.HasValue)
                        tvText2.Text = ResultDetails.Value + " " + ResultDetails.Unit; 
                    else
                        tvText2.Text = ResultDetails.ValueText;

                    // Flags "+" and "++" add " ↑", "-" and "--" add " ↓", and any other non-blank
                    // flag is added as it is. E.g. "7.1 mmol/l" with "+" becomes "7.1 mmol/l ↑".
                    // Every non-blank flag also switches the text to the patho_value color.
                    if (!string.IsNullOrWhiteSpace(ResultDetails.PathoFlag)) {
                        if (ResultDetails.PathoFlag == "++" || ResultDetails.PathoFlag == "+")
                        {
                            tvText2.Text += " ↑";
                        }
                        else if (ResultDetails.PathoFlag == "--" || ResultDetails.PathoFlag == "-")
                        {
                            tvText2.Text += " ↓";
                        }else
                            tvText2.Text += " " + ResultDetails.PathoFlag;

                        tvText2.SetTextColor(Resources.GetColor(Resource.Color.patho_value));
                    }

                    //Display empty values as not available
                    if (string.IsNullOrWhiteSpace(tvText2.Text))
                        tvText2.Text = Resources.GetString(Resource.String.notAvailable);

                    break;
                case SectionType.Range:
                    row = inflater.Inflate(Resource.Layout.DataRow, null);
                    var tvHeader3 = row.FindViewById<TextView>(Resource.Id.tvHeader);
                    var tvText3 = row.FindViewById<TextView>(Resource.Id.tvText);
                    tvHeader3.Visibility = ViewStates.Visible;
                    tvHeader3.Text = Resources.GetString(Resource.String.valueRange);
                    // Passes the low and high bounds and the normal text with two empty strings;
                    // the displayed range text comes entirely from DisplayUtils.
                    tvText3.Text = DisplayUtils.CalculateRefernceRangeNormalText(ResultDetails.NormalLow, ResultDetails.NormalHigh, ResultDetails.NormalText, "", "");
                    break;
                case SectionType.Comment:
                    row = inflater.Inflate(Resource.Layout.DataRow, null);
                    var tvHeader4 = row.FindViewById<TextView>(Resource.Id.tvHeader);
                    var tvText4 = row.FindViewById<TextView>(Resource.Id.tvText);
                    tvHeader4.Visibility = ViewStates.Visible;
                    tvHeader4.Text = Resources.GetString(Resource.String.comment);
                    // Converts the notes from Markdown to HTML with the advanced extensions. Soft
                    // line breaks are treated as hard ones, so a single newline in the notes
                    // becomes a visible line break.
                    var builder2 = new MarkdownPipelineBuilder().UseAdvancedExtensions().UseSoftlineBreakAsHardlineBreak();
                    var pipeline2 = builder2.Build();
                    var html2 = Markdig.Markdown.ToHtml(ResultDetails.Notes, pipeline2);
#pragma warning disable 0618
                    // The single-argument Html.FromHtml overload is obsolete, so warning 0618 is
                    // suppressed around it. The resulting spans render the converted notes.
                    tvText4.SetText(Html.FromHtml(html2), TextView.BufferType.Spannable);
#pragma warning restore 0618
                    break;
                // Row that opens the value trend process view; it shows only the process label and
                // the accessory icon, without a header.
                case SectionType.Button:
                    row = inflater.Inflate(Resource.Layout.DataRow, null);
                    var cgIcon = row.FindViewById<ImageView>(Resource.Id.accessory);
                    var processText = row.FindViewById<TextView>(Resource.Id.tvText);
                    processText.Text = Resources.GetString(Resource.String.process);

                    cgIcon.Visibility = ViewStates.Visible;

                    // On tap the row flashes the touch color. The raw ResultDetailsJSON argument,
                    // the diagnosis and the patient, serialized again, are forwarded. The
                    // dashboard_row background is restored at the end.
                    row.Click += (_, __) =>
                    {
                        row.SetBackgroundColor(Resources.GetColor(Resource.Color.touch));
                        
                        // In two-pane mode the process view replaces this fragment inside the same
                        // container instead of opening a new screen.
                        if (Arguments.GetBoolean("TwoPane", false))
                        {
                            var arguments = new Bundle();
                            arguments.PutString("ResultDetailsJSON", Arguments.GetString("ResultDetailsJSON"));
                            arguments.PutString("diagnosis", Result.Diagnosis);
                            arguments.PutString("PatientJSON", fenlaNex.Core.Tools.ConvertObjectToJson(this.Result.Patient));
                            arguments.PutBoolean("TwoPane", Arguments.GetBoolean("TwoPane", false));

                            ProcessViewFragment processViewFragment = new ProcessViewFragment();
                            processViewFragment.Arguments = arguments;
#pragma warning disable 0618
                            // Adding to the back stack and hiding this fragment lets Back pop the
                            // process view and show this one again, which fires the title handler
                            // registered in OnCreate.
                            this.activity.FragmentManager.BeginTransaction()
                                .Add(Resource.Id.itemDetailContainer, processViewFragment, "ProcessViewFragment")
                                .AddToBackStack("ProcessViewFragment")
                                .Hide(this)
                                .Commit();
                            
#pragma warning restore 0618
                        }
                        else
                        {
                            // In single-pane mode the same values go to ProcessViewActivitiy as
                            // intent extras under the same keys.
                            Intent intent = new Intent(activity, typeof(ProcessViewActivitiy));
                            intent.PutExtra("ResultDetailsJSON", Arguments.GetString("ResultDetailsJSON"));
                            intent.PutExtra("diagnosis", Result.Diagnosis);
                            intent.PutExtra("PatientJSON", fenlaNex.Core.Tools.ConvertObjectToJson(this.Result.Patient));
                            intent.PutExtra("TwoPane", Arguments.GetBoolean("TwoPane", false));

                            row.SetBackgroundResource(Resource.Drawable.dashboard_row);
                            StartActivity(intent);
                        }

                        row.SetBackgroundResource(Resource.Drawable.dashboard_row);
                    };

                    break;
                case SectionType.elvDetails:
                    // Row that opens the analyte information document; header plus test name and
                    // an accessory icon mark it as tappable.
                    row = inflater.Inflate(Resource.Layout.DataRow, null);
                    var accessory = row.FindViewById<ImageView>(Resource.Id.accessory);
                    var tvHeaderELV = row.FindViewById<TextView>(Resource.Id.tvHeader);
                    var tvELV = row.FindViewById<TextView>(Resource.Id.tvText);

                    tvHeaderELV.Visibility = ViewStates.Visible;
                    tvHeaderELV.Text = Resources.GetString(Resource.String.analytInformation);
                    tvELV.Text = ResultDetails.Test.Name;
                    accessory.Visibility = ViewStates.Visible;

                    // Same tap pattern as the process row. The target is keyed by test ident and
                    // laboratory id, and the test name goes along under "name".
                    row.Click += (_, __) =>
                    {
                        row.SetBackgroundColor(Resources.GetColor(Resource.Color.touch));

                        if (Arguments.GetBoolean("TwoPane", false))
                        {
                            var arguments = new Bundle();
                            // The entry id is always 0 here; ident and labId drive the lookup.
                            arguments.PutInt("entryId", 0);
                            arguments.PutString("ident", ResultDetails.Test.Ident);
                            arguments.PutInt("labId", labId);
                            arguments.PutString("name", ResultDetails.Test.Name);

                            BidDocumentContentFragment bidDocumentContentFragment = new BidDocumentContentFragment();
                            bidDocumentContentFragment.Arguments = arguments;
#pragma warning disable 0618
                            // Pushed onto the back stack with this fragment hidden, so Back
                            // returns to this analyte view.
                            this.activity.FragmentManager.BeginTransaction()
                                .Add(Resource.Id.itemDetailContainer, bidDocumentContentFragment, "BidDocumentContentFragment")
                                .AddToBackStack("BidDocumentContentFragment")
                                .Hide(this)
                                .Commit();
#pragma warning restore 0618
                        }
                        else
                        {
                            // The single-pane path sends the same four values as intent extras
                            // under the same keys.
                            Intent intent = new Intent(activity, typeof(BidDocumentContentActivity));
                            intent.PutExtra("entryId", 0);
                            intent.PutExtra("ident", ResultDetails.Test.Ident);
                            intent.PutExtra("labId", labId);
                            intent.PutExtra("name", ResultDetails.Test.Name);
                            row.SetBackgroundResource(Resource.Drawable.dashboard_row);
                            StartActivity(intent);
                        }

                        row.SetBackgroundResource(Resource.Drawable.dashboard_row);
                    };
                    break;
            }
            // Every built row gets the dashboard_row background here, after its case has filled
            // it.
            row.SetBackgroundResource(Resource.Drawable.dashboard_row);
            layout.AddView(row);
        }
    }
}
