/*
 * Shows a paged dashboard of lab results. Five counters (all, new, pathological, urgent,
 * favourite) also act as filter buttons, and a search field and a multi-choice result-type dialog
 * narrow the query. Rows are fetched 20 at a time from App.WebCore.Result each time the scroll
 * view reaches its bottom. OnCreate reads the launch intent, builds views and flag bitmaps through
 * InitializeFirst, wires the handlers and starts the first GetCounts and FetchNextRows; each
 * filter change then resets startIndex, clears dashList and fetches again. FetchNextRows guards
 * against overlapping requests with fetchingInProgress and reloadFilter and passes each page
 * through RenderDashList to AddDashList, while the static counts array lets RefreshCount keep the
 * unread counter in step when rows are opened.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Net;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Util;
using AndroidX.Core.Content.Resources;
using Android.Views.InputMethods;
using Android.Text;
using Android.Text.Style;

using fenlaNex.Core;

using fenlaNex.Core.Api.V2.Common;
using fenlaNex.Core.Api.V2.Response;
using fenlaNex.Core.Service.V1.Patient;
using fenlaNex.Core.Rest;
using fenlaNex.Core.Api.V2.Request;
using fenlaNex.Core.Api.V2.Request.Result;
using fenlaNex.Core.Api.V2.Response.Result;
using se.obtavo.ui;

namespace labGate_mobile.Android {
	[Activity(Label = "@string/order_dashboard", Theme = "@style/AppTheme")]
	public class NewDashboardActivity : MenueActivity {
        private Telvenor.Core.Logging.ILogger Logger = Telvenor.Core.Logging.LoggingFactory.GetLogger(typeof(NewDashboardActivity));
        /// <summary>
        /// The single counter popup. LoadCounterPopup dismisses and replaces it, and Counter_Touch
        /// dismisses it when the finger lifts.
        /// </summary>
        private PopupWindow menu;
        private TextView tv_count_orders;
        private TextView tv_count_new;
        private TextView tv_count_patho;
        private TextView tv_count_urgent;
        private TextView tv_label_order;
        private TextView tv_label_new;
        private TextView tv_label_patho;
        private TextView tv_label_urgent;
        private TextView tv_count_fav;
        private TextView tv_label_order_fav;
        private EditText et_search;
        private Button buSearchCancel;
        private TableLayout orderTable;
        private LinearLayout progress_bar;
        private ImageView filterImage;
        /// <summary>
        /// Row flag bitmaps are built once in InitializeFirst. The first three are for viewed
        /// results; the New variants add a ring around a smaller circle for unread ones, and
        /// table_accessory is a filled gray dot of the same size.
        /// </summary>
        private Bitmap flag_normal;
        private Bitmap flag_patho;
        private Bitmap flag_urgent;
        private Bitmap flagNormalNew;
        private Bitmap flagPathoNew;
        private Bitmap flagUrgentNew;
        private Bitmap table_accessory;
        // setting graphical properties
        private const int bitmap_width = 70;
        /// <summary>
        /// Set from MinRowHeight so a flag fills the row's height, with circle_posy at half of it
        /// to center the circle vertically. Example: MinRowHeight 100 gives a 70×100 bitmap with
        /// the circle at (35, 50).
        /// </summary>
        private int bitmap_heigth;
        private const float stroke_width = 2.5f;
        private const int circle_posx = 35;
        private int circle_posy;
        private const int circle_radius = 25;
        /// <summary>
        /// Argb8888 gives the flags an alpha channel, so the area around the circle stays
        /// transparent over the row background.
        /// </summary>
        private Bitmap.Config bitmap_config = Bitmap.Config.Argb8888;
        private global::Android.Graphics.Color color_read;
        private global::Android.Graphics.Color color_new;
        private global::Android.Graphics.Color color_patho;
        private global::Android.Graphics.Color color_urgent;
        private global::Android.Graphics.Color color_patho_and_urgent;
        private InputMethodManager input_manager;
        private LayoutInflater layout_inflater;
        // source for orders
        private int days_in_past;
        /// <summary>
        /// Dashboard filter used for later pages and reloads. As an enum it starts as Filter.All
        /// until a counter is tapped.
        /// </summary>
        private Filter filter;
        /// <summary>
        /// Window in milliseconds for the double back press that logs out, compared against
        /// Environment.TickCount.
        /// </summary>
        private static int timeInterval = 2000;
        /// <summary>
        /// TickCount of the last back press that showed the exit toast; starts at 0.
        /// </summary>
        private long mBackPressed;
        /// <summary>
        /// Last counters from GetCounts, in the order All, Unread, Pathological, Urgent, Favorite.
        /// It is static, so all instances share it, and it stays null until a counter request
        /// succeeds. Index 1 is decremented when an unread row is opened.
        /// </summary>
        public static System.Nullable<int>[] counts { get; set; }
        // states if it is a tablet or phone
        private bool twoPane = false;
        // states if the back button on top lest side can be shown
        private bool canGoBack = false;
        // needed to save the selected Item from the ResultDetail as preferences
        private global::Android.Content.ISharedPreferences prefs;
        private global::Android.Content.ISharedPreferencesEditor prefEdit;
        // states if more orders can be loaded
        bool hasAdditionalData;
        // the scrollview
        InteractiveScrollView dashScroll;
        // the orderlist
        private LinearLayout dashList;
        // loaded dynamically added
        private ProgressBar progress;
        /// <summary>
        /// Progress bar from the layout, shown over the list during a reload. The separate progress
        /// spinner is appended at the end of dashList while more pages exist.
        /// </summary>
        private ProgressBar dashProgress;
        // var used for pagination
        private const int resultCount = 20;
        /// <summary>
        /// Offset of the next page. Each page's count advances it, and every restart of the list
        /// resets it to 0, which also tells the re-entry guard that a waiting call is a restart.
        /// </summary>
        private int startIndex = 0;
        private SearchView dashSearch;
        private string _searchTerm = "";
        /// <summary>
        /// Setting the term restarts the list: it clears rows and paging, reloads the counters and
        /// fetches page one with the current filter and tempList. FetchNextRows reads _searchTerm
        /// directly so it can test for an empty term without side effects.
        /// </summary>
        private string searchTerm
        {
            get
            {
                return _searchTerm;
            }
            set
            {
                _searchTerm = value;
                ClearList();
                GetCounts(tempList);
                FetchNextRows(filter, tempList);
            }
        }
        /// <summary>
        /// The date range comes from the StartOfWeek and EndOfWeek extras and goes unchanged into
        /// both the counter request and the search request. It stays null when the extra is blank
        /// or missing.
        /// </summary>
        public Nullable<DateTime> StartDate { get; private set; } = null;
        public GetByIdResponse.PatientInfo patient { get; private set; } = null;
        public Nullable<DateTime> EndDate { get; private set; } = null;
        /// <summary>
        /// Base flags for SearchAsync. Counter taps OR in Unread, Pathological, Urgent or Favorite,
        /// and FetchNextRows ORs the archive flag in again on every request.
        /// </summary>
        public ResultSearchType SearchType { get; private set; }
        /// <summary>
        /// Result-type filters chosen in the filter dialog, shared by every counter and page
        /// request. The list holds only ResultFilter.None until the dialog is first opened, and
        /// None is removed on opening so it never mixes with real choices.
        /// </summary>
        private List<ResultFilter> tempList;
        /// <summary>
        /// Raw SearchType extra. Only an exact match with NotArchived selects the non-archived
        /// flags and the Labhub counter area; any other value, null included, counts as archived
        /// there.
        /// </summary>
        string SearchTypeString;

        /// <summary>
        /// Filter icon with a count badge, inflated and inserted into searchFilterLine by
        /// InitializeFirst.
        /// </summary>
        private View filterImageWithBadge;
        private LinearLayout filterBadgeBackground;
        private TextView filterBadge;

        /// <summary>
        /// 1 while FetchNextRows is running. It is swapped with Interlocked.Exchange, so only one
        /// fetch gets past the guard at a time.
        /// </summary>
        volatile int fetchingInProgress = 0;
        /// <summary>
        /// Filter of a restart requested while a fetch was running. FetchNextRows replays it once
        /// the pending request returns.
        /// </summary>
        Filter? reloadFilter = null;
        /// <summary>
        /// 1 while SmoothScroll has a layout handler attached.
        /// </summary>
        volatile int fetchScrollProcess = 0;

        #region Init

        /// <summary>
        /// Initializations for the variables and this activity
        /// </summary>
        private void InitializeFirst()
        {
            #region orders Initialization
            // Each counter and its label is both a display and a filter button; OnCreate wires
            // their click handlers.
            tv_count_orders = (TextView)FindViewById(Resource.Id.tv_counter_orders);
            tv_count_new = (TextView)FindViewById(Resource.Id.tv_counter_new);
            tv_count_patho = (TextView)FindViewById(Resource.Id.tv_counter_patho);
            tv_count_urgent = (TextView)FindViewById(Resource.Id.tv_counter_urgent);
            tv_label_order = (TextView)FindViewById(Resource.Id.tv_label_order);
            tv_label_new = (TextView)FindViewById(Resource.Id.tv_label_new);
            tv_label_patho = (TextView)FindViewById(Resource.Id.tv_label_patho);
            tv_label_urgent = (TextView)FindViewById(Resource.Id.tv_label_urgent);
            tv_count_fav = (TextView)FindViewById(Resource.Id.tv_counter_fav);
            tv_label_order_fav = (TextView)FindViewById(Resource.Id.tv_label_order_fav);
            #endregion
            #region final Initialization
            this.input_manager = (InputMethodManager)GetSystemService(Context.InputMethodService);
            this.layout_inflater = LayoutInflater.From(this);


            // The badge layout is inflated without a parent and inserted at index 1 of the search
            // line, after its first child. The badge starts hidden until CheckFilterImageWithBadge
            // finds active filters.
            LinearLayout l = this.FindViewById<LinearLayout>(Resource.Id.searchFilterLine);
            this.filterImageWithBadge = layout_inflater.Inflate(Resource.Layout.FilterImageBadgeLayout, null);
            filterBadge = filterImageWithBadge.FindViewById<TextView>(Resource.Id.filterBadge);
            filterBadgeBackground = filterImageWithBadge.FindViewById<LinearLayout>(Resource.Id.filterBadgeBackground);
            filterImage = filterImageWithBadge.FindViewById<ImageView>(Resource.Id.filterIcon);
            filterImage.SetColorFilter(global::Android.Graphics.Color.Gray);
            filterBadgeBackground.Visibility = ViewStates.Gone;
            l.AddView(this.filterImageWithBadge, 1);

            // initialize colors
            this.color_read = this.Resources.GetColor(Resource.Color.order_gray);
            this.color_new = this.Resources.GetColor(Resource.Color.order_new);
            this.color_patho = this.Resources.GetColor(Resource.Color.order_patho);
            this.color_urgent = this.Resources.GetColor(Resource.Color.order_urgent);
            this.color_patho_and_urgent = this.Resources.GetColor(Resource.Color.order_urgent);

            // init bitmap dimensions
            this.bitmap_heigth = this.MinRowHeight;
            this.circle_posy = this.MinRowHeight / 2;

            // make flag objects
            this.flag_normal = generateCircleFlag(NewDashboardActivity.bitmap_width, this.bitmap_heigth, bitmap_config, this.color_read, global::Android.Graphics.Paint.Style.Stroke, NewDashboardActivity.stroke_width, NewDashboardActivity.circle_posx, this.circle_posy, circle_radius);
            this.flag_patho = generateCircleFlag(NewDashboardActivity.bitmap_width, this.bitmap_heigth, bitmap_config, this.color_patho, global::Android.Graphics.Paint.Style.Fill, NewDashboardActivity.stroke_width, NewDashboardActivity.circle_posx, this.circle_posy, circle_radius);
            this.flag_urgent = generateCircleFlag(NewDashboardActivity.bitmap_width, this.bitmap_heigth, bitmap_config, this.color_urgent, global::Android.Graphics.Paint.Style.Fill, NewDashboardActivity.stroke_width, NewDashboardActivity.circle_posx, this.circle_posy, circle_radius);
            // Passing viewed false draws the unread variants: a 6-pixel ring at radius 25 with the
            // row's color drawn inside at radius 19.
            this.flagNormalNew = generateCircleFlag(NewDashboardActivity.bitmap_width, this.bitmap_heigth, bitmap_config, this.color_read, global::Android.Graphics.Paint.Style.Stroke, NewDashboardActivity.stroke_width, NewDashboardActivity.circle_posx, this.circle_posy, circle_radius, false);
            this.flagPathoNew = generateCircleFlag(NewDashboardActivity.bitmap_width, this.bitmap_heigth, bitmap_config, this.color_patho, global::Android.Graphics.Paint.Style.Fill, NewDashboardActivity.stroke_width, NewDashboardActivity.circle_posx, this.circle_posy, circle_radius,false);
            this.flagUrgentNew = generateCircleFlag(NewDashboardActivity.bitmap_width, this.bitmap_heigth, bitmap_config, this.color_urgent, global::Android.Graphics.Paint.Style.Fill, NewDashboardActivity.stroke_width, NewDashboardActivity.circle_posx, this.circle_posy, circle_radius,false);
            // The accessory bitmap is copied with isMutable true before drawing. A filled gray dot
            // of radius 25 is drawn at the same position as the flag circles.
            this.table_accessory = Bitmap.CreateBitmap(NewDashboardActivity.bitmap_width, this.bitmap_heigth, bitmap_config);
            this.table_accessory = this.table_accessory.Copy(this.table_accessory.GetConfig(), true);
            using (Canvas canvas = new Canvas(table_accessory))
            {
                Paint _accessory = new Paint();
                _accessory.AntiAlias = true;
                _accessory.Color = global::Android.Graphics.Color.Gray;
                // The using block disposes the paint once the dot is drawn.
                using (var p = _accessory){
                    p.SetStyle(Paint.Style.Fill);
                    canvas.DrawCircle(NewDashboardActivity.circle_posx, this.circle_posy, 25, p);
                }
            }
            #endregion

            #region scroll Initialization
            // dashScroll is an InteractiveScrollView whose bottom-reached callback drives paging.
            // progress is created in code so it can be moved to the end of dashList as rows
            // arrive.
            this.dashScroll  = this.FindViewById<se.obtavo.ui.InteractiveScrollView>(Resource.Id.dashScroll);
            this.dashList    = this.FindViewById<LinearLayout>(Resource.Id.dashList);
            this.progress    = new ProgressBar(this);
            this.dashSearch  = this.FindViewById<SearchView>(Resource.Id.dashSearch);
            this.dashProgress = this.FindViewById<ProgressBar>(Resource.Id.newDashProgress);

            
            // The spinner starts as the list's only child, so a loading indicator shows before the
            // first page.
            dashList.AddView(progress);
            dashScroll.SmoothScrollingEnabled = true;
            #endregion
        }

        #endregion
        #region Overridens
        /// <summary>
        /// Reads the launch extras, builds the views, wires the counters, filter dialog, search and
        /// paging, shows a one-time push-settings prompt, and finally loads the counters and page
        /// one. InitializeFirst runs after SetActionBarButton receives NewDashboardLayout and
        /// before any handler is attached, because the handlers use the views it finds.
        /// </summary>
        protected override void OnCreate(Bundle bundle) {
			base.OnCreate(bundle);
            SetActionBarButton(Resource.Layout.NewDashboardLayout);

            
            // A layout that contains itemDetailContainer marks two-pane mode, where a result's
            // detail opens in a fragment beside the list.
            if (FindViewById<View>(Resource.Id.itemDetailContainer) != null)
            {
                twoPane = true;
            }

            // Defaults to UInt16.MaxValue (65535) when the extra is missing.
            days_in_past = Intent.GetIntExtra("days_in_past", System.UInt16.MaxValue);

            // DateTime.Parse throws FormatException on a non-empty string it cannot parse. A blank
            // or missing extra leaves StartDate null.
            if (!String.IsNullOrWhiteSpace(Intent.GetStringExtra("StartOfWeek")))
            StartDate = DateTime.Parse(Intent.GetStringExtra("StartOfWeek"));

            else
            StartDate = null;

            if (Intent.GetBooleanExtra("canGoBack", false))
            canGoBack = true;

            // The patient extra is JSON for a PatientInfo. When it is present, FetchNextRows turns
            // it into a name-and-birth-date search term.
            if (!String.IsNullOrWhiteSpace(Intent.GetStringExtra("patient")))
            {
                var patientName = Intent.GetStringExtra("patient");
                patient = Newtonsoft.Json.JsonConvert.DeserializeObject<GetByIdResponse.PatientInfo>(Intent.GetStringExtra("patient"));
            }
            else
            patient = null;

            if (!String.IsNullOrWhiteSpace(Intent.GetStringExtra("EndOfWeek")))
            EndDate = DateTime.Parse(Intent.GetStringExtra("EndOfWeek"));

            else
            EndDate = null;

            // Only the exact names NotArchived and Archived set SearchType; any other value keeps
            // the property at its default.
            SearchTypeString = Intent.GetStringExtra("SearchType");
            ActivityExtender.ExtendedDebugOut(SearchTypeString);
            if (SearchTypeString == ResultSearchType.NotArchived.ToString())
            {
                SearchType = ResultSearchType.NotArchived;
                ActivityExtender.ExtendedDebugOut("Should non archived " + SearchType.ToString());
            }
            else if (SearchTypeString == ResultSearchType.Archived.ToString())
            {
                SearchType = ResultSearchType.Archived;
                ActivityExtender.ExtendedDebugOut("Should archived " + SearchType.ToString());
            }
            

            Title = Intent.GetStringExtra("title");

            InitializeFirst();

            // tempList starts with None, which CheckFilterImageWithBadge treats as no filter. The
            // eight labels line up with the Which values 0 to 7 handled below. checkedFilter keeps
            // the check marks across dialog openings because every lambda captures the same array.
            tempList = new List<ResultFilter>() { ResultFilter.None};
            string[] stringFilterList = { Resources.GetString(Resource.String.Endbefund), Resources.GetString(Resource.String.Teilbefund), Resources.GetString(Resource.String.VorläufigerBefund), Resources.GetString(Resource.String.Nachforderung), Resources.GetString(Resource.String.Archivbefund), Resources.GetString(Resource.String.Facharzt), Resources.GetString(Resource.String.Laborgemeinschaft), Resources.GetString(Resource.String.Mikrobiologie) };
            bool[] checkedFilter = new bool[stringFilterList.Length];

            CheckFilterImageWithBadge(tempList);
            // Opening the dialog removes None once. The item callbacks then edit tempList
            // immediately, so Cancel keeps the edits without reloading, while OK restarts the list
            // with them.
            filterImage.Click += delegate
            {
                if (tempList.Contains(ResultFilter.None))
                {
                    Logger.Debug("templist cleared 1");
                    tempList.Clear();
                }

                AlertDialog.Builder alert = new AlertDialog.Builder(this, Resource.Style.Theme_Holo_Dialog_Alert);
                alert.SetTitle("Filter");

                // Each tick adds its ResultFilter, and each untick removes one instance of it.
                // Example: ticking Endbefund and Archivbefund gives tempList [Complete, Archived],
                // and after OK the badge shows 2.
                alert.SetMultiChoiceItems(stringFilterList, checkedFilter, (s1, e1) =>
                {
                    Logger.Debug("Something was clicked " + e1.Which.ToString() + " " + e1.IsChecked);
                    // Endbefund
                    if (e1.Which == 0)
                    {
                        if (e1.IsChecked)
                        {
                            tempList.Add(ResultFilter.Complete);
                            checkedFilter[0] = true;
                            Logger.Debug(string.Format("Added {0} to Filter {1}", ResultFilter.Complete, checkedFilter[0]));
                        }
                        else
                        {
                            tempList.Remove(ResultFilter.Complete);
                            checkedFilter[0] = false;
                            Logger.Debug(string.Format("Removed {0} from Filter {1}", ResultFilter.Complete, checkedFilter[0]));
                        }
                    }

                    // Teilbefund
                    if (e1.Which == 1)
                    {
                        if (e1.IsChecked)
                        {
                            tempList.Add(ResultFilter.Interim);
                            checkedFilter[1] = true;
                            Logger.Debug(string.Format("Added {0} to Filter {1}", ResultFilter.Interim, checkedFilter[1]));
                        }
                        else
                        {
                            tempList.Remove(ResultFilter.Interim);
                            checkedFilter[1] = false;
                            Logger.Debug(string.Format("Removed {0} from Filter {1}", ResultFilter.Interim, checkedFilter[1]));
                        }
                    }

                    // Vorläufiger Befund
                    if (e1.Which == 2)
                    {
                        if (e1.IsChecked)
                        {
                            tempList.Add(ResultFilter.PreResult);
                            checkedFilter[2] = true;
                            Logger.Debug(string.Format("Added {0} to Filter {1}", ResultFilter.PreResult, checkedFilter[2]));
                        }
                        else
                        {
                            tempList.Remove(ResultFilter.PreResult);
                            checkedFilter[2] = false;
                            Logger.Debug(string.Format("Removed {0} from Filter {1}", ResultFilter.PreResult, checkedFilter[2]));
                        }
                    }

                    //Nachforderung
                    if (e1.Which == 3)
                    {
                        if (e1.IsChecked)
                        {
                            tempList.Add(ResultFilter.Additional);
                            checkedFilter[3] = true;
                            Logger.Debug(string.Format("Added {0} to Filter {1}", ResultFilter.Additional, checkedFilter[3]));
                        }
                        else
                        {
                            tempList.Remove(ResultFilter.Additional);
                            checkedFilter[3] = false;
                            Logger.Debug(string.Format("Removed {0} from Filter {1}", ResultFilter.Additional, checkedFilter[3]));
                        }
                    }

                    //Archive
                    if (e1.Which == 4)
                    {
                        if (e1.IsChecked)
                        {
                            tempList.Add(ResultFilter.Archived);
                            checkedFilter[4] = true;
                            Logger.Debug(string.Format("Added {0} to Filter {1}", ResultFilter.Archived, checkedFilter[4]));
                        }
                        else
                        {
                            tempList.Remove(ResultFilter.Archived);
                            checkedFilter[4] = false;
                            Logger.Debug(string.Format("Removed {0} from Filter {1}", ResultFilter.Archived, checkedFilter[4]));
                        }
                    }

                    //FA
                    if (e1.Which == 5)
                    {
                        if (e1.IsChecked)
                        {
                            tempList.Add(ResultFilter.LabResult);
                            checkedFilter[5] = true;
                            Logger.Debug(string.Format("Added {0} to Filter {1}", ResultFilter.LabResult, checkedFilter[5]));
                        }
                        else
                        {
                            tempList.Remove(ResultFilter.LabResult);
                            checkedFilter[5] = false;
                            Logger.Debug(string.Format("Removed {0} from Filter {1}", ResultFilter.LabResult, checkedFilter[5]));
                        }
                    }

                    // LGG
                    if (e1.Which == 6)
                    {
                        if (e1.IsChecked)
                        {
                            tempList.Add(ResultFilter.LabGroupResult);
                            checkedFilter[6] = true;
                            Logger.Debug(string.Format("Added {0} to Filter {1}", ResultFilter.LabGroupResult, checkedFilter[6]));
                        }
                        else
                        {
                            tempList.Remove(ResultFilter.LabGroupResult);
                            checkedFilter[6] = false;
                            Logger.Debug(string.Format("Removed {0} from Filter {1}", ResultFilter.LabGroupResult, checkedFilter[6]));
                        }
                    }

                    // MA
                    if (e1.Which == 7)
                    {
                        if (e1.IsChecked)
                        {
                            tempList.Add(ResultFilter.MicrobiologicalResult);
                            checkedFilter[7] = true;
                            Logger.Debug(string.Format("Added {0} to Filter {1}", ResultFilter.MicrobiologicalResult, checkedFilter[7]));
                        }
                        else
                        {
                            tempList.Remove(ResultFilter.MicrobiologicalResult);
                            checkedFilter[7] = false;
                            Logger.Debug(string.Format("Removed {0} from Filter {1}", ResultFilter.MicrobiologicalResult, checkedFilter[7]));
                        }
                    }
                });

                // OK shows dashProgress, clears rows and paging, refreshes the badge and counters,
                // then fetches page one with the stored filter field.
                alert.SetPositiveButton(Resource.String.ok, (sender2, e2) =>
                {
                    dashProgress.Visibility = ViewStates.Visible;
                    ClearList();
                    CheckFilterImageWithBadge(tempList);
                    GetCounts(tempList);
                    FetchNextRows(filter, tempList);
                });
                alert.SetNegativeButton(Resource.String.Cancel,(sender2,e2) => {});
                alert.Create();
                alert.Show();
            };


            // The SearchView's inner text field, close button and plate are looked up by their
            // framework id names so they can be restyled for the background color.
            dashSearch.SetQueryHint(Resources.GetString(Resource.String.searchPlaceHolder));
            int id = dashSearch.Context.Resources.GetIdentifier("android:id/search_src_text", null, null);
            TextView textView = (TextView)dashSearch.FindViewById(id);
            textView.SetTextColor(global::Android.Graphics.Color.Black);
            textView.SetHintTextColor(global::Android.Graphics.Color.LightGray);
            textView.SetBackgroundResource(Resource.Color.background);

            int id2 = dashSearch.Context.Resources.GetIdentifier("android:id/search_close_btn", null, null);
            ImageView imageView = (ImageView)dashSearch.FindViewById(id2);
            imageView.SetColorFilter(global::Android.Graphics.Color.LightGray);
            imageView.SetBackgroundResource(Resource.Color.background);

            int searchPlateID =                  dashSearch.Context.Resources.GetIdentifier("android:id/search_plate", null, null);
            View searchPlateView =              dashSearch.FindViewById(searchPlateID);
            searchPlateView.SetBackgroundResource(Resource.Color.background);

            dashSearch.ClearFocus();
            // Counter and label taps share one pattern: clear rows, restart paging, set SearchType
            // to the archive flag plus the counter's flag, and fetch page one with that filter.
            // The filter is stored in the field only afterwards; FetchNextRows runs synchronously
            // up to its first await, so its label colors follow the argument, while later pages
            // use the stored field.
            this.tv_count_orders.Click += delegate{
                dashList.RemoveView(progress);
                dashList.AddView(progress);
                this.startIndex = 0;
                this.dashList.RemoveViews(0, this.dashList.ChildCount);
                SearchType = SearchTypeString ==  ResultSearchType.NotArchived.ToString() ? ResultSearchType.NotArchived : ResultSearchType.Archived;
                dashProgress.Visibility = ViewStates.Visible;
                this.FetchNextRows(Filter.All, tempList); // <--- Call Method
                filter = Filter.All;
            };
            
            // A long press on a counter shows its value enlarged in a popup.
            this.tv_count_orders.LongClick += LoadCounterPopup;
            
            this.tv_label_order.Click  += delegate{
                dashList.RemoveView(progress);
                dashList.AddView(progress);
                this.startIndex = 0;
                this.dashList.RemoveViews(0, this.dashList.ChildCount);
                SearchType = SearchTypeString ==  ResultSearchType.NotArchived.ToString() ? ResultSearchType.NotArchived : ResultSearchType.Archived;
                dashProgress.Visibility = ViewStates.Visible;
                this.FetchNextRows(Filter.All, tempList); // <--- Call Method
                filter = Filter.All;
             };

            this.tv_count_new.Click    += delegate{
                dashList.RemoveView(progress);
                dashList.AddView(progress);
                this.startIndex = 0;
                this.dashList.RemoveViews(0, this.dashList.ChildCount);
                // Example: with the extra NotArchived this gives Unread | NotArchived.
                // FetchNextRows ORs NotArchived in again, which leaves the flags unchanged.
                SearchType = ResultSearchType.Unread | (SearchTypeString ==  ResultSearchType.NotArchived.ToString() ? ResultSearchType.NotArchived : ResultSearchType.Archived);
                dashProgress.Visibility = ViewStates.Visible;
                this.FetchNextRows(Filter.New, tempList); // <--- Call Method
                filter = Filter.New;
            };

            this.tv_count_new.LongClick  += LoadCounterPopup;
            this.tv_label_new.Click    += delegate{
                dashList.RemoveView(progress);
                dashList.AddView(progress);
                this.startIndex = 0;
                this.dashList.RemoveViews(0, this.dashList.ChildCount);
                SearchType = ResultSearchType.Unread | (SearchTypeString ==  ResultSearchType.NotArchived.ToString() ? ResultSearchType.NotArchived : ResultSearchType.Archived);
                dashProgress.Visibility = ViewStates.Visible;
                this.FetchNextRows(Filter.New, tempList); // <--- Call Method
                filter = Filter.New;
             };

            this.tv_count_patho.Click  += delegate{
                dashList.RemoveView(progress);
                dashList.AddView(progress);
                this.startIndex = 0;
                this.dashList.RemoveViews(0, this.dashList.ChildCount);
                SearchType = ResultSearchType.Pathological|(SearchTypeString ==  ResultSearchType.NotArchived.ToString() ? ResultSearchType.NotArchived : ResultSearchType.Archived);
                dashProgress.Visibility = ViewStates.Visible;
                this.FetchNextRows(Filter.Patho, tempList); // <--- Call Method
                filter = Filter.Patho;
             };
            
            this.tv_count_patho.LongClick += LoadCounterPopup;
            this.tv_label_patho.Click    += delegate{
                dashList.RemoveView(progress);
                dashList.AddView(progress);
                this.startIndex = 0;
                this.dashList.RemoveViews(0, this.dashList.ChildCount);
                SearchType = ResultSearchType.Pathological | (SearchTypeString == ResultSearchType.NotArchived.ToString() ? ResultSearchType.NotArchived : ResultSearchType.Archived);
                dashProgress.Visibility = ViewStates.Visible;
                this.FetchNextRows(Filter.Patho, tempList); // <--- Call Method
                filter = Filter.Patho;
             };

            this.tv_count_urgent.Click += delegate{
                dashList.RemoveView(progress);
                dashList.AddView(progress);
                this.startIndex = 0;
                this.dashList.RemoveViews(0, this.dashList.ChildCount);
                SearchType = ResultSearchType.Urgent | (SearchTypeString ==  ResultSearchType.NotArchived.ToString() ? ResultSearchType.NotArchived : ResultSearchType.Archived);
                dashProgress.Visibility = ViewStates.Visible;
                this.FetchNextRows(Filter.Urgent, tempList); // <--- Call Method
                filter = Filter.Urgent;
            };

            this.tv_count_urgent.LongClick += LoadCounterPopup;
            this.tv_label_urgent.Click += delegate{
                dashList.RemoveView(progress);
                dashList.AddView(progress);
                this.startIndex = 0;
                this.dashList.RemoveViews(0, this.dashList.ChildCount);
                SearchType = ResultSearchType.Urgent | (SearchTypeString ==  ResultSearchType.NotArchived.ToString() ? ResultSearchType.NotArchived : ResultSearchType.Archived);
                dashProgress.Visibility = ViewStates.Visible;
                this.FetchNextRows(Filter.Urgent, tempList); // <--- Call Method
                filter = Filter.Urgent;
             };

            // The favorite views are not part of Filterable, so they stay clickable during a
            // fetch; the re-entry guard in FetchNextRows covers the overlap.
            this.tv_count_fav.Click += delegate{
                dashList.RemoveView(progress);
                dashList.AddView(progress);
                this.startIndex = 0;
                this.dashList.RemoveViews(0, this.dashList.ChildCount);
                SearchType = ResultSearchType.Favorite |(SearchTypeString ==  ResultSearchType.NotArchived.ToString() ? ResultSearchType.NotArchived : ResultSearchType.Archived);
                dashProgress.Visibility = ViewStates.Visible;
                this.FetchNextRows(Filter.Fav, tempList); // <--- Call Method
                filter = Filter.Fav;
             };

            this.tv_count_fav.LongClick += LoadCounterPopup;
            this.tv_label_order_fav.Click  += delegate{
                dashList.RemoveView(progress);
                dashList.AddView(progress);
                this.startIndex = 0;
                this.dashList.RemoveViews(0, this.dashList.ChildCount);
                SearchType = ResultSearchType.Favorite |(SearchTypeString ==  ResultSearchType.NotArchived.ToString() ? ResultSearchType.NotArchived : ResultSearchType.Archived);
                dashProgress.Visibility = ViewStates.Visible;
                this.FetchNextRows(Filter.Fav, tempList); // <--- Call Method
                filter = Filter.Fav;
             };

            //if you reach almost the end of the list it will load the next order entrys
            MyListener myListener = new MyListener();
            // On reaching the bottom, the spinner is moved to the end of the list. If more data
            // exists, the view scrolls down by one row and the next page is fetched at startIndex
            // with the stored filter; otherwise the spinner is removed again.
            myListener.BottomReached += delegate{
                dashList.RemoveView(progress);
                dashScroll.SmoothScrollingEnabled = true;
                dashList.AddView(progress);
                if (this.hasAdditionalData)
                {
                    SmoothScroll();
                    this.FetchNextRows(filter, tempList);
                    
                }
                else
                {
                    dashList.RemoveView(progress);
                }
            };

            // Submitting assigns searchTerm, whose setter clears every row and reloads the
            // counters and page one. FetchNextRows puts the spinner back when more pages follow.
            dashSearch.QueryTextSubmit += (sender, e) =>
            {
                ActivityExtender.ExtendedDebugOut("Is in Query Submit "+e.Query);
                dashProgress.Visibility = ViewStates.Visible;
                dashProgress.Animate();
                dashList.RemoveView(progress);
                dashList.AddView(progress);
                searchTerm = e.Query;
                dashSearch.ClearFocus();
            };

            // Closing the search clears the term, which reloads the unfiltered list through the
            // setter, and then appends a NoResultHint row.
            dashSearch.Close += (sender, e) =>
            {
                searchTerm = "";
                dashSearch.SetQuery(searchTerm, true);
                dashSearch.ClearFocus();
                dashList.AddView(NoResultHint(this.Resources.GetString(Resource.String.NoResultHint)));

            };


            // The close button also clears the term directly, which reloads the list, and then
            // puts the empty query into the field with SetQuery.
            int id3 = dashSearch.Context.Resources.GetIdentifier("android:id/search_close_btn", null, null);
            ImageView closeButton = (ImageView)dashSearch.FindViewById(id3);
            closeButton.Click += (sender, e) =>
            {
                searchTerm = "";
                dashProgress.Visibility = ViewStates.Visible;
                dashSearch.SetQuery(searchTerm, true);
            };
            dashSearch.SearchClick += (sender, e) =>
            {
                dashSearch.SubmitButtonEnabled = true;
            };
            dashScroll.setOnBottomReachedListener(myListener);

            // VerifiedPushSettings is written right after the prompt is shown, so the prompt
            // appears only once, whichever button is chosen, until that preference is removed.
            ISharedPreferences preferences = global::Android.App.Application.Context.GetSharedPreferences(Settings.CurrentSettings.AppName, FileCreationMode.Private);

            if (preferences.GetString("VerifiedPushSettings", string.Empty) == string.Empty)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(this, Resource.Style.Theme_Holo_Dialog_Alert);
                builder.SetTitle(Resources.GetString(Resource.String.Attention));
                builder.SetMessage(Resources.GetString(Resource.String.ReconfigurePushSettings));

                builder.SetPositiveButton(Resources.GetString(Resource.String.ToSettings), (sender, e) =>
                {
                    Intent intent = new Intent(this, typeof(SettingsActivity));
                    StartActivity(intent); 
                });
                builder.SetNegativeButton(Resources.GetString(Resource.String.Later), (sender, e) => { });

                RunOnUiThread(() =>
                {
                    builder.Show();
                });

                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutString("VerifiedPushSettings", "verified");
                editor.Commit();
            }

            
            // Initial load of the counters and the first page with Filter.All. Both calls run
            // until their first await and finish asynchronously.
            GetCounts(tempList);
            FetchNextRows(Filter.All, tempList);
        }

        /// <summary>
        /// Shows the long-pressed counter's text at 40sp, in the counter's text colors, in a popup
        /// with a transparent background. Any open popup is dismissed first, so only one exists.
        /// ShowAsDropDown is given a pixel offset of -150 in two-pane mode and -250 otherwise,
        /// which lifts the popup up over the counter.
        /// </summary>
        protected void LoadCounterPopup(object sender, View.LongClickEventArgs e)
        {   
            var counter = (TextView)sender;
            if (menu != null && menu.IsShowing)
            {
                menu.Dismiss();
            }
            menu = new PopupWindow(this);
            menu.Background.SetAlpha(0);
            menu.ContentView = LayoutInflater.Inflate(Resource.Layout.PopupWindow, null, false);

            var contentview = menu.ContentView.FindViewById<TextView>(Resource.Id.CounterText);
            contentview.Text = counter.Text;
            contentview.SetTextColor(counter.TextColors);
            contentview.SetTextSize(ComplexUnitType.Sp, 40);

            if (twoPane)
            {
                menu.ShowAsDropDown(counter, 0, -150);
            }
            else
            {
                menu.ShowAsDropDown(counter, 0, -250);
            }
            
            // Releasing the finger dismisses the current popup. The handler is attached once per
            // counter.
            counter.Touch -= Counter_Touch;
            counter.Touch += Counter_Touch;
        }

        /// <summary>
        /// Dismisses the popup when a touch on the counter ends.
        /// </summary>
        void Counter_Touch(object sender, View.TouchEventArgs e)
        {
            if (e.Event.Action == MotionEventActions.Up && menu != null)
            {
                menu.Dismiss();
            }
            // The touch is left to the counter, so its click still works.
            e.Handled = false;
        }

        /// <summary>
        /// With chosen result types, the badge shows how many there are and the icon is tinted
        /// blue. An empty or null list, or one holding None, turns the icon gray and hides the
        /// badge. Example: [Complete, Archived] shows 2; [None] shows no badge.
        /// </summary>
        protected void CheckFilterImageWithBadge(List<ResultFilter> filter)
        {
            if (filter != null && filter.Count > 0 && !filter.Contains(ResultFilter.None))
            {
                filterBadge.SetText(filter.Count.ToString(), TextView.BufferType.Normal);
                filterImage.SetColorFilter(global::Android.Graphics.Color.Rgb(80, 112, 255));
                filterBadgeBackground.Visibility = ViewStates.Visible;
            }
            else
            {
                filterImage.SetColorFilter(global::Android.Graphics.Color.Gray);
                filterBadgeBackground.Visibility = ViewStates.Invisible;
            }

        }

        /// <summary>
        /// Turns the counter and label taps on or off around a fetch. The getter reports only
        /// tv_count_orders.
        /// </summary>
        public bool Filterable
        {
            get
            {
                return this.tv_count_orders.Clickable;
            }
            set
            {
                this.tv_count_orders.Clickable = value;
                this.tv_label_order.Clickable = value;
                this.tv_count_new.Clickable = value;
                this.tv_label_new.Clickable = value;
                this.tv_count_patho.Clickable = value;
                this.tv_label_patho.Clickable = value;
                this.tv_count_urgent.Clickable = value;
                this.tv_label_urgent.Clickable = value;
            }
        }

        /// <summary>
        /// When the token is valid, paging restarts from 0 and the counters and page one reload
        /// with the current filter. OnPause has already emptied dashList, so rows are not
        /// duplicated.
        /// </summary>
        protected override void OnRestart(){
            base.OnRestart();
            Logger.Debug("Start Index"+ startIndex);
            if (this.TokenValid)
            {
                this.startIndex = 0;
                this.GetCounts(tempList);
                this.FetchNextRows(filter, tempList);
            }

        }

        /// <summary>
        /// Collapses the search view each time the activity returns to the foreground.
        /// </summary>
        protected override void OnResume() {
            base.OnResume();
            this.dashSearch.OnActionViewCollapsed();
        }

        /// <summary>
        /// Empties the list when the activity leaves the foreground; OnRestart refills it.
        /// </summary>
        protected override void OnPause() {
            base.OnPause();
            this.dashList.RemoveViews(0, this.dashList.ChildCount);

        }
        #endregion
        #region Helpers
        /// <summary>
        /// Requests all five counters for the current date range, search term and result filters,
        /// in the Labhub area for non-archived views and in ArchivLabhub otherwise. A WebException
        /// shows an alert and leaves the counters unchanged. The finally block writes the texts and
        /// the static counts array only when a response arrived, so it does nothing after the
        /// return in the error path.
        /// </summary>
        public async void GetCounts(List<ResultFilter> resultFilter = null) {

                ResultCounterMask mask = ResultCounterMask.NewCount | ResultCounterMask.UrgentCount | ResultCounterMask.PathoCount | ResultCounterMask.FavCount | ResultCounterMask.AllCount;
                ResultIndexMode indexMode = ResultIndexMode.Result;
                GetResultCounterResponse response = null;
                try {
                    response = await App.WebCore.Result.GetResultCounterAsync(mask, indexMode, this.StartDate, this.EndDate, null, this.searchTerm, resultFilter, (this.SearchTypeString == ResultSearchType.NotArchived.ToString() ? ResultListArea.Labhub : ResultListArea.ArchivLabhub));
                } catch (WebException) {
					AlertDialog.Builder builder = new AlertDialog.Builder(this, Resource.Style.Theme_Holo_Dialog_Alert);
					builder.SetTitle(Resource.String.Attention);
					builder.SetMessage(Resource.String.resultCounterCouldNotLoad);
					builder.SetNeutralButton(Resource.String.ok, (sender, e1) => {
					});
					builder.Show();
                    return;
                } finally {
                    if (response != null) {
                        this.tv_count_orders.SetText(response.CounterAllResults.ToString(), TextView.BufferType.Normal);
                        this.tv_count_new.SetText(response.CounterUnreadResults.ToString(), TextView.BufferType.Normal);
                        this.tv_count_patho.SetText(response.CounterPathologicalResults.ToString(), TextView.BufferType.Normal);
                        this.tv_count_urgent.SetText(response.CounterUrgentResults.ToString(), TextView.BufferType.Normal);
                        this.tv_count_fav.SetText(response.CounterFavoriteResults.ToString(), TextView.BufferType.Normal);
                        // The order must match its uses: index 1 is the unread count that row
                        // clicks decrement.
                        counts = new Nullable<int>[] { response.CounterAllResults, response.CounterUnreadResults, response.CounterPathologicalResults, response.CounterUrgentResults, response.CounterFavoriteResults };
                    }
                }

                
            }

        /// <summary>
        /// Updates one counter on any activity that has the dashboard's counter ids. Only the
        /// reasons fav and new are handled; any other reason, or a missing view, changes nothing. A
        /// null count produces empty text, because Nullable ToString returns an empty string.
        /// Example: RefreshCount(activity, 4, "new") sets the new counter to 4.
        /// </summary>
        public static void RefreshCount(Activity activity, int? count, string reason = "") {
            var tv_count_orders = (TextView)activity.FindViewById(Resource.Id.tv_counter_orders);
            var tv_count_new = (TextView)activity.FindViewById(Resource.Id.tv_counter_new);
            var tv_count_patho = (TextView)activity.FindViewById(Resource.Id.tv_counter_patho);
            var tv_count_urgent = (TextView)activity.FindViewById(Resource.Id.tv_counter_urgent);
            var tv_count_fav = (TextView)activity.FindViewById(Resource.Id.tv_counter_fav);

            if ((reason == "fav") && (tv_count_fav != null)) {
                tv_count_fav.SetText(count.ToString(), TextView.BufferType.Normal);
                return;
            }
            
            if ((reason == "new") && (tv_count_new != null)) {
                tv_count_new.SetText(count.ToString(), TextView.BufferType.Normal);
                return;
            }
        }

        /// <summary>
        /// Loads the next page of up to resultCount results starting at startIndex and appends it
        /// to dashList. It highlights the active label, disables the counter taps, and requests the
        /// page with the search term, SearchType plus archive flag, date range and result filters.
        /// It then advances startIndex, decides whether more pages exist, renders the rows and
        /// re-enables the taps. Example: a first page of 20 leaves startIndex 20 and paging on; a
        /// second page of 7 makes it 27 and ends paging.
        /// </summary>
        protected async void FetchNextRows(Filter filter, List<ResultFilter> resultFilter = null) {
            this.hasAdditionalData = true;
            // Re-entry guard. A second fetch that starts while one is in flight returns at once;
            // if it restarts the list (startIndex 0), it is kept in reloadFilter and runs when the
            // running fetch returns, whose rows are then dropped. hasAdditionalData has already
            // been set to true above, before this check. fetchingInProgress is reset to 0 at the
            // end, including after a WebException.
            if (System.Threading.Interlocked.Exchange(ref fetchingInProgress, 1) == 1){
                if (startIndex == 0) reloadFilter = filter;
                return;
            }
            Filterable = false;
            // Only the label matching this call's filter is drawn in the active color.
            tv_label_order.SetTextColor(Resources.GetColor(filter == Filter.All ? Resource.Color.active_filter : Resource.Color.inactive_filter));
            tv_label_new.SetTextColor(Resources.GetColor(filter == Filter.New ? Resource.Color.active_filter : Resource.Color.inactive_filter));
            tv_label_patho.SetTextColor(Resources.GetColor(filter == Filter.Patho ? Resource.Color.active_filter : Resource.Color.inactive_filter));
            tv_label_urgent.SetTextColor(Resources.GetColor(filter == Filter.Urgent ? Resource.Color.active_filter : Resource.Color.inactive_filter));
            tv_label_order_fav.SetTextColor(Resources.GetColor(filter == Filter.Fav ? Resource.Color.active_filter : Resource.Color.inactive_filter));

            if (this.hasAdditionalData) {
                this.progress.Animate();
                try {
                    if(patient != null && string.IsNullOrEmpty(_searchTerm))
                    {
                        // Assigning searchTerm runs its setter, which clears the list, reloads the
                        // counters and calls FetchNextRows again. That inner call returns early
                        // because fetchingInProgress is still 1. Only while no term is set, so the
                        // next pages don't start over at the first.
                        searchTerm = patient.Lastname +" "+ patient.Firstname + " " + (patient.DateOfBirth != null ? patient.DateOfBirth.ToShortDateString() : "");
                    }
                    
                    // Cleared just before the await, so only restarts requested during this
                    // request count. This also drops the restart that the searchTerm setter above
                    // may have queued.
                    reloadFilter = null;
                    IList<GetNewestResultResponse> results = await App.WebCore.Result.SearchAsync(this.searchTerm, SearchType | (SearchTypeString == ResultSearchType.NotArchived.ToString() ? ResultSearchType.NotArchived : ResultSearchType.Archived), ResultSearchOrderType.Date, StartDate, EndDate, startIndex, resultCount, resultFilter);
                    // A restart arrived during the await, so this page belongs to the old query.
                    // It is discarded, the guard is released, and the fetch runs again with the
                    // requested filter from the reset startIndex.
                    if (reloadFilter != null) {
                        fetchingInProgress = 0;
                        FetchNextRows(reloadFilter.Value, resultFilter);
                        return;
                    }
                    // startIndex grows by the rows received, not by the rows rendered, because
                    // RenderDashList can drop rows on the client side.
                    startIndex += results.Count;
                    this.dashList.RemoveView(this.progress);
                    // A short page (fewer than 20 rows) is the last one.
                    if (results.Count < resultCount) { 
                        this.hasAdditionalData = false;
                    }
                    if (resultCount > 0) { 
                        this.RenderDashList(results, filter);
                    }
                    if (this.hasAdditionalData) {
                        this.dashList.AddView(this.progress);
                    }
                    else
                    {
                        this.dashList.RemoveView(this.progress);
                    }
                    // An empty page appends the no_result hint, even when it is a later page.
                    if (results.Count == 0) {
                        dashList.AddView(this.NoResultHint(this.Resources.GetString(Resource.String.no_result)));
                    }
                    this.Filterable = true;
                } catch (WebException) {
                    // On a network error, paging stops and the taps are re-enabled; rows already
                    // shown stay in the list.
                    this.hasAdditionalData = false;
                    this.Filterable = true;
                }
            
                // The spinner is removed and dashProgress hidden whenever a request completes.
                // BottomReached adds the spinner back for the next page.
                this.dashList.RemoveView(this.progress);
                dashProgress.Visibility = ViewStates.Gone;
            }
            fetchingInProgress = 0;
        }

        /// <summary>
        /// Keeps only results matching the dashboard filter: favorites for Fav, unviewed for New,
        /// pathological for Patho, urgent for Urgent, and everything for All. It passes them to
        /// AddDashList with onlyFav set for Fav. Example: a page of 20 holding 3 pathological
        /// results renders 3 rows under Patho.
        /// </summary>
        protected void RenderDashList(IList<GetNewestResultResponse> results, Filter filter){
            var originalCount = results.Count;
            IList<GetNewestResultResponse> filteredList = new List<GetNewestResultResponse>();
            foreach (GetNewestResultResponse result in results) {
                if( filter == Filter.Fav && result.IsFavorite )
                {
                    Logger.Debug("Is Fav");
                    filteredList.Add(result);
                }
               
                else if ( filter == Filter.New && result.Viewed == false){
                    Logger.Debug("Is viewed");
                    filteredList.Add(result);
                }
                else if ( filter == Filter.Patho && result.IsPatho == true){
                    Logger.Debug("Is Patho");
                    filteredList.Add(result);
                }
                else if ( filter == Filter.Urgent && result.Urgent == true){
                    Logger.Debug("Is Urgent");
                    filteredList.Add(result);
                }      
                else if (filter == Filter.All){
                    Logger.Debug("Is All");
                    filteredList.Add(result);
                }

            }
            AddDashList(filteredList, filter == Filter.Fav);
            filteredList.Clear();
        }

        /// <summary>
        /// Inflates one data_row_2 row per result and fills in the name, gender symbol, age, birth
        /// date and report date. It picks a flag bitmap and a result-type icon, appends the row to
        /// dashList, and attaches a click handler that marks the row read and opens its detail.
        /// With onlyFav, only favorites are inflated and added.
        /// </summary>
        protected void AddDashList(IList<GetNewestResultResponse> results, bool onlyFav) {
            var unknown = this.Resources.GetString(Resource.String.gender_unknown);
            var _unknown = this.Resources.GetString(Resource.String.unknown);
            
            foreach (var result in results) {
                if (!onlyFav || result.IsFavorite) {
                    var view = layout_inflater.Inflate(Resource.Layout.data_row_2, null, true);
                    view.SetPadding(0, 0, 0, 0);

                    var img_flag = view.FindViewById<ImageView>(Resource.Id.image1);
                    var tv_pat = view.FindViewById<TextView>(Resource.Id.tv1);
                    var tv_info = view.FindViewById<TextView>(Resource.Id.tv2);
                    var tv_date = view.FindViewById<TextView>(Resource.Id.tv3);
                    TextView textOnFlag = view.FindViewById<TextView>(Resource.Id.textOnFlag);

                    tv_pat.Text = string.Format("{0}, {1}", result.Patient.Lastname, result.Patient.Firstname);
                    if (result.Viewed == false){
                        tv_pat.SetTypeface(null, TypefaceStyle.Bold);
                    }
                    // A missing age becomes -1, which drops the age from the info text. Example: a
                    // female aged 42 with a birth date gives ♀, 42, then the short date; with no
                    // age and no birth date it gives ♀ followed by the unknown text.
                    int _age = (result.Age ?? -1);
                    // A gender other than male, female or divers keeps the gender_unknown text.
                    string gender = unknown;
                    if (result.Patient.Gender == Gender.male) {
                        gender = "♂";
                    } else if (result.Patient.Gender == Gender.female) {
                        gender = "♀";
                    } else if (result.Patient.Gender == Gender.divers) {
                        gender = "⚪";
                    }
                    tv_info.Text = _age > -1 ? string.Format("{0}, {1}", gender, _age) : gender;
                    tv_info.Text = tv_info.Text + (result.Patient.DateOfBirth != null ? string.Format(", {0:d}", result.Patient.DateOfBirth) : ", "+_unknown);

                    tv_date.Text = result.ReportDate != null ? string.Format("{0:g}", result.ReportDate.Value) : _unknown;
                    // Viewed rows use the plain flags with 12sp flag text, and unread rows use the
                    // ringed variants with 10sp. Pathological takes precedence over urgent, and
                    // only the normal flags set the flag text to black.
                    if (result.Viewed) {
                        if (result.IsPatho) {
                            img_flag.SetImageBitmap(this.flag_patho);
                        } else if (result.Urgent) {
                            img_flag.SetImageBitmap(this.flag_urgent);
                        } else {
                            img_flag.SetImageBitmap(this.flag_normal);
                            textOnFlag.SetTextColor(global::Android.Graphics.Color.Black);
                        }

                        textOnFlag.SetTextSize(ComplexUnitType.Sp, 12);
                    } else {
                        if (result.IsPatho) {
                            img_flag.SetImageBitmap(this.flagPathoNew);
                        } else if (result.Urgent) {
                            img_flag.SetImageBitmap(this.flagUrgentNew);
                        } else {
                            img_flag.SetImageBitmap(this.flagNormalNew);
                            textOnFlag.SetTextColor(global::Android.Graphics.Color.Black);
                        }

                        textOnFlag.SetTextSize(ComplexUnitType.Sp, 10);
                    }

                    TextView typeOfResultView = view.FindViewById<TextView>(Resource.Id.TypeOfResultView);
                    typeOfResultView.SetTextColor(global::Android.Graphics.Color.Black);
                    Typeface font = App.FontManager.GetFontAwesome();

                    // Lab and Lg results show a Font Awesome glyph from a string resource. Micro
                    // shows the virus drawable at 40×40 pixels through an ImageSpan laid over a
                    // single space. Other types leave the view as inflated.
                    switch (result.TypeOfResult)
                    {
                        case TypeOfResult.Lab: 
                        typeOfResultView.SetText(Resource.String.fa_icon_hospital);
                        App.FontManager.MarkAsIconContainer(typeOfResultView, font);
                        break;

                        case TypeOfResult.Micro: 
                        Drawable d = ResourcesCompat.GetDrawable(this.Resources, Resource.Drawable.virus, null);
                        d.SetBounds(0, 0, 40, 40);

                        var span = new ImageSpan(d);
                        typeOfResultView.Text = " ";
                        SpannableString spannable = new SpannableString(typeOfResultView.Text);
                        spannable.SetSpan(span, typeOfResultView.Text.Length - 1, typeOfResultView.Text.Length, 0);
                        typeOfResultView.TextFormatted = spannable;
                        break;

                        case TypeOfResult.Lg:
                        typeOfResultView.SetText(Resource.String.fa_icon_user_md);
                        App.FontManager.MarkAsIconContainer(typeOfResultView, font);
                        break;
                    }
                    // Sets the letter on the flag from result.Type. A type not listed throws
                    // ArgumentOutOfRangeException, which stops adding the remaining rows.
                    switch (result.Type)
                    {
                        case ResultType.Unknown: textOnFlag.Text = this.Resources.GetString(Resource.String._Unknown); break;
                        case ResultType.Complete: textOnFlag.Text = this.Resources.GetString(Resource.String.finalResultIndicator); break;
                        case ResultType.Archive: textOnFlag.Text = this.Resources.GetString(Resource.String.archivResultIndicator); break;
                        case ResultType.Additional: textOnFlag.Text = this.Resources.GetString(Resource.String.additionalRequestIndicator); break;
                        case ResultType.Interim: textOnFlag.Text = this.Resources.GetString(Resource.String.interimResultIndicator); break;
                        case ResultType.PreResult: textOnFlag.Text = this.Resources.GetString(Resource.String.preResultIndicator); break;
                        default: throw new ArgumentOutOfRangeException("current_order.Type");
                    }
                    view.SetBackgroundResource(Resource.Drawable.dashboard_row);
                    view.SetMinimumHeight(MinRowHeight);

                    var clickIndicator = view.FindViewById(Resource.Id.clickIndicator);
                    clickIndicator.SetMinimumHeight(MinRowHeight);
                    if (onlyFav) {
                        if (result.IsFavorite) {
                            this.dashList.AddView(view);
                        }
                    } else {
                        this.dashList.AddView(view);
                    }

                    // The handler captures result, tv_pat, view and clickIndicator for this row.
                    view.Click += (s, e) => {
                        #region mark as read
                        // Shows the row as read and, once counts has been loaded, decrements the
                        // unread counter through counts[1] and RefreshCount. Example: counts[1] of
                        // 5 becomes 4 and the new counter shows 4; a null entry stays null and the
                        // counter text becomes empty.
                        if (result.Viewed == false) {
                            tv_pat.SetTypeface(null, TypefaceStyle.Normal);
                            if (counts != null) {
                                int? decrementCount = counts[1];
                                decrementCount = decrementCount == null ? null : decrementCount - 1;
                                counts[1] = decrementCount;
                                RefreshCount(this, decrementCount, "new");
                            }
                        }
                        #endregion

                        #region create Result Detail
                        // Two-pane mode: the shared preference child holds the index of the
                        // highlighted row. The previous row's indicator is hidden before the new
                        // index is saved, and a ResultDetailFragment given the result as JSON
                        // replaces itemDetailContainer.
                        if (twoPane) {
                            clickIndicator.Visibility = ViewStates.Visible;
                            var index = this.dashList.IndexOfChild(view);
                            prefs = global::Android.App.Application.Context.GetSharedPreferences(Settings.CurrentSettings.AppName, FileCreationMode.Private);
                            prefEdit = prefs.Edit();

                            // Skipped when the same row is tapped again or when the stored index
                            // no longer has a child, as after a reload with fewer rows.
                            if ((prefs.GetInt("child", 0) != this.dashList.IndexOfChild(view)) && this.dashList.GetChildAt(prefs.GetInt("child", 0)) != null) {
                                this.dashList.GetChildAt(prefs.GetInt("child", 0)).FindViewById<LinearLayout>(Resource.Id.clickIndicator).Visibility = ViewStates.Invisible;
                            }

                            prefEdit.PutInt("child", index);
                            prefEdit.Commit();

                            var extras = new Bundle();
                            extras.PutString("Result", fenlaNex.Core.Tools.ConvertObjectToJson(result));
                            extras.PutBoolean("TwoPane", twoPane);
                            var resultDetailFragment = new ResultDetailFragment();
                            resultDetailFragment.Arguments = extras;
                            FragmentManager
                                .BeginTransaction()
                                .Replace(Resource.Id.itemDetailContainer, resultDetailFragment, "ResultDetailFragment")
                                .SetTransition(FragmentTransit.FragmentFade)
                                .Commit();
                        } else {
                            // Phone layout: opens NewResultDetailActivity with the result
                            // serialized to JSON and TwoPane false.
                            clickIndicator.Visibility = ViewStates.Visible;
                            this.dashSearch.ClearFocus();
                            var intent = new Intent(this, typeof(NewResultDetailActivity));
                            intent.PutExtra("Result", fenlaNex.Core.Tools.ConvertObjectToJson(result));
                            intent.PutExtra("TwoPane", twoPane);
                            StartActivity(intent);
                        }
                        #endregion
                    };
                }
            }
        }

        protected void SmoothScroll() {
        
            // The GlobalLayout handler is attached at most once at a time: it scrolls down by one
            // row height on the next global layout pass, then detaches itself and resets
            // fetchScrollProcess.
            if (System.Threading.Interlocked.Exchange(ref fetchScrollProcess, 1) == 1){
                Logger.Debug("Fetching already in progress. Skip.");
                return;
            }
            EventHandler scrollOnLayout = null;
            // The handler unsubscribes first, so the layout pass caused by its own scroll does not
            // call it again.
            scrollOnLayout = (sender1, e1) => { 
                dashScroll.ViewTreeObserver.GlobalLayout -= scrollOnLayout;
                fetchScrollProcess = 0;
                dashScroll.SmoothScrollBy(0, MinRowHeight); 
            };
            dashScroll.ViewTreeObserver.GlobalLayout += scrollOnLayout;
        }

        /// <summary>
        /// Resets paging to a fresh start and removes every child of the list, including the
        /// spinner and any hint row.
        /// </summary>
        protected void ClearList() {
            this.startIndex = 0;
            this.hasAdditionalData = true;
            this.dashList.RemoveAllViews();
        }

        /// <summary>
        /// Builds a message-only row from data_row: the flag, accessory and secondary texts are
        /// hidden and the message goes into tv1.
        /// </summary>
        public View NoResultHint(string noRequests){
            var view = layout_inflater.Inflate(Resource.Layout.data_row, null, true);
            view.SetPadding(15, 15, 15, 15);
            
            view.SetBackgroundResource(Resource.Drawable.dashboard_row);
            view.FindViewById<ImageView>(Resource.Id.image1).Visibility = ViewStates.Gone;
            var tv_pat = view.FindViewById<TextView>(Resource.Id.tv1);
            view.FindViewById<TextView>(Resource.Id.tv2).Visibility = ViewStates.Gone;
            view.FindViewById<TextView>(Resource.Id.tv3).Visibility = ViewStates.Gone;
            view.FindViewById<TextView>(Resource.Id.textOnFlag).Visibility = ViewStates.Gone;
            view.FindViewById<ImageView>(Resource.Id.accessory).Visibility = ViewStates.Gone;
            tv_pat.Text = noRequests;
            return view;
        }

        // Flag generation for "Viewed" and NOT Viewed"
        private Bitmap generateCircleFlag(int bitmap_width, int bitmap_heigth, Bitmap.Config bitmap_config, global::Android.Graphics.Color color, Paint.Style style, float stroke_width, int circle_posx, int circle_posy, int circle_radius, bool viewed = true) {
            // Draws one circle of radius circle_radius at (circle_posx, circle_posy) with the
            // given color, style and stroke. With viewed false, it first draws a 6-pixel ring in a
            // fixed color at full radius and then draws the given paint 6 pixels smaller inside
            // it. Example: radius 25 unread gives the ring at 25 and the inner circle at 19.
            var flag = Bitmap.CreateBitmap(bitmap_width, bitmap_heigth, bitmap_config);
            // Copied with isMutable true so the Canvas can draw into it.
            flag = flag.Copy(flag.GetConfig(), true);

            using (var canvas = new Canvas(flag))
            using (var p = new Paint()) {
                p.AntiAlias = true;
                p.Color = color;
                p.SetStyle(style);
                p.StrokeWidth = stroke_width;
                
                if (viewed)
                    canvas.DrawCircle(circle_posx, circle_posy, circle_radius, p);
                else
                {
                    using (Paint o = new Paint())
                    {
                        o.AntiAlias = true;
                        o.Color = global::Android.Graphics.Color.Rgb(11, 211, 24);
                        o.SetStyle(Paint.Style.Stroke);
                        o.StrokeWidth = 6;
                        canvas.DrawCircle(circle_posx, circle_posy, circle_radius, o);
                    }

                    canvas.DrawCircle(circle_posx, circle_posy, circle_radius - 6, p);
                }
                
                return flag;
            }
        }
        #endregion

        /// <summary>
        /// Dashboard filters. Each maps to one counter and to a client-side rule in RenderDashList.
        /// </summary>
        public enum Filter { All, New, Patho, Urgent, Fav }

        /// <summary>
        /// With canGoBack, the default back behavior applies. Otherwise, with an empty fragment
        /// back stack, two presses within timeInterval go back and log out, and a single press
        /// shows a toast and records TickCount. Example: a press at tick 10000 followed by one at
        /// 11500 passes 12000 &gt; 11500 and logs out; a second press at 12500 only shows the toast
        /// again.
        /// </summary>
        public override void OnBackPressed()
        {
            if (canGoBack)
            {
                base.OnBackPressed();
            }
            else
            {
                if (FragmentManager.BackStackEntryCount == 0)
                {
                    if (mBackPressed + timeInterval > System.Environment.TickCount)
                    {
                        base.OnBackPressed();
                        Logout(true, false);

                    }
                    else
                    {
                        Toast.MakeText(this, "Nochmaliges tippen beendet die App.", ToastLength.Short).Show();
                        mBackPressed = System.Environment.TickCount;
                    }
                }
                else
                {
                    // With fragments on the back stack, one is popped. The attached listener
                    // removes the action-bar tabs and restores standard navigation once
                    // LaboratoryInfoFragment is gone.
                    FragmentManager.PopBackStack();

                    FragmentManager.BackStackChanged += delegate (object sender, EventArgs e) {
                        if (this.ActionBar.TabCount > 0 && FragmentManager.FindFragmentByTag("LaboratoryInfoFragment") == null)
                        {
                            ActionBar.RemoveAllTabs();
                            ActionBar.NavigationMode = ActionBarNavigationMode.Standard;
                        }
                    };
                }
            }
        }
    }
}
