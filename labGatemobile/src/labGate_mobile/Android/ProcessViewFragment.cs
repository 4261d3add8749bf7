/*
 * Shows one patient's history for a single laboratory test: a header with name, gender symbol and
 * birth date with age, an optional diagnosis, a small trend graph and one row per trend value.
 * OnCreate decodes the result and patient from JSON arguments, builds the header strings and flag
 * bitmaps, then awaits the value trend from the web API. OnCreate returns to Android at that first
 * await, and OnCreateView, which Android calls after OnCreate, looks up the containers the
 * continuation later fills. Each row comes from createDataSection, which turns the pathological
 * flag into a coloured circle, a letter and an arrow. Tapping the graph opens a full trend view,
 * either as a fragment on the back stack or as a separate activity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using fenlaNex.Core.Api;
using fenlaNex.Core.Api.V2.Common;
using fenlaNex.Core.Api.V2.Response;
using fenlaNex.Core.Components;
using fenlaNex.Core.Rest;
using fenlaNex.Mobile;
using labGate_mobile.Core.Models;
using fenlaNex.Core;
using OxyPlot;
using OxyPlot.XamarinAndroid;

namespace labGate_mobile.Android
{
    /// <summary>
    /// Fragment that shows the result of each examination made per patient.
    /// </summary>
    public class ProcessViewFragment : Fragment
    {
        //Variables
        #region variables
        //Global variables
        Activity activity;
        View rootView;

        /// <summary>
        /// Decoded from the "ResultDetailsJSON" argument; its Test supplies the ident for the trend
        /// request and the name for the graph header.
        /// </summary>
        GetResultDetailResponseResultEntry ResultDetails;
        /// <summary>
        /// Decoded from the "PatientJSON" argument; its Id selects whose trend is loaded, and it is
        /// passed on again as JSON when the full graph is opened.
        /// </summary>
        PatientData Patient;
        LayoutInflater inflater;
        /// <summary>
        /// Kept in a field so OnDestroy can detach the same delegate instance that OnCreate
        /// attached.
        /// </summary>
        EventHandler backStackChangedHandler;

        //Patient Info
        string patientData = "";
        /// <summary>
        /// Filled in OnCreate before its first await, because OnCreateView copies this and
        /// patientData into the header text views.
        /// </summary>
        string patientBirthDate = "";


        //GUI ProcessView
        LinearLayout llDiagnosis;
        LinearLayout llTrendGraph;
        LinearLayout llTrendData;

        TextView leftLabel;
        TextView leftData;
        TextView rightLabel;
        TextView rightdata;

        ProgressBar pbLoadData;

        /// <summary>
        /// The three flag circles are drawn once per fragment and shared by every row that
        /// createDataSection builds.
        /// </summary>
        Bitmap noFlag;
        Bitmap highLowFlag;
        Bitmap veryHighLowFlag;

        //GUI constants
        const float fontSizeHeader = 12; //DPs
        const float fontSizeData = 10; //DPs

        /// <summary>
        /// Height in pixels of each flag bitmap, derived from 46 units by scalePixel; it must be
        /// set before createPathoFlag runs.
        /// </summary>
        int minRowHeight;

        #endregion

		#region OnCreate
		/// <summary>
		/// The argument bundle must hold "ResultDetailsJSON" and "PatientJSON"; "diagnosis" and
		/// "TwoPane" are optional.
		/// </summary>
		public async override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            ResultDetails = (GetResultDetailResponseResultEntry)Tools.ConvertJsonToObject<GetResultDetailResponseResultEntry>(Arguments.GetString("ResultDetailsJSON"));
            Patient = (PatientData)Tools.ConvertJsonToObject<PatientData>(Arguments.GetString("PatientJSON"));

            activity = Activity;

            // A fragment hidden by an earlier transaction, such as the one that opens the full
            // trend graph, is shown again here.
            if (IsHidden) activity.FragmentManager.BeginTransaction().Show(this).Commit();

            //Remove all tabs from the fragment if there's any
            if (activity.ActionBar.TabCount > 0)
            {
                activity.ActionBar.RemoveAllTabs();
            }

            activity.Title = Resources.GetString(Resource.String.process);

            activity.ActionBar.NavigationMode = ActionBarNavigationMode.Standard;

            // Detached in OnDestroy.
            backStackChangedHandler = (sender, e) =>
            {
                // The title is restored only when this instance was added under this tag, so other
                // fragments on the same back stack keep their own titles.
                if (this.Tag == "ProcessViewFragment")
                {
                    activity.Title = Resources.GetString(Resource.String.process);
                }
            };
            activity.FragmentManager.BackStackChanged += backStackChangedHandler;

            inflater = LayoutInflater.From(activity);

            // Must run before the createPathoFlag calls below, which size their bitmaps from
            // minRowHeight.
            minRowHeight = scalePixel(46);

            //Create patient data
            patientData += Patient.Gender == Gender.Male ? "♂ " : Patient.Gender == Gender.Female ? "♀ " : Patient.Gender == Gender.Other ? "⚪ " : "";
            // Blank name parts are skipped, so the text reads gender symbol, last name, a comma
            // and then the first name.
            patientData += !string.IsNullOrWhiteSpace(Patient.Lastname) ? Patient.Lastname + ", " : "";
            patientData += !string.IsNullOrWhiteSpace(Patient.Firstname) ? Patient.Firstname : "";

            if (Patient.DateOfBirth != null)
            {
                // The age is the difference between calendar years, less one before this year's
                // birthday; for example, born December 1990 and viewed in June 2024 gives 33.
                int age = Patient.DateOfBirth.Date.AgeToday();
                // The "d" format gives the short date pattern of the current culture, and the age
                // follows it in parentheses.
                patientBirthDate += string.Format("{0:d}", Patient.DateOfBirth);
                patientBirthDate += ", (" + age + ")";
            }

            // Rows without a flag get a white circle, single-step flags the path_high colour and
            // double-step flags the path_very_high colour.
            noFlag = createPathoFlag(global::Android.Graphics.Color.White);
            highLowFlag = createPathoFlag(Resources.GetColor(Resource.Color.path_high));
            veryHighLowFlag = createPathoFlag(Resources.GetColor(Resource.Color.path_very_high));

            try
            {
                // Only a WebException from this call or the rendering after it is caught; in that
                // case the progress bar stays visible and no sections are added.
                var trendPoints = await App.WebCore.Result.GetValueTrendAsync(Patient.Id, ResultDetails.Test.Ident, null, null);
                // The user may have left while the data was loading.
                if (!IsAdded) return;

                //Hide the processbar
                pbLoadData.Visibility = ViewStates.Gone;

                //Check if there is a diagnosis
                if (!string.IsNullOrEmpty(Arguments.GetString("diagnosis")))
                {
                    // The diagnosis section is added and its container made visible only when the
                    // argument is a non-empty string.
                    llDiagnosis.AddView(createDefaultSection(Resources.GetString(Resource.String.diagnosis), Arguments.GetString("diagnosis")));
                    llDiagnosis.Visibility = ViewStates.Visible;
                }

                //Set a header
                llTrendGraph.AddView(createDefaultSection(Resources.GetString(Resource.String.process), ResultDetails.Test.Name));

                //Add trend graph
                llTrendGraph.AddView(createTrendGraph(trendPoints));

                //Add last result
                var interval = "";

                // With several points the interval runs from the first entry's date to the last
                // entry's, and a missing date on either end drops that part of the text.
                if (trendPoints.Count() > 1)
                {
                    interval += trendPoints[0].ReceiveDateTime.HasValue ? string.Format("{0:d}", trendPoints[0].ReceiveDateTime.Value) + " - " : "";
                    interval += trendPoints[trendPoints.Count - 1].ReceiveDateTime.HasValue ? string.Format("{0:d}", trendPoints[trendPoints.Count - 1].ReceiveDateTime.Value) : "";
                }
                else
                {
                    // A single point gives just its own date.
                    interval += trendPoints[0].ReceiveDateTime.HasValue ? string.Format("{0:d}", trendPoints[0].ReceiveDateTime.Value) : "";
                }
                llTrendData.AddView(createDefaultSection(Resources.GetString(Resource.String.resultdetails), interval));

                //Create a data section for each result
                for (int i = trendPoints.Count() - 1; 0 <= i; i--)
                {
                    // The loop walks from the last index down to zero, so the last returned point
                    // appears as the top row.
                    llTrendData.AddView(createDataSection(trendPoints[i]));
                }

            }
            catch (WebException ex)
            {
                BaseActivity.HandleWebException(ex, activity, activity.Resources.GetString(Resource.String.loadTrendValueError), false);
            }
        }

        /// <summary>
        /// Runs after OnCreate has built patientData and patientBirthDate, so the header can be
        /// filled here immediately.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            rootView = inflater.Inflate(Resource.Layout.ProcessView, container, false);

            llDiagnosis = rootView.FindViewById<LinearLayout>(Resource.Id.llDiagnosis);
            llTrendGraph = rootView.FindViewById<LinearLayout>(Resource.Id.llTrendGraph);
            llTrendData = rootView.FindViewById<LinearLayout>(Resource.Id.llTrendData);
            pbLoadData = rootView.FindViewById<ProgressBar>(Resource.Id.progressBarLoadTrendData);

            leftLabel = rootView.FindViewById<TextView>(Resource.Id.tvLeftLabel);
            leftData = rootView.FindViewById<TextView>(Resource.Id.tvLeftData);
            rightLabel = rootView.FindViewById<TextView>(Resource.Id.tvRightLabel);
            rightdata = rootView.FindViewById<TextView>(Resource.Id.tvRightData);

            leftLabel.Text = Resources.GetString(Resource.String.patient_data);
            leftData.Text = patientData;
            rightLabel.Text = Resources.GetString(Resource.String.dateOfBirth);
            rightdata.Text = patientBirthDate;

            // The diagnosis container starts out hidden here; adding a diagnosis section shows it.
            llDiagnosis.Visibility = ViewStates.Gone;

            return rootView;
        }

        /// <summary>
        /// Detaching the handler stops the activity's FragmentManager from keeping this fragment's
        /// closure alive after it is destroyed.
        /// </summary>
        public override void OnDestroy()
        {
            if (backStackChangedHandler != null)
            {
                activity.FragmentManager.BackStackChanged -= backStackChangedHandler;
                backStackChangedHandler = null;
            }
            base.OnDestroy();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Constructs a sections in the trend graph fragment based on a header title and data to display.
        /// </summary>
        /// <returns>The view for the section as a Android View</returns>
        /// <param name="headerString">Header string.</param>
        /// <param name="dataString">Data string.</param>
        View createDefaultSection(string headerString, string dataString)
        {
            // Each section is a fresh DataRow inflated without a parent, and the caller adds it to
            // its own container.
            View v = inflater.Inflate(Resource.Layout.DataRow, null);
            TextView tvHeader = v.FindViewById<TextView>(Resource.Id.tvHeader);
            TextView tvText = v.FindViewById<TextView>(Resource.Id.tvText);

            // The header view is made visible here so that the title line shows above the text.
            tvHeader.Visibility = ViewStates.Visible;

            tvHeader.Text = headerString;
            tvText.Text = dataString;
            v.SetBackgroundResource(Resource.Drawable.dashboard_row);

            return v;
        }

        /// <summary>
        /// Constructs a view for the result for displaying it in the trend graph fragment.
        /// </summary>
        /// <returns>The view for the result as a Android View</returns>
        /// <param name="result">The result to display</param>
        View createDataSection(GetValueTrendResponse result)
        {

            // The same DataRow layout as the header sections, with its extra images and right-hand
            // texts switched on below.
            View v = inflater.Inflate(Resource.Layout.DataRow, null);

            ImageView leftImage = v.FindViewById<ImageView>(Resource.Id.leftImage);
            TextView textOnFlag = v.FindViewById<TextView>(Resource.Id.textOnFlag);
            TextView leftHeader = v.FindViewById<TextView>(Resource.Id.tvHeader);
            TextView leftData = v.FindViewById<TextView>(Resource.Id.tvText);
            TextView rightHeader = v.FindViewById<TextView>(Resource.Id.tvRightHeader);
            TextView rightData = v.FindViewById<TextView>(Resource.Id.tvRightData);
            ImageView infoImage = v.FindViewById<ImageView>(Resource.Id.infoImage);
            ImageView middleImage = v.FindViewById<ImageView>(Resource.Id.accessory);
            ImageView rightImage = v.FindViewById<ImageView>(Resource.Id.image2);

            leftImage.Visibility = ViewStates.Visible;
            textOnFlag.Visibility = ViewStates.Visible;
            leftHeader.Visibility = ViewStates.Visible;
            rightHeader.Visibility = ViewStates.Visible;
            rightData.Visibility = ViewStates.Visible;
            middleImage.Visibility = ViewStates.Visible;
            // Clearing the middle image leaves that slot empty in data rows.
            middleImage.SetImageBitmap(null);
            rightImage.Visibility = ViewStates.Visible;

            leftHeader.SetTextColor(Resources.GetColor(Resource.Color.ViewHeaderDataFont));
            rightHeader.SetTextColor(Resources.GetColor(Resource.Color.ViewHeaderDataFont));
            leftData.SetTextColor(Resources.GetColor(Resource.Color.ViewHeaderDataFont));
            rightData.SetTextColor(Resources.GetColor(Resource.Color.ViewHeaderDataFont));

            // Sizes are given in density-independent units: 12 for headers and 10 for data.
            leftHeader.SetTextSize(ComplexUnitType.Dip, fontSizeHeader);
            rightHeader.SetTextSize(ComplexUnitType.Dip, fontSizeHeader);
            leftData.SetTextSize(ComplexUnitType.Dip, fontSizeData);
            rightData.SetTextSize(ComplexUnitType.Dip, fontSizeData);

            // A flag outside the four known values leaves the left image and the letter on the
            // flag as the layout supplies them.
            if (string.IsNullOrWhiteSpace(result.PathoFlag))
            {
                leftImage.SetImageBitmap(noFlag);
            }
            else if (new List<string> { "+", "-" }.Contains(result.PathoFlag))
            {
                leftImage.SetImageBitmap(highLowFlag);
            }
            else if (new List<string> { "++", "--" }.Contains(result.PathoFlag))
            {
                leftImage.SetImageBitmap(veryHighLowFlag);
            }

            // "+" and "++" show "H", while "-" and "--" show "L"; rows with no flag have no
            // letter.
            if (new List<string> { "+", "++" }.Contains(result.PathoFlag))
            {
                textOnFlag.Text = "H";
            }
            else if (new List<string> { "-", "--" }.Contains(result.PathoFlag))
            {
                textOnFlag.Text = "L";
            }
            var normalValue = DisplayUtils.CalculateRefernceRangeNormalText(result.NormalLow, result.NormalHigh, result.NormalText, "", "");


            //If a result has value draw a graph as an indicator for where the result is in relation to normal values
            if (result.Value.HasValue && result.NormalHigh.HasValue && result.NormalLow.HasValue && string.IsNullOrWhiteSpace(result.PathoFlag)) //Vi vill inte visa en range graph om det är ett patologiskt värde.
            {
                var value = result.Value.Value;
                var max = result.NormalHigh.Value;
                var min = result.NormalLow.Value;

                // Both bounds are inclusive, so a value equal to min or max still gets the range
                // bar.
                if (min <= value && max >= value)
                {
                    RangeGraph rg = new RangeGraph()
                    {
                        BackgroundColor = Resources.GetColor(Resource.Color.graph_background),
                        MinValue = min,
                        MaxValue = max,
                        Value = value
                    };
                    infoImage.SetImageBitmap(rg.generateRangeGraph());
                    infoImage.SetPadding(0, 0, 8, 0);
                    infoImage.Visibility = ViewStates.Visible;
                }
            }

            // The row header shows the receive date in short form and the line under it the short
            // time, both empty when no date was received.
            leftHeader.Text = result.ReceiveDateTime.HasValue ? string.Format("{0:d}", result.ReceiveDateTime.Value) : "";
            leftData.Text = result.ReceiveDateTime.HasValue ? string.Format("{0:t}", result.ReceiveDateTime.Value) : "";
            rightData.Text = normalValue;
            if (result.Value.HasValue)
            {
                // A numeric value is followed by its unit, for example "4.2 mmol/L".
                rightHeader.Text = string.Format("{0} {1}", result.Value.Value.ToString(), result.Unit);
            }
            else if (!string.IsNullOrWhiteSpace(result.ValueText))
            {
                // Long text is cut to 12 characters plus "...", so a 22-character text such as
                // "Positive sample result" becomes "Positive sam..." at 15 characters.
                if (result.ValueText.Length > 15)
                {
                    rightHeader.Text = string.Format("{0}...", result.ValueText.Substring(0, 12));
                }
                else
                {
                    rightHeader.Text = result.ValueText;
                }
            }
            else
            {
                rightHeader.Text = "";
            }

            /*Apply pathologial values if they exist. It is of high importance to prevent users from misinterpreting the results by for example coloring
             * results. One might for example misinterpret red text beeing an abnormal value and green beeing a normal value. This can cause severe consequences*/
            if (!string.IsNullOrWhiteSpace(result.PathoFlag))
            {
                if (result.PathoFlag == "++" || result.PathoFlag == "+")
                {
                    // 0x2191 is the Unicode up arrow and 0x2193 the down arrow, appended after the
                    // value with a space.
                    rightHeader.Text += " " + (char)0x2191;
                }
                else if (result.PathoFlag == "--" || result.PathoFlag == "-")
                {
                    rightHeader.Text += " " + (char)0x2193;
                }
                else //Some system may implement this you know...no restrictions here
                {
                    // Any other non-empty flag is appended verbatim.
                    rightHeader.Text += " " + result.PathoFlag;
                }

                // The patho_value colour is used only for flagged rows; unflagged values keep the
                // default header colour.
                rightHeader.SetTextColor(Resources.GetColor(Resource.Color.patho_value));
            }

            v.SetBackgroundResource(Resource.Drawable.dashboard_row);

            return v;
        }

        /// <summary>
        /// Constructs a view containing a trend graph for results based on a collection of points.
        /// </summary>
        /// <returns>The view for the trend graph as a Android View</returns>
        /// <param name="points">Points for the trend graph</param>
        View createTrendGraph(IList<GetValueTrendResponse> points)
        {
            View v = inflater.Inflate(Resource.Layout.SmallTrendGraph, null);

            PlotView plotView = v.FindViewById<PlotView>(Resource.Id.viewSmallTrendGraph);

            plotView.SetScrollContainer(false);

            plotView.Model = new TrendGraphModel(points, false);

            // Both branches pass the same points, patient and axis title; the "TwoPane" argument
            // decides between a fragment and an activity.
            plotView.Click += (_, __) =>
            {
                if (Arguments.GetBoolean("TwoPane", false))
                {
                    var arguments = new Bundle();
                    arguments.PutString("pointsJson", points.ConvertObjectToJson());
                    arguments.PutString("patientJson", Patient.ConvertObjectToJson());
                    arguments.PutString("bottomAxisTitle", Resources.GetString(Resource.String.date));

                    var f = new TrendGraphFragment();
                    f.Arguments = arguments;

                    // The transaction adds the full graph, records it on the back stack and hides
                    // this fragment, so Back removes the graph and shows this fragment again.
                    activity.FragmentManager.BeginTransaction()
                            .Add(Resource.Id.itemDetailContainer, f, "TrendGraphFragment")
                            .AddToBackStack("TrendGraphFragment")
                            .Hide(this)
                            .Commit();
                }
                else
                {
                    Intent intent = new Intent(activity, typeof(TrendGraphActivity));
                    intent.PutExtra("pointsJson", points.ConvertObjectToJson());
                    intent.PutExtra("patientJson", Patient.ConvertObjectToJson());
                    intent.PutExtra("bottomAxisTitle", Resources.GetString(Resource.String.date));

                    // Without two panes, the full graph opens in TrendGraphActivity, receiving the
                    // same data as extras.
                    this.StartActivity(intent);
                }
            };
            return v;
        }

        /// <summary>
        /// ConstructsBitmap
        /// </summary>
        /// <returns>The patho flag for the result.</returns>
        /// <param name="color">Color of the flag.</param>
        private Bitmap createPathoFlag(Color color)
        {
            // Each flag is 70 pixels wide and minRowHeight tall, with a filled circle of radius 17
            // centred at x 35 and half the height; with minRowHeight 69, the centre is at y 34 by
            // integer division.
            Bitmap bitmap = Bitmap.CreateBitmap(70, minRowHeight, Bitmap.Config.Argb8888);
            // Drawing is done on this mutable copy, and the copy is the bitmap that is returned.
            bitmap = bitmap.Copy(bitmap.GetConfig(), true);
            using (Canvas canvas = new Canvas(bitmap))
            using (Paint paint = new Paint())
            {
                paint.AntiAlias = true;
                paint.Color = color;
                paint.SetStyle(Paint.Style.Fill);
                canvas.DrawCircle(35, minRowHeight / 2, 17, paint);
            }
            return bitmap;
        }

        /// <summary>
        /// Scales by the font-scaled density and rounds to the nearest pixel, so 46 at a scaled
        /// density of 2.0 gives 92 and at 1.5 gives 69.
        /// </summary>
        protected int scalePixel(int value)
        {
            var scale = Resources.DisplayMetrics.Density;
            var fontScale = Resources.DisplayMetrics.ScaledDensity;
            return (int)((value * fontScale) + 0.5f);
        }
        #endregion
    }
}
