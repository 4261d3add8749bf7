/*
 * Serves as a base activity that gives the screens built on it a navigation drawer, an options
 * menu and a session check. OnCreate sets the main_nav layout, and SetActionBarButton then places
 * a given screen layout inside the drawer, fills the drawer header and handles drawer selections.
 * Most drawer entries first record a number in shared preferences and then open their screen. The
 * order-list entries start the dashboard with date bounds from the Get…Start/End helpers.
 * OnRestart pings the server under LockObject and returns to MainActivity if the ping throws.
 */
using System;
using System.Threading;

using Android.App;
using Android.OS;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.Core.View;
using Google.Android.Material.Navigation;
using fenlaNex.Core.Api.V2.Request;
using Telvenor.Core.Logging;
using AndroidX.DrawerLayout.Widget;

namespace labGate_mobile.Android
{
    [Activity (Label = "MenueActivity", Theme = "@style/AppTheme")]
    public class MenueActivity : BaseActivity
    {
        private ILogger Logger = LoggingFactory.GetLogger (typeof(MenueActivity));
        /// <summary>
        /// Starts true and is changed only by OnRestart: true after a successful ping, false when
        /// the ping throws, just before MainActivity is started.
        /// </summary>
        protected bool TokenValid { get; private set; } = true;
        /// <summary>
        /// Assigned in OnCreate as 46 scaled by scalePixel, so it is 0 until OnCreate has run.
        /// </summary>
        protected int MinRowHeight;
        private DrawerLayout drawerLayout;
        private NavigationView navigationView;
        /// <summary>
        /// Both are assigned in SetActionBarButton, and the drawer selection handler writes through
        /// prefEdit, so drawer selections rely on that call having run.
        /// </summary>
        private ISharedPreferences prefs;
        private ISharedPreferencesEditor prefEdit;

        private int ConvertPixelsToDp(float pixelValue)
        {
            return (int)(pixelValue / Resources.DisplayMetrics.ScaledDensity);
        }

        /// <summary>
        /// Multiplies by ScaledDensity, which on Android includes the user's font scale, then adds
        /// 0.5 before truncating so positive results round to the nearest pixel: 46 at 2.625 gives
        /// 120.75 + 0.5 = 121.25, returned as 121.
        /// </summary>
        protected int scalePixel(int value)
        {
            float scaleDpsToPixels = Resources.DisplayMetrics.ScaledDensity;
            return (int)(value * scaleDpsToPixels + 0.5f);
        }

        /// <summary>
        /// Midnight of the current local day, paired with GetTodayEnd's 23:59:59 as the bounds sent
        /// for the today entry.
        /// </summary>
        public DateTime GetTodayStart()
        {
            return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
        }

        public DateTime GetTodayEnd()
        {
            return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
        }

        public DateTime GetWeekStart()

        {
            // Passes the current thread culture's FirstDayOfWeek to StartOfWeek, so the result
            // follows the device's locale settings.
            return DateTime.Now.StartOfWeek(Thread.CurrentThread.CurrentCulture.DateTimeFormat.FirstDayOfWeek);
        }

        public DateTime GetWeekEnd()
        {
            // Returns the GetWeekStart value plus seven days, which falls in the following week
            // rather than on the last day of this one.
            return DateTime.Now.StartOfWeek(Thread.CurrentThread.CurrentCulture.DateTimeFormat.FirstDayOfWeek).AddDays(7);
        }

        public DateTime GetMonthStart()
        {
            return new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1, 0, 0, 0);
        }

        public DateTime GetMonthEnd()
        {
            // Starts from day 1 at 23:59:59, adds a month and steps back one day to reach the last
            // day whatever the month's length: in a 30-day month, day 1 plus a month is day 1 of
            // the next month, and one day less is day 30.
            return new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1, 23, 59, 59).AddMonths(1).Subtract(TimeSpan.FromDays(1));
        }

        /// <summary>
        /// The main_nav content view must already be set, because drawer_layout and nav_view are
        /// looked up in it; each call adds a further header view and a further selection handler to
        /// the navigation view.
        /// </summary>
        public void SetActionBarButton(int layoutResource)
        {
            Logger.Debug("SetActionBarButton Layout-ID" + layoutResource);
            try
            {
                // The ping result is not used here; any exception is only logged at debug level
                // and setup continues, unlike OnRestart, which redirects on failure.
                App.WebCore.Authentication.Ping(false);

            }
            catch (System.Exception ex)
            {
                Logger.Debug(ex.ToString());
            }
            
            // The preferences file is named after the configured app name; it holds default_user,
            // shown in the header, and the menu numbers written by the drawer handler.
            prefs = global::Android.App.Application.Context.GetSharedPreferences(Settings.CurrentSettings.AppName, FileCreationMode.Private);
            prefEdit = prefs.Edit();
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            global::Android.App.ActionBar actionBar = this.ActionBar;
            // Shows a menu icon in place of the up arrow; taps on it reach OnOptionsItemSelected
            // as Android.Resource.Id.Home, which toggles the drawer.
            actionBar.SetHomeAsUpIndicator(Resource.Drawable.ic_menu_black_24dp);
            actionBar.SetDisplayHomeAsUpEnabled(true);

            //-------------------------------------Code for DrawerLayout-------------------------------//



            //Find our drawer view
            drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            //As we inflating our child content from another source

            View childView = this.LayoutInflater.Inflate(layoutResource, null);
            // Index 0 makes the inflated screen the DrawerLayout's first child, the position
            // DrawerLayout treats as main content, so the navigation view draws above it.
            drawerLayout.AddView(childView, 0);
            //Find our navigation view

            navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
            // The ids of these menu entries are the ones compared in the selection handler below.
            navigationView.InflateMenu(Resource.Menu.nav_menu);
            View headerView = LayoutInflater.Inflate(Resource.Layout.nav_header, null);

            //Getting internal view of navigation
            LinearLayout ll = headerView.FindViewById<LinearLayout>(Resource.Id.ll_header_nav);
            // Chooses a header color per configured app name; a name not listed keeps the
            // background defined in nav_header.
            switch (Settings.CurrentSettings.AppName)
            {
                case "labGate":
                    ll.SetBackgroundResource(Resource.Color.labGate);
                    break;
                case "LAB Befund":
                    ll.SetBackgroundResource(Resource.Color.LABBefund);
                    break;
                case "MELRIRIX-Online":
                    ll.SetBackgroundResource(Resource.Color.MELRIRIXOnline);
                    break;
                case "MelriRix-online - DEV":
                    ll.SetBackgroundResource(Resource.Color.MELRIRIXOnline);
                    break;
                case "Tierlabor":
                    ll.SetBackgroundResource(Resource.Color.Tierlabor);
                    break;
                case "LabOnline":
                    ll.SetBackgroundResource(Resource.Color.LabOnline);
                    break;
                case "ALVIVIA Online":
                    ll.SetBackgroundResource(Resource.Color.ALVIVIAOnline);
                    break;
                case "TELLARIX online":
                    ll.SetBackgroundResource(Resource.Color.MLHonline);
                    break;
                case "Laborbefund":
                    ll.SetBackgroundResource(Resource.Color.Laborbefund);
                    break;
            }
                    
            headerView.FindViewById<TextView>(Resource.Id.header_appname).Text = Settings.CurrentSettings.AppName;
            // Shows the stored default_user, or an empty string when none has been saved.
            headerView.FindViewById<TextView>(Resource.Id.header_username).Text = prefs.GetString("default_user", "");
            navigationView.AddHeaderView(headerView);

            //Registering navigationview itemselect event
            navigationView.NavigationItemSelected +=
            (sender, e) =>
            {
                // Created for every selection but started only by the order-list branches; the
                // other branches start their activity by type.
                var intent = new global::Android.Content.Intent(this, typeof(NewDashboardActivity));
                var menuId = e.MenuItem.ItemId;
                if (menuId == Resource.Id.menu_orders_today)
                {
                    Logger.Debug("Menu Item" + menuId);
                    // Dates are passed as strings from DateTime.ToString(), so their format
                    // follows the current culture; the extras are named for a week even when they
                    // hold a day or month range.
                    intent.PutExtra("StartOfWeek", GetTodayStart().ToString());
                    intent.PutExtra("EndOfWeek", GetTodayEnd().ToString());
                    intent.PutExtra("SearchType", ResultSearchType.NotArchived.ToString());
                    intent.PutExtra("title", Resources.GetString(Resource.String.men_entry_orders_today));
                    // NewTask with ClearTask removes every activity in the current task, so the
                    // dashboard becomes the only one and this screen is not on the back stack.
                    intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
                    prefEdit.PutInt("menu_value", 1); //0=none; 1=heute; 2=diese woche; 3=dieser Monat; 4=alle Befundanfragen; 6= Patienten; 7=Labor; 8=BID; 9=Neuigkeiten; 10=FAQ; 11= Über labgate; 12=Einstellungen; 13=Logout
                    // Commit writes the preference synchronously before the next screen starts.
                    prefEdit.Commit();
                    this.StartActivity(intent);
                }
                else if (menuId == Resource.Id.menu_orders_week)
                {
                    Logger.Debug("Menu Item" + menuId);
                    // days_in_past goes with the date range: 7 for week, 31 for month, and 65535
                    // for all and archive; the today branch sets none.
                    intent.PutExtra("days_in_past", 7);
                    intent.PutExtra("StartOfWeek", GetWeekStart().ToString());
                    intent.PutExtra("EndOfWeek", GetWeekEnd().ToString());
                    intent.PutExtra("SearchType", ResultSearchType.NotArchived.ToString());
                    intent.PutExtra("title", Resources.GetString(Resource.String.men_entry_orders_week));
                    intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
                    prefEdit.PutInt("menu_value", 2); //0=none; 1=heute; 2=diese woche; 3=dieser Monat; 4=alle Befundanfragen; 6= Patienten; 7=Labor; 8=BID; 9=Neuigkeiten; 10=FAQ; 11= Über labgate; 12=Einstellungen; 13=Logout
                    prefEdit.Commit();
                    this.StartActivity(intent);
                }
                else if (menuId == Resource.Id.menu_orders_month)
                {
                    Logger.Debug("Menu Item" + menuId);
                    intent.PutExtra("days_in_past", 31);
                    intent.PutExtra("StartOfWeek", GetMonthStart().ToString());
                    intent.PutExtra("EndOfWeek", GetMonthEnd().ToString());
                    intent.PutExtra("SearchType", ResultSearchType.NotArchived.ToString());
                    intent.PutExtra("title", Resources.GetString(Resource.String.men_entry_orders_month));
                    intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
                    prefEdit.PutInt("menu_value", 3); //0=none; 1=heute; 2=diese woche; 3=dieser Monat; 4=alle Befundanfragen; 6= Patienten; 7=Labor; 8=BID; 9=Neuigkeiten; 10=FAQ; 11= Über labgate; 12=Einstellungen; 13=Logout
                    prefEdit.Commit();
                    this.StartActivity(intent);
                }
                else if (menuId == Resource.Id.menu_orders_all)
                {
                    Logger.Debug("Menu Item" + menuId);
                    // The all and archive entries send empty date strings with days_in_past 65535
                    // and differ only in SearchType, title and the stored number.
                    intent.PutExtra("days_in_past", 65535);
                    intent.PutExtra("StartOfWeek", "");
                    intent.PutExtra("EndOfWeek", "");
                    intent.PutExtra("SearchType", ResultSearchType.NotArchived.ToString());
                    intent.PutExtra("title", Resources.GetString(Resource.String.men_entry_orders_all));
                    intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
                    prefEdit.PutInt("menu_value", 4); //0=none; 1=heute; 2=diese woche; 3=dieser Monat; 4=alle Befundanfragen; 6= Patienten; 7=Labor; 8=BID; 9=Neuigkeiten; 10=FAQ; 11= Über labgate; 12=Einstellungen; 13=Logout
                    prefEdit.Commit();
                    this.StartActivity(intent);
                }
                else if (menuId == Resource.Id.menu_orders_archive)
                {
                    intent.PutExtra("days_in_past", 65535);
                    intent.PutExtra("StartOfWeek", "");
                    intent.PutExtra("EndOfWeek", "");
                    intent.PutExtra("SearchType", ResultSearchType.Archived.ToString());
                    intent.PutExtra("title", Resources.GetString(Resource.String.men_entry_orders_archive));
                    intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
                    prefEdit.PutInt("menu_orders_today", 5);
                    prefEdit.Commit();
                    this.StartActivity(intent);
                }
                else if (menuId == Resource.Id.menu_patients_all)
                {
                    Logger.Debug("Menu Item" + menuId);
                    prefEdit.PutInt("menu_value", 6); //0=none; 1=heute; 2=diese woche; 3=dieser Monat; 4=alle Befundanfragen; 6= Patienten; 7=Labor; 8=BID; 9=Neuigkeiten; 10=FAQ; 11= Über labgate; 12=Einstellungen; 13=Logout
                    prefEdit.Commit();
                    StartActivity(typeof(PatientsActivity));
                }
                else if (menuId == Resource.Id.menu_laboratory)
                {
                    Logger.Debug("Menu Item" + menuId);
                    prefEdit.PutInt("menu_value", 7); //0=none; 1=heute; 2=diese woche; 3=dieser Monat; 4=alle Befundanfragen; 6= Patienten; 7=Labor; 8=BID; 9=Neuigkeiten; 10=FAQ; 11= Über labgate; 12=Einstellungen; 13=Logout
                    prefEdit.Commit();
                    StartActivity(typeof(LabContactActivity));
                }
                else if (menuId == Resource.Id.menu_elv)
                {
                    Logger.Debug("Menu Item" + menuId);
                    prefEdit.PutInt("menu_orders_today", 8);
                    prefEdit.Commit();
                    StartActivity(typeof(BidDocumentLabsActivity));
                }
                else if (menuId == Resource.Id.menu_news)
                {
                    Logger.Debug("Menu Item" + menuId);
                    prefEdit.PutInt("menu_value", 9); //0=none; 1=heute; 2=diese woche; 3=dieser Monat; 4=alle Befundanfragen; 6= Patienten; 7=Labor; 8=BID; 9=Neuigkeiten; 10=FAQ; 11= Über labgate; 12=Einstellungen; 13=Logout
                    prefEdit.Commit();
                    StartActivity(typeof(NewsActivity));
                }
                else if (menuId == Resource.Id.menu_faq)
                {
                    Logger.Debug("Menu Item" + menuId);
                    navigationView.SetCheckedItem(10);
                    prefEdit.Commit();
                    StartActivity(typeof(FAQActivity));
                }
                else if (menuId == Resource.Id.menu_about)
                {
                    Logger.Debug("Menu Item" + menuId);
                    prefEdit.PutInt("menu_value", 11); //0=none; 1=heute; 2=diese woche; 3=dieser Monat; 4=alle Befundanfragen; 6= Patienten; 7=Labor; 8=BID; 9=Neuigkeiten; 10=FAQ; 11= Über labgate; 12=Einstellungen; 13=Logout
                    prefEdit.Commit();
                    StartActivity(typeof(AboutActivity));
                }
                else if (menuId == Resource.Id.menu_settings)
                {
                    Logger.Debug("Menu Item" + menuId);
                    prefEdit.PutInt("menu_value", 12); //0=none; 1=heute; 2=diese woche; 3=dieser Monat; 4=alle Befundanfragen; 6= Patienten; 7=Labor; 8=BID; 9=Neuigkeiten; 10=FAQ; 11= Über labgate; 12=Einstellungen; 13=Logout
                    prefEdit.Commit();
                    StartActivity(typeof(SettingsActivity));
                }
                else if (menuId == Resource.Id.menu_logout)
                {
                    Logger.Debug("Menu Item" + menuId);
                    prefEdit.PutInt("menu_value", 13); //0=none; 1=heute; 2=diese woche; 3=dieser Monat; 4=alle Befundanfragen; 6= Patienten; 7=Labor; 8=BID; 9=Neuigkeiten; 10=FAQ; 11= Über labgate; 12=Einstellungen; 13=Logout
                    prefEdit.Commit();
                    Logout(isBackground: false, logoutButtonPressed: true);
                }
                // Runs after every selection, including ids not matched above, so the drawer
                // always closes.
                drawerLayout.CloseDrawers();
            };

        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // main_nav provides the drawer_layout and nav_view that SetActionBarButton looks up,
            // so that method works only after this line.
            SetContentView(Resource.Layout.main_nav);
            // 46 is scaled by ScaledDensity and rounded, e.g. 46 × 2.0 + 0.5 = 92.5, stored as 92.
            MinRowHeight = scalePixel(46);
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        protected override void OnStart()
        {
            base.OnStart();
            // Fullscreen is also set in SetActionBarButton; setting it here applies it again each
            // time the activity becomes visible.
            Window.AddFlags(WindowManagerFlags.Fullscreen);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {

            // Ids 1 and 2 are the values OnOptionsItemSelected switches on; returning true makes
            // the menu display.
            menu.Add(0, 1, 0, Resources.GetString(Resource.String.men_entry_settings));
            menu.Add(0, 2, 0, Resources.GetString(Resource.String.men_entry_logout));


            return true;
        }
        protected override void OnRestart()
        {
            base.OnRestart();
            // Serializes this ping with any other code that locks LockObject.
            lock (LockObject)
            {
                try
                {
                    App.WebCore.Authentication.Ping(false);
                    TokenValid = true;
                }
                catch (Exception)
                {

                    // Any exception from the ping counts as an invalid session and sends the user
                    // to MainActivity in a fresh task, replacing this one.
                    TokenValid = false;
                    var mainIntent = new global::Android.Content.Intent(this, typeof(MainActivity));
                    mainIntent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
                    StartActivity(mainIntent);
                }
            }

        }


        public override bool DispatchKeyEvent(KeyEvent e)
        {
            return base.DispatchKeyEvent(e);
        }


        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case 1:
                    StartActivity(typeof(SettingsActivity));
                    return true;
                case 2:
                    Logout(isBackground: false, logoutButtonPressed: true);
                    return true;
                case global::Android.Resource.Id.Home: //< The button on the top left corner.
                    // drawerLayout is assigned only in SetActionBarButton, so this case needs that
                    // method to have run.
                    if (drawerLayout.IsDrawerOpen(GravityCompat.Start))
                    {
                        drawerLayout.CloseDrawers();
                    }
                    else
                    {
                        drawerLayout.OpenDrawer(GravityCompat.Start);
                    }
                    return true;

            }
            // Ids not handled above are passed to the base implementation.
            return base.OnOptionsItemSelected(item);
        }
    }
}
