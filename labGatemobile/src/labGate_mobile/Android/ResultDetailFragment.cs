/*
 * Shows one laboratory result in detail. The result summary arrives as JSON in the "Result"
 * argument, and OnCreate fetches the full details from App.WebCore before filling the views that
 * OnCreateView inflated. renderSection builds each collapsible block: patient, diagnosis, one
 * block per result section key, comments, materials and documents. Separate helpers add the
 * laboratory, cumulative-result and archive rows. Taps push a child fragment into
 * itemDetailContainer when the "TwoPane" argument is true and start a matching activity otherwise.
 * Documents are written to a temporary file and handed to an external viewer through a
 * FileProvider URI, and OnResume deletes the last such file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Android.Runtime;
using fenlaNex.Core;
using System.Timers;
using Android.Text;
using Java.IO;
using AndroidX.Core.Content;
using Markdig;
using Google.Android.Material.AppBar;
using fenlaNex.Core.Api;
using fenlaNex.Core.Api.V2.Response;
using static Telvenor.Core.Logging.LogService;
using fenlaNex.Core.Rest;
using fenlaNex.Mobile.Fonts;
using OxyPlot.Xamarin.Android;
using static fenlaNex.Mobile.DisplayUtils;
using labGate_mobile.Android.Resources.Services.Settings;
using Java.Util;

namespace labGate_mobile.Android
{
    /// <summary>
    /// Whoever creates this fragment must set the "Result" argument; the "TwoPane" argument is
    /// optional and counts as false when absent.
    /// </summary>
    public class ResultDetailFragment : Fragment
    {
        /// <summary>
        /// Per-class logger for debug traces of favorite toggles, gender and document handling, and
        /// for errors raised while opening documents.
        /// </summary>
        private Telvenor.Core.Logging.ILogger Logger =
            Telvenor.Core.Logging.LoggingFactory.GetLogger(typeof(ResultDetailFragment));
        /// <summary>
        /// These view references are filled by InitializeFirst once the layout is inflated, and
        /// they stay null until OnCreateView has run.
        /// </summary>
        ProgressBar progress, favProgress;
        TextView tv_data_entry, tv_data_order, tv_data_result, tv_fav_icon;
        const int animation_sleep = 150;
        /// <summary>
        /// Collapsing a section animates only the rows whose child index is below this count; rows
        /// at or above it are hidden immediately without animation.
        /// </summary>
        const int animated_rows = 20;
        /// <summary>
        /// Side length in pixels of the square bitmaps drawn for the two colored dots in a result
        /// section header.
        /// </summary>
        const int width_graph_or_arrow = 30;
        /// <summary>
        /// Radius in pixels shared by the section header dots and the per-row pathological flag
        /// circles.
        /// </summary>
        const int circle_radius = 20;
        /// <summary>
        /// Fixed tables from the ResultDetailView layout, each receiving one block. Result sections
        /// differ: every section key gets a new TableLayout nested inside resultTable.
        /// </summary>
        TableLayout patientTable, diagnosisTable, commentsTable, materialTable,
            resultTable, table_laboratory, table_document, table_cumresult,
	    table_archive;
        LayoutInflater layout_inflater;
        /// <summary>
        /// Supplies the reference-graph switch read for each result row and the flag recording the
        /// one-time confirmation required before a document is opened.
        /// </summary>
        IAndroidSettingsService settings = SettingsService.GetInstance();

        /// <summary>
        /// Summary parsed from the arguments. Its Id drives every server call here, and it is
        /// re-serialized into the arguments of the analyte view. IsFavorite is changed locally
        /// after each successful favorite toggle.
        /// </summary>
        GetNewestResultResponse Result;
        /// <summary>
        /// Full details loaded in OnCreate. Sections, materials, documents, laboratory and sender
        /// all come from here, so no render method may run before that request completes.
        /// </summary>
        GetResultDetailResponse ResultDetails;

        /// <summary>
        /// Path of the most recently opened temporary document; OnResume deletes it, so only the
        /// last opened document is removed by this fragment.
        /// </summary>
        string tmpfFileName;

        /// <summary>
        /// Minimum row height in pixels, set from scalePixel(46) in OnCreate before any row is
        /// rendered. generatePathoFlag also uses it as the height of its bitmaps.
        /// </summary>
        protected int minRowHeight;

        /// <summary>
        /// Activity captured in OnCreate; the click handlers use it later for toasts, dialogs,
        /// titles and fragment transactions.
        /// </summary>
        Activity activity;

        View rootView;
        /// <summary>
        /// Private preferences file named after the app; OnCreate stores the current title in it
        /// under "ResultTitle" through prefEdit.
        /// </summary>
        ISharedPreferences prefs;
        ISharedPreferencesEditor prefEdit;
        /// <summary>
        /// Kept in a field so OnDestroy can unsubscribe exactly the delegate that OnCreate
        /// attached.
        /// </summary>
        EventHandler backStackChangedHandler;

        /// <summary>
        /// Cache of row flag circles keyed by color. Each bitmap is minRowHeight tall, so the cache
        /// assumes that height stays fixed after the first row is drawn.
        /// </summary>
        Dictionary<Color, Bitmap> pathoBitmap = new Dictionary<Color, Bitmap>();

        /// <summary>
        /// Resolves every view field from rootView, so it must run after inflation; OnCreateView
        /// calls it right after inflating ResultDetailView.
        /// </summary>
        void InitializeFirst()
        {
            progress = rootView.FindViewById<ProgressBar>(Resource.Id.pb_wait_for_order);
            tv_data_entry = rootView.FindViewById<TextView>(Resource.Id.tv_data_entry);
            tv_data_order = rootView.FindViewById<TextView>(Resource.Id.tv_data_order);
            tv_data_result = rootView.FindViewById<TextView>(Resource.Id.tv_data_result);
            tv_fav_icon = rootView.FindViewById<TextView>(Resource.Id.tv_fav_icon);
            patientTable = rootView.FindViewById<TableLayout>(Resource.Id.table_patient);
            diagnosisTable = rootView.FindViewById<TableLayout>(Resource.Id.table_diagnosis);
            commentsTable = rootView.FindViewById<TableLayout>(Resource.Id.table_comment);
            materialTable = rootView.FindViewById<TableLayout>(Resource.Id.table_material);
            resultTable = rootView.FindViewById<TableLayout>(Resource.Id.table_result);
            table_laboratory = rootView.FindViewById<TableLayout>(Resource.Id.table_laboratory);
            table_document = rootView.FindViewById<TableLayout>(Resource.Id.table_document);
            table_cumresult = rootView.FindViewById<TableLayout>(Resource.Id.table_cumresult);
            table_archive = rootView.FindViewById<TableLayout>(Resource.Id.table_archiv);
            favProgress = rootView.FindViewById<ProgressBar>(Resource.Id.favProgress);
            layout_inflater = LayoutInflater.From(activity);
        }

        /// <summary>
        /// Formats the ResultForPatient string with a label for the result type and the name as
        /// "Lastname, Firstname". Types without their own case fall back to the order label, the
        /// same one ResultType.Order uses.
        /// </summary>
        protected void SetActivityTitle(ResultType type)
        {
            // Built from the summary's own name fields, while the patient row reads the names from
            // Result.Patient instead.
            string patientName = $"{Result.Lastname}, {Result.Firstname}";
            if (patientName != null)
            {

                switch (type)
                {
                    case ResultType.Order:
                        activity.Title =
                            string.Format(Resources.GetString(Resource.String.ResultForPatient),
                                Resources.GetString(Resource.String.order), patientName);
                        break;
                    case ResultType.Final:
                        activity.Title =
                            string.Format(Resources.GetString(Resource.String.ResultForPatient),
                                Resources.GetString(Resource.String.final_result), patientName);
                        break;
                    case ResultType.Additional:
                        activity.Title =
                            string.Format(Resources.GetString(Resource.String.ResultForPatient),
                                Resources.GetString(Resource.String.additional_request), patientName);
                        break;
                    case ResultType.Archive:
                        activity.Title =
                            string.Format(Resources.GetString(Resource.String.ResultForPatient),
                                Resources.GetString(Resource.String.archiv_result), patientName);
                        break;
                    case ResultType.Interim:
                        activity.Title =
                            string.Format(Resources.GetString(Resource.String.ResultForPatient),
                                Resources.GetString(Resource.String.interim_result), patientName);
                        break;
                    case ResultType.Incoming:
                        activity.Title =
                            string.Format(Resources.GetString(Resource.String.ResultForPatient),
                                Resources.GetString(Resource.String.pre_result), patientName);
                        break;
                    default:
                        activity.Title =
                            string.Format(Resources.GetString(Resource.String.ResultForPatient),
                                Resources.GetString(Resource.String.order), patientName);
                        break;
                }
            }
            else
            {
                activity.Title = Resources.GetString(Resource.String.order);
            }
        }

        /// <summary>
        /// Does most of the page's work. Before the await it parses the argument, resets the action
        /// bar, hooks title restoration and stores the title. After the await it fills the header
        /// views and renders every block in page order. That second part uses views found during
        /// OnCreateView, which the framework calls after OnCreate, so it relies on the detail
        /// request finishing after the view exists. A WebException from the request is reported
        /// with the load_fail message and leaves the page unfilled.
        /// </summary>
        public override async void OnCreate(Bundle savedInstanceState)

        {
            base.OnCreate(savedInstanceState);

            activity = Activity;

            // If the fragment is hidden when it is created, a show transaction is committed so
            // that its content appears.
            if (this.IsHidden)
            {
                activity.FragmentManager.BeginTransaction().Show(this).Commit();
            }

            // The "Result" argument must hold a GetNewestResultResponse as JSON, because
            // Result.Type and Result.Id are read soon after this.
            Result = (GetNewestResultResponse) Tools.ConvertJsonToObject<GetNewestResultResponse>(
                Arguments.GetString("Result"));



            // Tabs left by the hosting activity are removed and standard navigation is set, so the
            // action bar shows only the detail title.
            if (activity.ActionBar.TabCount > 0)
            {
                activity.ActionBar.RemoveAllTabs();
            }


            activity.ActionBar.NavigationMode = ActionBarNavigationMode.Standard;
            prefs = global::Android.App.Application.Context.GetSharedPreferences(
                Settings.CurrentSettings.AppName, FileCreationMode.Private);
            prefEdit = prefs.Edit();
            // The title is reset whenever the back stack changes, so it comes back after an
            // analyte or lab fragment pushed on top of this one is popped. The tag check limits
            // this to the instance added under "ResultDetailFragment". The handler is detached in
            // OnDestroy.
            backStackChangedHandler =
                (sender, e) =>
                {
                    if (Tag == "ResultDetailFragment")
                    {
                        this.SetActivityTitle(Result.Type);
                    }
                };
            activity.FragmentManager.BackStackChanged += backStackChangedHandler;
            // The title is set before it is saved, so "ResultTitle" holds the formatted title for
            // this particular result.
            this.SetActivityTitle(Result.Type);
            prefEdit.PutString("ResultTitle", activity.Title);
            // Commit writes the preference synchronously before OnCreate continues, unlike Apply.
            prefEdit.Commit();

            // The base height of 46 is scaled by the font-aware density; with a ScaledDensity of
            // 2.0 this gives 92 pixels.
            minRowHeight = scalePixel(46);

            try
            {
                // The only awaited call in OnCreate. Everything below runs after it returns, and
                // all rendering reads the ResultDetails it assigns.
                ResultDetails = await App.WebCore.Result.GetResultDetailsAsync(
                    Result.Id,
                    true);

                // Hides the loading spinner once the details have arrived; the spinner stays
                // visible if the request throws.
                progress.Visibility = ViewStates.Gone;
                // Only the short time string of this value is compared, so the date part that
                // Convert fills in does not matter.
                DateTime hour = Convert.ToDateTime("00:00");

                // A timestamp whose time is exactly midnight counts as date-only and shows just
                // the short date. Any other time shows the short date, a line break and then the
                // short time, for example 14:30 on the second line. A missing value shows the
                // unknown string.
                if (Result.LaboratoryDate.HasValue &&
                    Result.LaboratoryDate.Value.ToShortTimeString() == hour.ToShortTimeString())
                {
                    tv_data_entry.Text = !Result.LaboratoryDate.HasValue
                        ? Resources.GetString(Resource.String.unknown)
                        : Result.LaboratoryDate.Value.ToShortDateString();
                }
                else
                {
                    tv_data_entry.Text = !Result.LaboratoryDate.HasValue
                        ? Resources.GetString(Resource.String.unknown)
                        : string.Format("{0:d}{1}{0:t}", Result.LaboratoryDate.Value,
                            System.Environment.NewLine);
                }

                // The report date follows the same midnight rule as the laboratory date above.
                if (Result.ReportDate.HasValue &&
                    Result.ReportDate.Value.ToShortTimeString() == hour.ToShortTimeString())
                {
                    tv_data_result.Text = !Result.ReportDate.HasValue
                        ? Resources.GetString(Resource.String.unknown)
                        : Result.ReportDate.Value.ToShortDateString();
                }
                else
                {
                    tv_data_result.Text = !Result.ReportDate.HasValue
                        ? Resources.GetString(Resource.String.unknown)
                        : string.Format("{0:d}{1}{0:t}", Result.ReportDate.Value,
                            System.Environment.NewLine);
                }

                // A null laboratory number shows the unknown string, while an empty one is shown
                // as it is.
                tv_data_order.Text = Result.LaboratoryNumber == null
                    ? Resources.GetString(Resource.String.unknown)
                    : Result.LaboratoryNumber;

                // favorite button
                createFavIcon(Result.IsFavorite);

                // Toggles the favorite state on the server first, and only after success updates
                // the star, Result.IsFavorite and the toast. The current state is read from
                // Result.IsFavorite at tap time, so repeated taps alternate between remove and
                // add. A WebException leaves the star and the flag unchanged.
                tv_fav_icon.Click += async (b, e) =>
                {
                    Logger.Debug("Is fav? " + Result.IsFavorite);
                    if (Result.IsFavorite)
                    {
                        try
                        {
                            await App.WebCore.Result.RemoveResultFromFavoritesAsync(Result.Id);
                            Logger.Debug("Removed from Favs");
                            createFavIcon(false);
                            Result.IsFavorite = false;
                            Toast.MakeText(activity, string.Format(Resources.GetString(
                                    Resource.String.removedFav), Result.Firstname + " " + Result.Lastname),
                                ToastLength.Short).Show();
                            Logger.Debug("Is now fav? " + Result.IsFavorite);
                            // In two-pane mode the dashboard's favorite counter is changed in
                            // place and redrawn; this is skipped while the counts array does not
                            // exist.
                            if (Arguments.GetBoolean("TwoPane", false))
                            {
                                // The fifth entry of counts is decremented with a prefix operator,
                                // so RefreshCount receives the already lowered value.
                                if (NewDashboardActivity.counts != null)
                                    NewDashboardActivity.RefreshCount(
                                        activity, --NewDashboardActivity.counts[4], "fav");
                            }
                        }
                        catch (System.Net.WebException ex)
                        {
                            BaseActivity.HandleWebException(ex, activity, null, false);
                        }
                    }
                    else
                    {
                        try
                        {
                            await App.WebCore.Result.AddResultToFavoritesAsync(Result.Id);
                            Logger.Debug("Added to Favs");
                            createFavIcon(true);
                            Result.IsFavorite = true;
                            Toast.MakeText(activity, string.Format(Resources.GetString(
                                    Resource.String.addedFav), Result.Firstname + " " + Result.Lastname),
                                ToastLength.Short).Show();
                            Logger.Debug("Is now fav? " + Result.IsFavorite);
                            if (Arguments.GetBoolean("TwoPane", false))
                            {
                                // Mirror of the removal branch: the same counter entry is
                                // incremented before RefreshCount reads it.
                                if (NewDashboardActivity.counts != null)
                                    NewDashboardActivity.RefreshCount(
                                        activity, ++NewDashboardActivity.counts[4], "fav");
                            }
                        }
                        catch (System.Net.WebException ex)
                        {
                            BaseActivity.HandleWebException(ex, activity, null, false);
                        }
                    }
                };

                // Blocks are rendered in page order. The patient row always appears. Diagnosis,
                // comments, materials and documents are hidden entirely when they have no content.
                // One result block is added per key of ResultSections, in the dictionary's
                // enumeration order.
                renderSection(SectionType.Patient);

                if (!string.IsNullOrWhiteSpace(Result.Diagnosis))
                {
                    renderSection(SectionType.Diagnosis);
                }
                else
                {
                    diagnosisTable.Visibility = ViewStates.Gone;
                }

                // Each key is passed as sectionKey, and renderSection titles an empty key with the
                // others string.
                foreach (string key in ResultDetails.ResultSections.Keys)
                {
                    renderSection(SectionType.Result, key);
                }

                if (!string.IsNullOrWhiteSpace(Result.Notes))
                {
                    renderSection(SectionType.Comment);
                }
                else
                {
                    commentsTable.Visibility = ViewStates.Gone;
                }

                if (ResultDetails.UsedMaterials.Count > 0)
                {
                    renderSection(SectionType.Material);
                }
                else
                {
                    materialTable.Visibility = ViewStates.Gone;
                }

                // The laboratory, cumulative-result and archive rows are always added and carry no
                // collapsible header.
                renderLaborytoryTable();

                if (ResultDetails.Documents.Count > 0)
                {
                    renderSection(SectionType.Document);
                }
                else
                {
                    table_document.Visibility = ViewStates.Gone;
                }

                renderCumResultRow();
                renderArchiveRow();
            }
            catch (System.Net.WebException ex)
            {
                BaseActivity.HandleWebException(ex, activity, activity.Resources.GetString(Resource.String.load_fail),
                    false);
            }
        }

        /// <summary>
        /// Inflates the page without attaching it to container, because the framework attaches the
        /// returned view itself, and then resolves all view fields.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            rootView = inflater.Inflate(Resource.Layout.ResultDetailView, container, false);

            InitializeFirst();

            return rootView;
        }

        /// <summary>
        /// Shows a filled star in the path_high color for favorites and an outlined black star
        /// otherwise. Only the view changes; the caller sets Result.IsFavorite.
        /// </summary>
        void createFavIcon(bool isFavorite)
        {
            if (isFavorite)
            {
                tv_fav_icon.Text = "★";
                tv_fav_icon.SetTextColor(Resources.GetColor(Resource.Color.path_high));
            }
            else
            {
                tv_fav_icon.Text = "☆";
                tv_fav_icon.SetTextColor(Color.Black);
            }
        }

        /// <summary>
        /// Maps a document extension, including its leading dot, to a drawable resource id stored
        /// as a string, which renderSection parses back with Int32.Parse. Lookup uses the default
        /// case-sensitive comparer, so ".PDF" gets no icon.
        /// </summary>
        static readonly Dictionary<string, string> fileExtensions =
            new Dictionary<string, string>()
            {
                {".jpg", Resource.Drawable.img.ToString()},
                {".jpeg", Resource.Drawable.img.ToString()},
                {".png", Resource.Drawable.img.ToString()},
                {".bmp", Resource.Drawable.img.ToString()},
                {".pdf", Resource.Drawable.pdf.ToString()}
            };

        /// <summary>
        /// MIME type per extension for the view intent. Keys need the leading dot and are
        /// case-sensitive, like fileExtensions.
        /// </summary>
        static readonly Dictionary<string, string> mimeTypes =
            new Dictionary<string, string>()
            {
                {".jpg", "image/jpeg"},
                {".jpeg", "image/jpeg"},
                {".png", "image/png"},
                {".bmp", "image/bmp"},
                {".pdf", "application/pdf"}
            };

        /// <summary>
        /// Builds one block for section_type and adds it to its table. Every type except Patient
        /// first adds a header inflated from sectionWithPicture as child 0 of the table, followed
        /// by content rows, and the click handler attached at the end depends on that order.
        /// sectionKey is used only for SectionType.Result, where it selects one entry of
        /// ResultDetails.ResultSections.
        /// </summary>
        void renderSection(SectionType section_type, string sectionKey = null)
        {
            // These animations are loaded once per block and shared by all of its rows in the
            // collapse and expand handler.
            Animation out_animation_left = AnimationUtils.LoadAnimation(activity, Resource.Animation.data_flyout);
            Animation out_animation_right =
                AnimationUtils.LoadAnimation(activity, Resource.Animation.data_flyout_right);
            Animation in_animation = AnimationUtils.LoadAnimation(activity, Resource.Animation.data_flyin);

            // The header is inflated for every type, but the Patient case never adds it to a
            // table.
            View section = layout_inflater.Inflate(Resource.Layout.sectionWithPicture, null);
            TextView tv_section_text = section.FindViewById<TextView>(Resource.Id.tvSectionText);
            ImageView section_icon = section.FindViewById<ImageView>(Resource.Id.sectionImage);
            ImageView section_flag = section.FindViewById<ImageView>(Resource.Id.section_flag);

            ImageView section_flag1 = section.FindViewById<ImageView>(Resource.Id.section_flag1);
            ImageView section_flag2 = section.FindViewById<ImageView>(Resource.Id.section_flag2);

            ProgressBar pb_load_data = section.FindViewById<ProgressBar>(Resource.Id.pb_load_data);

            // Slots reused by each case. The header click handler captures table_layout, so when
            // the switch ends it must refer to the table that holds this block's header.
            TableLayout table_layout = null;
            RelativeLayout relativeLayout = null;
            View row = null; // each row
            TextView tv1 = null, tv2 = null, tv3 = null, tv_flag_text = null, tv4 = null;
            ImageView image1 = null, image2 = null, infoView = null, fileImage = null;

            // The collapse indicator starts visible; the Result case hides it while its rows are
            // built and shows it again afterwards.
            section_flag.Visibility = ViewStates.Visible;
            switch (section_type)
            {
                case SectionType.Patient:

                    // The patient block has one row and no header, so it cannot be collapsed.
                    table_layout = patientTable;
                    row = layout_inflater.Inflate(Resource.Layout.patient_row, null);
                    row.SetBackgroundResource(Resource.Drawable.dashboard_row);

                    tv1 = row.FindViewById<TextView>(Resource.Id.patientName);
                    tv2 = row.FindViewById<TextView>(Resource.Id.patientData);

                    // Empty name parts are dropped. A last name alone gives "Lastname, " with a
                    // trailing comma and space, and a first name alone gives just that name.
                    tv1.Text = string.IsNullOrEmpty(Result.Patient.Lastname) ? "" : Result.Patient.Lastname + ", ";
                    tv1.Text += string.IsNullOrEmpty(Result.Patient.Firstname) ? "" : Result.Patient.Firstname;
                    // Age is cast to int, and a negative value counts as unknown. For a male
                    // patient aged 47 the text is "♂, 47, " followed by the birth date; with age
                    // -1 it becomes "♂, " followed by the date.
                    int age = (int) Result.Age;
                    string gender = "";
                    Logger.Debug("Gender " + Result.Patient.Gender);
                    if (Result.Patient.Gender == fenlaNex.Core.Api.V2.Common.Gender.Male)
                    {
                        gender = "♂";

                    }
                    else if (Result.Patient.Gender == fenlaNex.Core.Api.V2.Common.Gender.Female)
                    {
                        gender = "♀";
                    }
                    else if (Result.Patient.Gender == fenlaNex.Core.Api.V2.Common.Gender.Divers)
                    {
                        gender = "⚪";
                    }

                    // A gender outside the three handled values leaves the symbol empty, so the
                    // text starts with a comma. A missing date of birth is replaced by the unknown
                    // string; otherwise the short date format is used.
                    tv2.Text = $"{(age > -1 ? $"{gender}, {age}" : gender)}, "
                               + (Result.Patient.DateOfBirth != null
                                   ? $"{Result.Patient.DateOfBirth:d}"
                                   : Resources.GetString(Resource.String.unknown));

                    row.SetMinimumHeight(minRowHeight);
                    table_layout.AddView(row);
                    break;

                // The diagnosis row is added Gone and the header shows the expand icon, so the
                // block opens collapsed and a tap on the header reveals the text.
                case SectionType.Diagnosis:
                    table_layout = diagnosisTable;
                    table_layout.SetPadding(0, 25, 0, 0);
                    tv_section_text.Text = Resources.GetString(Resource.String.diagnosis);
                    section_icon.SetImageResource(Resource.Drawable.ic_action_edit);
                    section_flag.SetImageResource(Resource.Drawable.ic_action_expand);
                    table_layout.AddView(section);

                    row = layout_inflater.Inflate(Resource.Layout.diagnosis_row, null);
                    tv1 = row.FindViewById<TextView>(Resource.Id.diagnosisText);
                    tv1.Text = Result.Diagnosis;
                    row.SetMinimumHeight(minRowHeight);
                    row.Visibility = ViewStates.Gone;
                    table_layout.AddView(row);

                    break;

                // The comment row is added visible with the collapse icon on its header, so this
                // block opens expanded.
                case SectionType.Comment:
                    table_layout = commentsTable;
                    table_layout.SetPadding(0, 25, 0, 0);
                    tv_section_text.Text = Resources.GetString(Resource.String.comment);
                    section_icon.SetImageResource(Resource.Drawable.ic_action_chat);
                    section_flag.SetImageResource(Resource.Drawable.ic_action_collapse);
                    table_layout.AddView(section);

                    row = layout_inflater.Inflate(Resource.Layout.comment_row, null);
                    tv1 = row.FindViewById<TextView>(Resource.Id.commentText);
                    // make HTML from Markdown/Markup of notes:
                    var pipeline = new MarkdownPipelineBuilder()
                        .UseAdvancedExtensions()
                        .UseSoftlineBreakAsHardlineBreak()
                        .Build();
                    // Notes are treated as Markdown. Advanced extensions add features such as
                    // tables, and single line breaks become hard breaks, so a note typed on two
                    // lines stays on two lines. Html.FromHtml then turns the HTML into spans for
                    // the TextView.
                    var html = Markdig.Markdown.ToHtml(Result.Notes, pipeline);
                    tv1.SetText(Html.FromHtml(html), TextView.BufferType.Spannable);
                    row.SetMinimumHeight(minRowHeight);
                    table_layout.AddView(row);
                    break;

                case SectionType.Material:
                    table_layout = materialTable;
                    table_layout.SetPadding(0, 25, 0, 0);
                    tv_section_text.Text = Resources.GetString(Resource.String.materials);
                    section_icon.SetImageResource(Resource.Drawable.ic_action_upload);
                    section_flag.SetImageResource(Resource.Drawable.ic_action_expand);
                    table_layout.AddView(section);

                    // The material block also opens collapsed, because every material row is added
                    // Gone.
                    List<GetResultDetailResponseMaterial> usedMaterial =
                        ResultDetails.UsedMaterials;

                    if (usedMaterial.Count == 0)
                    {
                        row = layout_inflater.Inflate(Resource.Layout.material_row, null);
                        tv1 = row.FindViewById<TextView>(Resource.Id.matName);
                        tv2 = row.FindViewById<TextView>(Resource.Id.matShort);
                        tv1.Text = Resources.GetString(Resource.String.noMaterial);
                        tv2.Visibility = ViewStates.Gone;
                        row.SetMinimumHeight(minRowHeight);
                        row.Visibility = ViewStates.Gone;
                        table_layout.AddView(row);
                        break;
                    }

                    // One row per material, showing the name and, when one is present, the
                    // identifier.
                    foreach (GetResultDetailResponseMaterial curMat in usedMaterial)
                    {
                        // A single material without a name hides the whole material table,
                        // including the rows for other materials, and the loop still adds the
                        // remaining rows.
                        if (string.IsNullOrEmpty(curMat.Name))
                        {
                            materialTable.Visibility = ViewStates.Gone;
                        }

                        row = layout_inflater.Inflate(Resource.Layout.material_row, null);
                        tv1 = row.FindViewById<TextView>(Resource.Id.matName);
                        tv2 = row.FindViewById<TextView>(Resource.Id.matShort);
                        tv1.Text = curMat.Name;
                        tv2.Text = curMat.Ident;

                        if (string.IsNullOrWhiteSpace(curMat.Ident))
                        {
                            tv2.Visibility = ViewStates.Gone;
                        }

                        row.Visibility = ViewStates.Gone;
                        row.SetMinimumHeight(minRowHeight);
                        table_layout.AddView(row);
                    }

                    break;

                case SectionType.Result:

                    // Each result section gets its own TableLayout, which is appended to
                    // resultTable after all its rows are built, so every section collapses on its
                    // own.
                    TableLayout result_table = resultTable;
                    table_layout = new TableLayout(activity);
                    table_layout.SetPadding(0, 25, 0, 0);
                    // An empty key is titled with the others string; any other key is shown as the
                    // section title as it is.
                    if (string.IsNullOrEmpty(sectionKey))
                        tv_section_text.Text = Resources.GetString(Resource.String.others);
                    else
                        tv_section_text.Text = sectionKey;
                    section_icon.SetImageResource(Resource.Drawable.ic_action_download);
                    section_flag.SetImageResource(Resource.Drawable.ic_action_collapse);

                    // isPatoFlagLow is set by the flags + and -, and isPatoFlagHigh by ++ and --;
                    // together they decide whether section_flag1 and section_flag2 appear.
                    bool isPatoFlagLow = false;
                    bool isPatoFlagHigh = false;

                    // The header dots use path_high and path_very_high, the same colors the row
                    // circles use for single and double signs.
                    section_flag1.SetImageBitmap(generateSectionFlag(Resources.GetColor(Resource.Color.path_high)));
                    section_flag2.SetImageBitmap(generateSectionFlag(Resources.GetColor(Resource.Color.path_very_high)));
                    table_layout.AddView(section);

                    // While the rows are built, the collapse icon is hidden and the header
                    // progress bar is shown; both are switched back after the loop.
                    section_flag.Visibility = ViewStates.Invisible;
                    pb_load_data.Visibility = ViewStates.Visible;

                    // The second level of ResultSections maps a group key to a group with an
                    // optional Name and a list of Results. OnCreate passes only keys taken from
                    // the dictionary itself.
                    foreach (string key1st in ResultDetails.ResultSections[sectionKey].Keys)
                    {
                        bool materialRowDone = false;

                        // A group header row is added unless the group holds exactly one result
                        // whose test ident equals the group key, which marks a standalone test. A
                        // group with three results gets a header; a group holding only its own
                        // test does not. An empty Results list fails the count test first, so
                        // Results[0] is never read.
                        if (ResultDetails.ResultSections[sectionKey][key1st].Results.Count != 1 ||
                            ResultDetails.ResultSections[sectionKey][key1st].Results[0].Test.Ident != key1st)
                        {
                            row = layout_inflater.Inflate(Resource.Layout.data_row, null, true);
                            relativeLayout = row.FindViewById<RelativeLayout>(Resource.Id.relativeLayout1);
                            tv1 = row.FindViewById<TextView>(Resource.Id.tv1);
                            tv2 = row.FindViewById<TextView>(Resource.Id.tv2);
                            tv3 = row.FindViewById<TextView>(Resource.Id.tv3);
                            tv_flag_text = row.FindViewById<TextView>(Resource.Id.textOnFlag);
                            tv4 = row.FindViewById<TextView>(Resource.Id.tv4);
                            image1 = row.FindViewById<ImageView>(Resource.Id.image1);
                            image2 = row.FindViewById<ImageView>(Resource.Id.image2);
                            infoView = row.FindViewById<ImageView>(Resource.Id.infoImage);
                            ImageView accessory = row.FindViewById<ImageView>(Resource.Id.accessory);
                            tv2.Visibility = ViewStates.Gone;

                            tv3.Visibility = ViewStates.Gone;
                            tv_flag_text.Visibility = ViewStates.Gone;
                            tv4.Visibility = ViewStates.Gone;
                            image1.Visibility = ViewStates.Gone;
                            image2.Visibility = ViewStates.Gone;
                            infoView.Visibility = ViewStates.Gone;
                            accessory.Visibility = ViewStates.Gone;

                            row.SetBackgroundResource(Resource.Drawable.dashboard_row);
                            row.SetMinimumHeight(minRowHeight);
                            // The header text is "Name (key)" when the group has a name, with the
                            // parenthesis left out for an empty key. Without a name, the key alone
                            // is shown.
                            string anwender_info = "";
                            if (!string.IsNullOrWhiteSpace(
                                ResultDetails.ResultSections[sectionKey][key1st].Name))
                            {
                                anwender_info =
                                    $"{ResultDetails.ResultSections[sectionKey][key1st].Name}";
                                anwender_info += string.IsNullOrEmpty(key1st) ? "" : $" ({key1st})";
                            }
                            else
                            {
                                anwender_info = $"{key1st}";
                            }

                            tv1.Text = anwender_info;
                            tv1.SetPadding(50, 0, 0, 0);
                            // A Start marker on the header opens the colored bracket that the
                            // group's result rows continue, and materialRowDone records that the
                            // bracket is open.
                            relativeLayout.AddView(new RowMarker(activity, row, RowMarker.RowMarkerType.Start,
                                Resources.GetColor(Resource.Color.RequestGroupIndicator)));
                            table_layout.AddView(row);
                            materialRowDone = true;
                        }

                        // Adds one clickable row per result in the group, in list order.
                        for (int j = 0;
                            j < ResultDetails.ResultSections[sectionKey][key1st].Results.Count;
                            j++)
                        {
                            GetResultDetailResponseResultEntry result =
                                ResultDetails.ResultSections[sectionKey][key1st].Results[j];

                            View resultRow = layout_inflater.Inflate(
                                Resource.Layout.new_data_row, null,
                                true);

                            relativeLayout = resultRow.FindViewById<RelativeLayout>(Resource.Id.relativeLayout1);
                            tv1 = resultRow.FindViewById<TextView>(Resource.Id.tv1);
                            tv2 = resultRow.FindViewById<TextView>(Resource.Id.tv2);
                            tv3 = resultRow.FindViewById<TextView>(Resource.Id.tv3);
                            tv_flag_text = resultRow.FindViewById<TextView>(Resource.Id.textOnFlag);
                            tv4 = resultRow.FindViewById<TextView>(Resource.Id.tv4);
                            image1 = resultRow.FindViewById<ImageView>(Resource.Id.image1);
                            image2 = resultRow.FindViewById<ImageView>(Resource.Id.image2);
                            infoView = resultRow.FindViewById<ImageView>(Resource.Id.infoImage);
                            resultRow.SetBackgroundResource(Resource.Drawable.dashboard_row);
                            resultRow.SetMinimumHeight(minRowHeight);

                            if (materialRowDone)
                            {
                                // Inside a bracketed group, every result except the last gets a
                                // Default marker and the last gets an End marker. With three
                                // results: header Start, results 0 and 1 Default, result 2 End. A
                                // standalone test's row gets no marker.
                                var markerType = (j + 1 < ResultDetails.ResultSections[sectionKey][key1st].Results.Count)
                                    ? RowMarker.RowMarkerType.Default
                                    : RowMarker.RowMarkerType.End;
                                relativeLayout.AddView(new RowMarker(activity, resultRow,
                                    markerType, Resources.GetColor(Resource.Color.RequestGroupIndicator)));
                            }

                            tv_flag_text.SetTextSize(ComplexUnitType.Sp, 13);

                            // Sets the flag circle and letter from PathoFlag. ++ and -- use
                            // path_very_high, + and - use path_high; flags with a plus show H and
                            // flags with a minus show L. Any other value, including null or an
                            // unknown flag, draws a white circle and sets no letter.
                            if (result.PathoFlag == "++")
                            {
                                image1.SetImageBitmap(
                                    generatePathoFlag(Resources.GetColor(Resource.Color.path_very_high)));
                                tv_flag_text.Text = "H";
                                isPatoFlagHigh = true;
                            }
                            else if (result.PathoFlag == "+")
                            {
                                image1.SetImageBitmap(generatePathoFlag(Resources.GetColor(Resource.Color.path_high)));
                                tv_flag_text.Text = "H";
                                isPatoFlagLow = true;
                            }
                            else if (result.PathoFlag == "-")
                            {
                                image1.SetImageBitmap(generatePathoFlag(Resources.GetColor(Resource.Color.path_high)));
                                tv_flag_text.Text = "L";
                                isPatoFlagLow = true;
                            }
                            else if (result.PathoFlag == "--")
                            {
                                image1.SetImageBitmap(
                                    generatePathoFlag(Resources.GetColor(Resource.Color.path_very_high)));
                                tv_flag_text.Text = "L";
                                isPatoFlagHigh = true;
                            }
                            else
                            {
                                image1.SetImageBitmap(generatePathoFlag(Color.White));
                            }

                            tv1.Text = result.Test.Name;
                            tv1.SetMaxLines(1);
                            tv1.Ellipsize = TextUtils.TruncateAt.End;

                            var text = fenlaNex.Mobile.DisplayUtils.CalculateRefernceRangeNormalText(result.NormalLow, result.NormalHigh, result.NormalText, "", result.Notes);
                            tv2.Text = text;
                            tv2.SetMaxLines(1);
                            tv2.Ellipsize = TextUtils.TruncateAt.End;

                            // A numeric value shows as value and unit with default double
                            // formatting. Otherwise the text value is shown, shortened when long,
                            // and with neither the cell is left empty.
                            if (result.Value != null)
                            {
                                tv3.Text = string.Format("{0} {1}", ((double) result.Value).ToString(),
                                    result.Unit);
                            }
                            else if (!string.IsNullOrWhiteSpace(result.ValueText))
                            {
                                // Texts longer than 15 characters keep their first 12 and gain
                                // three dots, so a 20-character text becomes 15 characters; a text
                                // of exactly 15 is shown whole.
                                if (result.ValueText.Length > 15)
                                {
                                    tv3.Text = string.Format("{0}...", result.ValueText.Substring(0, 12));
                                }
                                else
                                {
                                    tv3.Text = result.ValueText;
                                }
                            }
                            else
                            {
                                tv3.Text = "";
                            }

                            // The reference-graph setting is read for every row, so a change takes
                            // effect the next time the page is rendered.
                            bool showGraph = settings.GetShowRefGraph();

                            // Any non-blank flag colors the value. The four sign flags become an
                            // up or a down arrow, and any other flag is appended as it is after a
                            // space.
                            if (!string.IsNullOrWhiteSpace(result.PathoFlag))
                            {
                                if (result.PathoFlag == "++" || result.PathoFlag == "+")
                                {
                                    tv3.Text += " ↑";
                                }
                                else if (result.PathoFlag == "--" || result.PathoFlag == "-")
                                {
                                    tv3.Text += " ↓";
                                }
                                else
                                {
                                    tv3.Text += " " + result.PathoFlag;
                                }

                                tv3.SetTextColor(Resources.GetColor(Resource.Color.patho_value));
                            }

                            // An unflagged row gets a range graph only when the value and both
                            // limits exist and the value lies within the limits, inclusive. With
                            // limits 3.5 and 5.0, a value of 4.2 draws a graph, while 5.1 without
                            // a flag draws none.
                            if (showGraph)
                            {
                                if (result.Value != null && result.NormalHigh != null &&
                                result.NormalLow != null &&
                                string.IsNullOrWhiteSpace(result.PathoFlag))
                            {
                                double value = (double) result.Value;
                                double maxValue = (double) result.NormalHigh;
                                double minValue = (double) result.NormalLow;

                                if (minValue <= value && maxValue >= value)
                                {
                                    RangeGraph rangeGraph = new RangeGraph
                                    {
                                        BackgroundColor = Color.Rgb(151, 220, 140),
                                        BackgroundColorOrange = Color.Rgb(255, 210, 0),
                                        BackgroundColorRed = Color.Rgb(205, 41, 70),
                                        MinValue = minValue,
                                        MaxValue = maxValue,
                                        Value = value,
                                        pathoFlag = ""
                                    };

                                    image2.SetImageBitmap(rangeGraph.generateRangeGraph());
                                    image2.Visibility = ViewStates.Visible;
                                }
                            }
                            }

                            // A row with one of the four sign flags gets a graph built from the
                            // flag alone, without limits or value; any other flag draws no graph.
                            if (showGraph && !string.IsNullOrWhiteSpace(result.PathoFlag))
                            {
                                if (result.PathoFlag == "++" || result.PathoFlag == "+" ||
                                    result.PathoFlag == "--" || result.PathoFlag == "-")
                                {
                                    RangeGraph rangeGraph = new RangeGraph
                                    {
                                        BackgroundColor = Color.Rgb(151, 220, 140),
                                        BackgroundColorOrange = Color.Rgb(255, 210, 0),
                                        BackgroundColorRed = Color.Rgb(205, 41, 70),
                                        pathoFlag = result.PathoFlag
                                    };

                                    image2.SetImageBitmap(rangeGraph.generateRangeGraph());
                                    image2.Visibility = ViewStates.Visible;
                                }
                            }


                            // The info icon marks results that carry their own notes.
                            if (!string.IsNullOrWhiteSpace(result.Notes))
                            {
                                infoView.Visibility = ViewStates.Visible;
                            }

                            resultRow.SetBackgroundResource(Resource.Drawable.dashboard_row);
                            resultRow.SetMinimumHeight(minRowHeight);
                            var clickIndicator =
                                resultRow.FindViewById<LinearLayout>(Resource.Id.new_data_click_indicator);
                            clickIndicator.SetMinimumHeight(minRowHeight);

                            // Opens the analyte view with the whole summary, this one result entry
                            // and the laboratory id. In two-pane mode it adds AnalytViewFragment
                            // in itemDetailContainer, hides this fragment and puts the change on
                            // the back stack. Otherwise it starts AnalytViewActivity with the same
                            // data as extras.
                            resultRow.Click += (b, e) =>
                            {
                                // The indicator is shown and hidden again within this one handler,
                                // after the transaction or activity start has been requested.
                                clickIndicator.Visibility = ViewStates.Visible;

                                if (Arguments.GetBoolean("TwoPane", false))
                                {
                                    Bundle fragmentBundle = new Bundle();
                                    fragmentBundle.PutString("ResultJSON",
                                        Tools.ConvertObjectToJson(Result));
                                    fragmentBundle.PutString("ResultDetailsJSON",
                                        Tools.ConvertObjectToJson(result));
                                    fragmentBundle.PutInt("labId",
                                        ResultDetails.Laboratory.Id);
                                    fragmentBundle.PutBoolean("TwoPane",
                                        Arguments.GetBoolean("TwoPane", false));
                                    AnalytViewFragment analytFragment = new AnalytViewFragment();
                                    analytFragment.Arguments = fragmentBundle;
                                    activity.FragmentManager.BeginTransaction()
                                        .Add(Resource.Id.itemDetailContainer,
                                            analytFragment,
                                            "AnalytViewFragment")
                                        .AddToBackStack("AnalytViewFragment")
                                        .Hide(this)
                                        .Commit();
                                }
                                else
                                {
                                    // The touch color is set and reset around StartActivity within
                                    // the same handler.
                                    resultRow.SetBackgroundColor(Resources.GetColor(Resource.Color.touch));
                                    Intent intent =
                                        new Intent(activity, typeof(AnalytViewActivity));
                                    intent.PutExtra("ResultJSON", Tools.ConvertObjectToJson(Result));
                                    intent.PutExtra("ResultDetailsJSON",
                                        Tools.ConvertObjectToJson(result));
                                    intent.PutExtra("labId",
                                        ResultDetails.Laboratory.Id);
                                    intent.PutExtra("TwoPane",
                                        Arguments.GetBoolean("TwoPane", false));
                                    resultRow.SetBackgroundResource(Resource.Drawable.dashboard_row);
                                    StartActivity(intent);
                                }

                                clickIndicator.Visibility = ViewStates.Invisible;
                            };
                            // When called on the UI thread, RunOnUiThread runs the action at once,
                            // so rows are added in loop order.
                            activity.RunOnUiThread(() => table_layout.AddView(resultRow));
                            // Each header dot is made visible after the first row that sets its
                            // flag, and later rows then skip this check.
                            if (section_flag1.Visibility == ViewStates.Gone)
                            {
                                if (isPatoFlagLow)
                                {
                                    activity.RunOnUiThread(() => section_flag1.Visibility = ViewStates.Visible);
                                }
                            }

                            if (section_flag2.Visibility == ViewStates.Gone)
                            {
                                if (isPatoFlagHigh)
                                {
                                    activity.RunOnUiThread(() => section_flag2.Visibility = ViewStates.Visible);
                                }
                            }
                        } // for every row
                    } // for every section

                    pb_load_data.Visibility = ViewStates.Invisible;
                    section_flag.Visibility = ViewStates.Visible;
                    // The finished section table is appended to resultTable, so result sections
                    // appear in the order OnCreate renders them.
                    result_table.AddView(table_layout);
                    break;

                case SectionType.Document:
                    table_layout = table_document;
                    tv_section_text.Text = Resources.GetString(Resource.String.documents);
                    section_icon.SetImageResource(Resource.Drawable.ic_assignment_black_24dp);
                    section_flag.SetImageResource(Resource.Drawable.ic_action_expand);
                    section_icon.SetColorFilter(Color.Gray);
                    table_layout.AddView(section);


                    // Document rows are added visible, one per document, with title, description
                    // and an icon chosen by extension.
                    foreach (GetResultDetailResponseDocument document in ResultDetails.Documents)
                    {
                        Logger.Debug(document.Title);
                        row = layout_inflater.Inflate(Resource.Layout.document_row, null);
                        tv1 = row.FindViewById<TextView>(Resource.Id.docName);
                        tv2 = row.FindViewById<TextView>(Resource.Id.docShort);
                        fileImage = row.FindViewById<ImageView>(Resource.Id.docImage);

                        string fileExtText = "";
                        // An extension with no entry keeps the icon defined in document_row.
                        if (fileExtensions.TryGetValue(document.Extenstion, out fileExtText))
                        {
                            Logger.Debug(Convert.ToString(Int32.Parse(fileExtText)));
                            fileImage.SetImageResource(Int32.Parse(fileExtText));
                        }

                        tv1.Text = document.Title;
                        tv2.Text = document.Description;
                        row.SetMinimumHeight(minRowHeight);
                        row.SetBackgroundResource(Resource.Drawable.dashboard_row);

                        // Opens a document in an external app. On the first tap, while the
                        // confirmation setting is still false, a dialog is shown and the handler
                        // then returns, because Show does not wait for an answer. After the user
                        // chooses OK, a later tap downloads the document. Cancel leaves the
                        // setting false, so the dialog appears again on the next tap.
                        row.Click += async (b, e) =>
                        {
                            if (!settings.GetConfirmedAdvancedPDFOptions())
                            {
                                AlertDialog.Builder builder1 =
                                    new AlertDialog.Builder(activity, Resource.Style.Theme_Holo_Dialog_Alert);
                                builder1.SetMessage(Resource.String.ConfirmAdvancedPDFOptions)
                                    .SetTitle(Resource.String.Attention)
                                    .SetNeutralButton(Resource.String.ok,async (sender1, e1) =>
                                    {
                                        settings.SetConfirmedAdvancedPDFOptions(true);
                                    })
                                    .SetNegativeButton(Resource.String.cancel, (sender1, e1) =>
                                    {
                                    }).Create().Show();
                            }

                            if (!settings.GetConfirmedAdvancedPDFOptions()) return;

                            GetResultDetailResponseDocument response;
                            try
                            {
                                // Content is fetched on every tap; a WebException shows the
                                // noInternet message and ends the handler.
                                response = await App.WebCore.Result.GetResultDocumentAsync(document.Id);
                            }
                            catch (System.Net.WebException ex)
                            {
                                BaseActivity.HandleWebException(ex, activity,
                                    activity.Resources.GetString(Resource.String.noInternet), false);
                                return;
                            }
                            Logger.Debug($"responseId = {response.Id}");


                            // filename of temporary file on disk
                            while (response.Title.Length < 3)
                            {
                                // Java's File.CreateTempFile rejects prefixes shorter than three
                                // characters, so short titles are padded with leading underscores:
                                // "CB" becomes "_CB" and an empty title becomes "___".
                                response.Title = "_" + response.Title;
                            }

                            Logger.Debug("response.Title = " + response.Title);

                            // get Path where the file has to be stored on disk
                            Java.IO.File documentsFolder = null;
                            // On API 21 and lower the app's own Downloads folder is used, so
                            // other apps cannot read the report. Newer versions use a subfolder of
                            // the app's external files directory.
                            if ((int)global::Android.OS.Build.VERSION.SdkInt <= 21)
                            {
                                documentsFolder = Context.GetExternalFilesDir(global::Android.OS.Environment.DirectoryDownloads);
                            }
                            else
                            {
                                documentsFolder =
                                    Context.GetExternalFilesDir(global::Android.OS.Environment.DownloadCacheDirectory.ToString()
                                                                + "/labGate");
                            }

                            Logger.Debug(
                                $"documentsFolder={documentsFolder.ToString()} exists={documentsFolder.Exists()}");

                            // Only the result of Mkdir is logged; when the folder is missing,
                            // CreateTempFile below fails into the outer catch.
                            if (!documentsFolder.Exists())
                            {
                                bool success = documentsFolder.Mkdir();

                                Logger.Debug(
                                    $"documentsFolder={documentsFolder.ToString()} created={success}");
                            }

                            // after Api27 readable and writeable by default
                            // Api25 readable yes, writeable no
                            // Api21 readable and writeable yes
                            // Api16 no option available - readable and writeable no
                            documentsFolder.SetReadable(true);
                            documentsFolder.SetWritable(true);

                            Java.IO.File tmpFile = null;
                            try
                            {
                                // Spaces and parentheses become underscores before
                                // FileUtils.ReplaceNotUsableChars handles the rest, so "Report
                                // (final)" becomes "Report__final_" before that call.
                                string Prefix = response.Title;
                                Prefix = Prefix.Replace(" ", "_");
                                Prefix = Prefix.Replace("(", "_");
                                Prefix = Prefix.Replace(")", "_");
                                Prefix = fenlaNex.Mobile.FileUtils.ReplaceNotUsableChars(Prefix);
                                string Extenstion = response.Extenstion;

                                // A missing leading dot is added, so "pdf" becomes ".pdf". A null
                                // extension is passed on unchanged, and CreateTempFile then uses
                                // its default suffix ".tmp".
                                if (Extenstion != null && Extenstion.Substring(0, 1) != ".")
                                    Extenstion = "." + Extenstion;

                                Logger.Debug($"CreateTempFile Prefix={Prefix} Extenstion={Extenstion}");
                                // CreateTempFile inserts a generated number between prefix and
                                // suffix, so opening the same document twice creates two separate
                                // files.
                                tmpFile = Java.IO.File.CreateTempFile(Prefix, Extenstion, documentsFolder);
                                // Remembered so that OnResume can delete the file after the viewer
                                // returns.
                                tmpfFileName = tmpFile.Path;
                                Logger.Debug($" tmpfFileName={tmpfFileName}");

                                // important for read access of other apps
                                tmpFile.SetReadable(true);
                                tmpFile.SetWritable(true);
                                string mimeType = "";
                                // On a miss, TryGetValue sets mimeType to null, and the intent
                                // then carries no type.
                                mimeTypes.TryGetValue(response.Extenstion, out mimeType);

                                // all byte[] of web handle storing the response from api
                                // in this case we store it in a File
                                global::System.IO.File.WriteAllBytes(tmpFile.Path, response.Content);
                                tmpFile.SetReadable(true);
                                tmpFile.SetExecutable(true);
                                Logger.Debug(
                                    $" {tmpFile.Path} Exists={tmpFile.Exists()} Read={tmpFile.CanRead()}");

                                if (tmpFile.Exists())
                                {
                                    try

                                    {
                                        // Every opened file path is collected in App.listPdfFiles,
                                        // and the list is appended to the App.pdfBefundTxt text
                                        // file, which is created first when missing. The writer
                                        // opens in append mode and writes every collected entry,
                                        // so each open appends all paths gathered so far.
                                        App.listPdfFiles.Add(tmpFile.ToString());
                                        if (!global::System.IO.File.Exists(App.pdfBefundTxt))
                                        {
                                            Logger.Debug(App.pdfBefundTxt + "File not exists");
                                            try
                                            {
                                                global::System.IO.File.Create(App.pdfBefundTxt).Dispose();
                                            }
                                            catch (Exception e1)

                                            {
                                                Logger.Error("Error Create File " + App.pdfBefundTxt + " " +
                                                             e1.ToString());
                                            }
                                        }

                                        using (global::System.IO.StreamWriter sw =
                                            new global::System.IO.StreamWriter(App.pdfBefundTxt, true))
                                        {
                                            foreach (var item in App.listPdfFiles)
                                            {
                                                sw.WriteLine(item);
                                            }

                                            sw.Flush();
                                            sw.Close();
                                        }


                                        // FileProvider turns the file into a content URI under the
                                        // authority made of the package name plus ".fileprovider".
                                        // The file's folder must be covered by that provider's
                                        // path configuration, or GetUriForFile throws and the
                                        // generic catch below logs it.
                                        global::Android.Net.Uri fileUri = FileProvider.GetUriForFile(Context,
                                            global::Android.App.Application.Context.PackageName
                                            + ".fileprovider", tmpFile);
                                        Intent intent = new Intent(Intent.ActionView);
                                        intent.SetDataAndType(fileUri, mimeType);
                                        intent.SetFlags(ActivityFlags.NewTask);
                                        intent.SetFlags(ActivityFlags.GrantReadUriPermission);

                                        Logger.Debug(
                                            global::System.IO.File.GetAttributes(tmpFile.Path).ToString());
                                        // StartActivity throws ActivityNotFoundException when no
                                        // installed app handles the type, which shows the noApp
                                        // toast.
                                        StartActivity(intent);
                                    }
                                    catch (global::Android.Content.ActivityNotFoundException ex)
                                    {
                                        ex.PrintStackTrace();
                                        Logger.Error("Open Document ActivityNotFoundException: " +
                                                     ex.ToString());
                                        Toast.MakeText(activity,
                                            Resources.GetString(Resource.String.noApp),
                                            ToastLength.Short).Show();
                                    }
                                    catch (System.Net.WebException ex)
                                    {
                                        Logger.Error("Open Document webException: " + ex.ToString());
                                        Toast.MakeText(activity,
                                            Resources.GetString(Resource.String.noInternet),
                                            ToastLength.Short).Show();
                                    }
                                    catch (System.Exception se)
                                    {
                                        Logger.Error("Open Document otherException: " + se.ToString());
                                    }
                                }
                            }
                            catch (System.Exception ex)
                            {
                                // Failures before the viewer launch, such as creating or writing
                                // the temporary file, end here with a failure dialog.
                                Logger.Error("Open Document Exception: " + ex.ToString());
                                AlertDialog.Builder builder =
                                    new AlertDialog.Builder(activity, Resource.Style.Theme_Holo_Dialog_Alert);
                                builder.SetMessage(Resource.String.failedToCreateDocument)
                                    .SetTitle(Resource.String.Attention)
                                    .SetNeutralButton(Resource.String.ok, (sender2, e2) =>
                                    {
                                    })
                                    .Create().Show();
                            }
                        };


                        activity.RunOnUiThread(() => table_layout.AddView(row));
                    }
                    break;
            }

                    // The section header toggles its rows. Child 0 is the header itself, so rows
                    // start at index 1, and child 1 decides whether the section counts as
                    // expanded. It serves every section with a header (all but Patient); it sat
                    // in the Document case only, so diagnosis and materials could never be shown.
                    if (section_type != SectionType.Patient)
                    section.Click += (b, e) =>
                    {
                        // The header is disabled while the toggle runs. The animations run
                        // asynchronously, so it is enabled again as soon as they have been
                        // started.
                        section.Enabled = false;
                        // Child 1, the first content row, decides the direction: if it is visible
                        // the block collapses, otherwise every row is made visible.
                        if (table_layout.GetChildAt(1) != null &&
                            table_layout.GetChildAt(1).Visibility == ViewStates.Visible)
                        {
                            activity.RunOnUiThread(() =>
                                section_flag.SetImageResource(Resource.Drawable.ic_action_expand));
                            // Collapsing animates rows alternately, with odd indexes flying out to
                            // the left and even ones to the right; rows at index 20 or above are
                            // hidden at once. Each animation hides its row in AnimationEnd.
                            for (int i = 1; i < table_layout.ChildCount; i++)
                            {
                                var child = table_layout.GetChildAt(i);
                                out_animation_left.AnimationEnd +=
                                    (o, t) => { child.Visibility = ViewStates.Gone; };
                                out_animation_right.AnimationEnd +=
                                    (v, x) => { child.Visibility = ViewStates.Gone; };
                                if (i < animated_rows)
                                {
                                    if (i % 2 == 1)
                                        child.StartAnimation(out_animation_left);
                                    else
                                        child.StartAnimation(out_animation_right);
                                }
                                else
                                    child.Visibility = ViewStates.Gone;
                            }
                        }
                        else
                        {
                            activity.RunOnUiThread(() =>
                                section_flag.SetImageResource(Resource.Drawable.ic_action_collapse));
                            // Expanding shows every content row and plays the fly-in animation on
                            // each of them.
                            for (int i = 1; i < table_layout.ChildCount; i++)
                            {
                                View child = table_layout.GetChildAt(i);
                                child.Visibility = ViewStates.Visible;
                                child.StartAnimation(in_animation);
                            }
                        }

                        section.Enabled = true;
                    };
        }

        /// <summary>
        /// Adds a single row with the laboratory name. A tap opens laboratory info with the
        /// laboratory and sender as JSON plus the result id, as a fragment over this one in
        /// two-pane mode or as LaboratoryInfoActivity otherwise.
        /// </summary>
        void renderLaborytoryTable()
        {
            View row = layout_inflater.Inflate(Resource.Layout.laboratory, null);
            row.SetBackgroundResource(Resource.Drawable.dashboard_row);
            row.FindViewById<TextView>(Resource.Id.tv_lab_name).Text = ResultDetails.Laboratory.Name;

            var clickIndicator = row.FindViewById<LinearLayout>(Resource.Id.laboratory_click_indicator);
            clickIndicator.SetMinimumHeight(minRowHeight);
            row.Click += (sender, e) =>
            {
                clickIndicator.Visibility = ViewStates.Visible;

                if (Arguments.GetBoolean("TwoPane", false))
                {
                    Bundle fragmentBundle = new Bundle();
                    fragmentBundle.PutString("LaboratoryJSON",
                        Tools.ConvertObjectToJson(ResultDetails.Laboratory));
                    fragmentBundle.PutString("SenderJSON",
                        Tools.ConvertObjectToJson(ResultDetails.Sender));
		     fragmentBundle.PutInt("ResultId",
					Result.Id);
                    fragmentBundle.PutBoolean("TwoPane",
                        Arguments.GetBoolean("TwoPane", false));
                    LaboratoryInfoFragment laboratoryFragment = new LaboratoryInfoFragment();
                    laboratoryFragment.Arguments = fragmentBundle;
                    this.Activity.FragmentManager.BeginTransaction()
                        .Add(Resource.Id.itemDetailContainer,
                            laboratoryFragment,
                            "LaboratoryInfoFragment")
                        .AddToBackStack("LaboratoryInfoFragment")
                        .Hide(this)
                        .Commit();
                }
                else
                {
                    Intent intent = new Intent(activity, typeof(LaboratoryInfoActivity));
                    intent.PutExtra("LaboratoryJSON",
                        Tools.ConvertObjectToJson(ResultDetails.Laboratory));
                    intent.PutExtra("SenderJSON",
                        Tools.ConvertObjectToJson(ResultDetails.Sender));
		     intent.PutExtra("ResultId",
					Result.Id);
                    intent.PutExtra("TwoPane",
                        Arguments.GetBoolean("TwoPane", false));
                    StartActivity(intent);
                }

                clickIndicator.Visibility = ViewStates.Invisible;
            };

            row.SetMinimumHeight(minRowHeight);
            table_laboratory.AddView(row);
        }
        /// <summary>
        /// Adds the row that moves the result to the archive after a yes/no confirmation. On
        /// success a toast is shown and the hosting activity is finished; a WebException shows
        /// archiv_error and leaves the page open.
        /// </summary>
        void renderArchiveRow()
        {
            View row = layout_inflater.Inflate(Resource.Layout.archive, null);
            row.SetBackgroundResource(Resource.Drawable.dashboard_row);
            row.Click += (b, e) =>
            {
                AlertDialog.Builder builder =
                    new AlertDialog.Builder(activity, Resource.Style.Theme_Holo_Dialog_Alert);
                builder.SetTitle(Resource.String.Attention)
                    .SetMessage(Resource.String.Archiv_Result_Question);
                builder.SetPositiveButton(Resource.String.yes, async (sender, o) =>
                {
                    // The row keeps the touch color after yes is chosen, because nothing here
                    // resets it.
                    row.SetBackgroundColor(Resources.GetColor(Resource.Color.touch));
                    try
                    {
                        await App.WebCore.Result.MoveResultToArchiveAsync(Result.Id);
                        Toast.MakeText(activity, Resources.GetString(Resource.String.archiv_success),
                            ToastLength.Short).Show();
                        activity.Finish();
                    }
                    catch (System.Net.WebException ex)
                    {
                        BaseActivity.HandleWebException(ex, activity,
                            Resources.GetString(Resource.String.archiv_error), false);
                    }
                });
                builder.SetNegativeButton(Resource.String.no, (sender, s) =>
                {
                    // User cancelled the dialog
                });
                builder.Create().Show();
            };
            row.SetMinimumHeight(minRowHeight);
            table_archive.AddView(row);
        }

        /// <summary>
        /// Adds the row showing a Font Awesome cumulative-result icon; it is the only row that
        /// passes nothing but the result id and the pane mode.
        /// </summary>
        void renderCumResultRow()
        {
            View row = layout_inflater.Inflate(Resource.Layout.cum_result_row, null);
            row.SetBackgroundResource(Resource.Drawable.dashboard_row);

            View cumResultImage = row.FindViewById(Resource.Id.image1);
            // App.FontManager marks the icon view so that it renders with the Font Awesome glyph
            // for cumulative results.
            App.FontManager.MarkAsFontAwesomeIcon(cumResultImage,
                FontAwesomeIcons.FACumResult);

            // In two-pane mode this opens CumulativeResultFragment with just the result id. In
            // single-pane mode it starts CumulativeResultActivity, which hosts the same fragment.
            row.Click += (sender, e) =>
            {
                if (Arguments.GetBoolean("TwoPane", false))
                {
                    Bundle fragmentBundle = new Bundle();
                    fragmentBundle.PutInt("ResultId",
                        Result.Id);
                    fragmentBundle.PutBoolean("TwoPane",
                        Arguments.GetBoolean("TwoPane", false));
                    CumulativeResultFragment cumulativeFragment = new CumulativeResultFragment();
                    cumulativeFragment.Arguments = fragmentBundle;
                    this.Activity.FragmentManager.BeginTransaction()
                        .Add(Resource.Id.itemDetailContainer,
                            cumulativeFragment,
                            "CumulativeResultFragment")
                        .AddToBackStack("CumulativeResultFragment")
                        .Hide(this)
                        .Commit();
                }
                else
                {
                    Intent intent = new Intent(activity, typeof(CumulativeResultActivity));
                    intent.PutExtra("ResultId",
                        Result.Id);
                    intent.PutExtra("TwoPane",
                        Arguments.GetBoolean("TwoPane", false));
                    StartActivity(intent);
                }
            };

            row.SetMinimumHeight(minRowHeight);
            table_cumresult.AddView(row);
        }

        /// <summary>
        /// Cache of header dot bitmaps keyed by color; only two colors are ever requested, so it
        /// holds at most two bitmaps per fragment.
        /// </summary>
        Dictionary<Color, Bitmap> sectionFlagBitmap = new Dictionary<Color, Bitmap>();

        /// <summary>
        /// Returns a 30 by 30 bitmap with a filled circle in the given color. The circle is drawn
        /// on the first request for that color, and later requests get the cached bitmap.
        /// </summary>
        Bitmap generateSectionFlag(Color color)
        {
            if (!sectionFlagBitmap.ContainsKey(color))
            {
                Bitmap b = global::Android.Graphics.Bitmap.CreateBitmap(width_graph_or_arrow,
                    width_graph_or_arrow,
                    Bitmap.Config.Argb8888);
                // The center is circle_radius − 5 = 15 on both axes, the middle of the 30-pixel
                // square. With radius 20 the circle reaches past the edges and is clipped by the
                // bitmap, leaving only the corners clear, since they lie about 21.2 pixels from
                // the center.
                int circleX = circle_radius - 5, circleY = circle_radius - 5;
                // Canvas needs a mutable bitmap, and the copy is requested with isMutable set to
                // true.
                b = b.Copy(b.GetConfig(), true);
                using (Canvas canvas = new Canvas(b))
                using (Paint paint = new Paint())
                {
                    paint.AntiAlias = true;
                    paint.Color = color;
                    paint.SetStyle(Paint.Style.Fill);
                    canvas.DrawCircle(circleX, circleY, circle_radius, paint);
                }

                sectionFlagBitmap.Add(color, b);
            }

            return sectionFlagBitmap[color];
        }

        /// <summary>
        /// Draws the row flag: a bitmap 70 pixels wide and minRowHeight tall holding a circle of
        /// radius 20, centered in both directions. With minRowHeight 92 the center is at (35, 46).
        /// Bitmaps are cached per color, like the section dots.
        /// </summary>
        Bitmap generatePathoFlag(Color color)
        {
            if (!pathoBitmap.ContainsKey(color))
            {
                int bitmapWidth = 70, bitmapHeight = minRowHeight;
                int circleX = 35, circleY = minRowHeight / 2;
                Bitmap b = Bitmap.CreateBitmap(bitmapWidth, bitmapHeight, Bitmap.Config.Argb8888);
                b = b.Copy(b.GetConfig(), true);
                using (Canvas canvas = new Canvas(b))
                using (Paint paint = new Paint())
                {
                    paint.AntiAlias = true;
                    paint.Color = color;
                    paint.SetStyle(Paint.Style.Fill);
                    canvas.DrawCircle(circleX, circleY, circle_radius, paint);
                }

                if (!pathoBitmap.ContainsKey(color))
                {
                    pathoBitmap.Add(color, b);
                }
            }

            return pathoBitmap[color];
        }

        public override void OnStop()
        {
            base.OnStop();
        }

        /// <summary>
        /// Unsubscribes the back-stack handler, so the activity's FragmentManager no longer calls
        /// into this fragment after it is destroyed.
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

        /// <summary>
        /// Returning from the external viewer resumes the fragment, so the most recent temporary
        /// document is deleted here. File.Exists returns false for null, so nothing happens before
        /// a document has been opened.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            if (System.IO.File.Exists(tmpfFileName))
            {
                System.IO.File.Delete(tmpfFileName);
            }
        }

        /// <summary>
        /// Converts a density-independent value to pixels with ScaledDensity, which includes the
        /// user's font scale, and rounds by adding 0.5 before truncating. 46 at 1.5 gives 69.5,
        /// truncated to 69; at 2.625 it gives 121.25, truncated to 121.
        /// </summary>
        protected int scalePixel(int value)
        {
            float pixelDensity = Resources.DisplayMetrics.Density;
            float fontScale = Resources.DisplayMetrics.ScaledDensity;


            return (int) (value * fontScale + 0.5f);
        }
    }
}
