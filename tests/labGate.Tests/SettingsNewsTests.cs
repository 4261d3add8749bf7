/*
 * Exercises the settings, news, FAQ, about and privacy screens through the Driver and, for the
 * push switches, checks the user record stored on the server. One test clears the server sessions
 * so that a switch toggle meets an ended session. Graphs and CumulativeGraphs count the range
 * graphs that are drawn: the first one recurses through the detail screen's view tree, and the
 * second one flattens each visible row of the cumulative list with All on the UI thread. The
 * privacy test starts from a freshly launched app instead of logging in.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Widget;
using Device;
using Newtonsoft.Json.Linq;
using StandIn;
using Xunit;

namespace labGate.Tests
{
    [Collection("App")]
    public class SettingsNewsTests
    {
        readonly DeviceFixture fixture;
        public SettingsNewsTests(DeviceFixture fixture) { this.fixture = fixture; }

        /// <summary>Logs in and declines the dashboard's one-time push settings prompt.</summary>
        Driver LogIn()
        {
            var driver = fixture.LogIn();
            driver.Do("dialog Later");
            return driver;
        }

        /// <summary>
        /// This is a property, so every read fetches the current server value of the user's push
        /// settings.
        /// </summary>
        JObject Push => (JObject)fixture.Server.Data.UserByName("doctor")["Push"];

        [Fact]
        public void SettingsShowAndStoreThePushSwitchesAndOpenTheAccountRows()
        {
            var driver = LogIn();
            driver.Do("menu menu_settings");
            Assert.Equal("labGate_mobile.Android.SettingsActivity", driver.Activity.GetType().FullName);
            // Each pair maps a switch id to its push flag; the "[x]" or "[ ]" prefix of the switch
            // state must match the stored bool.
            foreach (var (id, flag) in new[] { ("tb_normal_result", "PushNormal"), ("tb_urgent_result", "PushUrgent"), ("tb_confirmable_result", "PushConfirmable"),
                ("tb_patho_result", "PushPatho"), ("tb_highPatho_result", "PushHighPatho"), ("tb_news", "PushNews") })
                Assert.StartsWith((bool)Push[flag] ? "[x]" : "[ ]", driver.State(id));

            // Toggles are saved right away with no save button, and each toggle changes only its
            // own flag, which PushNormal staying true confirms.
            driver.Do("check tb_news on");
            driver.Do("check tb_urgent_result off");
            Assert.True((bool)Push["PushNews"]);
            Assert.False((bool)Push["PushUrgent"]);
            Assert.True((bool)Push["PushNormal"]);

            // Reopening the settings screen must show the stored values again.
            driver.Do("back");
            driver.Do("menu menu_settings");
            Assert.StartsWith("[x]", driver.State("tb_news"));
            Assert.StartsWith("[ ]", driver.State("tb_urgent_result"));

            driver.Do("tap textRow");
            Assert.Equal("labGate_mobile.Android.ChangePasswordActivity", driver.Activity.GetType().FullName);
            Assert.True(driver.Shows("et_cp_old_password"));
            driver.Do("back");
            // the settings screen started again: still one save per toggle
            var checkedChange = typeof(CompoundButton).GetField("CheckedChange", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            Assert.Single(((System.Delegate)checkedChange.GetValue(driver.Find("tb_news"))).GetInvocationList());
            Assert.Equal("Fingerprint", driver.Text("textRow:1"));
            driver.Do("tap textRow:1");
            Assert.Equal("labGate_mobile.Android.TouchIdActivity", driver.Activity.GetType().FullName);
            Assert.True(driver.Shows("tb_touch_id"));
        }

        [Fact]
        public void ATogglePastTheSessionEndLeadsToTheLoginScreen()
        {
            var driver = LogIn();
            driver.Do("menu menu_settings");
            // With the sessions cleared, the save behind the toggle fails; the app must show the
            // session_timeout text as a toast and return to MainActivity.
            lock (fixture.Server.Data) fixture.Server.Data.Sessions.Clear();
            var screen = driver.Do("check tb_news on");
            Assert.DoesNotContain("AndroidRuntime", screen);
            Assert.Contains("toast: " + driver.Activity.Resources.GetString(fenlaNex.Android.Resource.String.session_timeout), screen);
            Assert.Equal("labGate_mobile.Android.MainActivity", driver.Activity.GetType().FullName);
        }

        /// <summary>
        /// Counts ImageViews with id image2 that hold a bitmap, recursing through ViewGroups; every
        /// other kind of view adds 0.
        /// </summary>
        static int Graphs(View root) => root is ImageView i && i.Id == fenlaNex.Android.Resource.Id.image2 && i.ImageBitmap != null ? 1
            : root is ViewGroup g ? g.Children.ToList().Sum(Graphs) : 0;

        static int CumulativeGraphs(Driver driver)
        {
            int n = 0;
            // The views are read inside Phone.Run, and the counter n is filled by the callback and
            // returned after it.
            Phone.Run(() =>
            {
                var list = (ListView)driver.Find("listCumResults");
                // A ListView has children only for rows it has laid out, so this counts the graphs
                // in the displayed rows.
                for (int i = 0; i < list.ChildCount; i++) n += All(list.GetChildAt(i)).OfType<Telvenor.Core.Android.Views.BorderImageView>().Count(b => b.ImageBitmap != null);
            });
            return n;
        }

        /// <summary>
        /// Yields the view itself first and then all of its descendants, depth first.
        /// </summary>
        static IEnumerable<View> All(View v) => new[] { v }.Concat(v is ViewGroup g ? g.Children.ToList().SelectMany(All) : Enumerable.Empty<View>());

        [Fact]
        public void TheRangeGraphsOfDetailAndCumulativeTableFollowShowRefGraph()
        {
            var driver = LogIn();
            // Row 1 opens a detail screen, and image1:6 on that screen opens its cumulative table.
            driver.Do("tap tv1:1");
            Assert.True(Graphs(driver.Activity.ContentView) > 0);
            driver.Do("tap image1:6");
            Assert.Equal("labGate_mobile.Android.CumulativeResultActivity", driver.Activity.GetType().FullName);
            Assert.True(CumulativeGraphs(driver) > 0);
            driver.Do("back");
            driver.Do("back");

            driver.Do("menu menu_settings");
            // Turning off switch_showRefGraph must remove the graphs from both screens, and the
            // switch must stay off afterwards.
            driver.Do("check switch_showRefGraph off");
            driver.Do("back");
            driver.Do("tap tv1:1");
            Assert.Equal(0, Graphs(driver.Activity.ContentView));
            driver.Do("tap image1:6");
            Assert.Equal(0, CumulativeGraphs(driver));
            driver.Do("menu menu_settings");
            Assert.StartsWith("[ ]", driver.State("switch_showRefGraph"));
        }

        [Fact]
        public void NewsListOpensTheArticleOrSaysThereIsNone()
        {
            var driver = LogIn();
            var screen = driver.Do("menu menu_news");
            // Only important news carry the warning image, and exactly one line in the dump has
            // it.
            Assert.Contains("image1 ImageView image warning", screen);
            Assert.Equal("Laboratory closed on the holiday", driver.Text("tv1"));
            Assert.Equal("Reduced service", driver.Text("tv2"));
            // Dates are relative to today and rendered in the current culture's short date format.
            Assert.Equal(System.DateTime.Today.AddDays(-1).ToShortDateString(), driver.Text("tv3"));
            Assert.Equal("New vitamin D assay", driver.Text("tv1:1"));
            Assert.Equal(1, screen.Split('\n').Count(l => l.Contains("image warning")));

            driver.Do("tap tv1:1");
            Assert.Equal("New vitamin D assay", driver.Text("newsTitle"));
            Assert.Equal("Jonas Becker", driver.Text("newsCreater"));
            Assert.Equal(System.DateTime.Today.AddDays(-8).ToShortDateString(), driver.Text("newsDate"));
            Assert.Contains("same day", driver.Text("newsContent"));

            // Once the server's news are cleared, reopening the list shows the noNews text and no
            // rows.
            fixture.Server.Data["News"].Clear();
            driver.Do("menu menu_news");
            Assert.Equal(driver.Activity.Resources.GetString(fenlaNex.Android.Resource.String.noNews), driver.Text("noNews"));
            Assert.False(driver.Shows("tv1"));
        }

        [Fact]
        public void FaqRowsShowAndHideTheirAnswers()
        {
            var driver = LogIn();
            driver.Do("menu menu_faq");
            Assert.Equal("Why is a result marked urgent?", driver.Text("tv_faq_question:1"));
            Assert.True(driver.Shows("tv_faq_question:3"));
            // Answers stay hidden until their question is tapped, and a second tap hides the
            // answer again.
            Assert.False(driver.Shows("tv_faq_answer"));
            driver.Do("tap tv_faq_question:1");
            Assert.Equal("The laboratory marks results that need immediate attention.", driver.Text("tv_faq_answer"));
            driver.Do("tap tv_faq_question:1");
            Assert.False(driver.Shows("tv_faq_answer"));
        }

        [Fact]
        public void AboutShowsVersionPortalAndDeveloper()
        {
            var driver = LogIn();
            var screen = driver.Do("menu menu_about");
            Assert.Contains("tvSectionText TextView \"Sample Lab web portal\"", screen);
            Assert.Contains("tv_about_data TextView \"https://results.lab-portal.example\"", screen);
            Assert.Contains("tv_about_data TextView \"Sample Lab Diagnostics Center\"", screen);
            Assert.Contains("tv_about_data TextView \"https://www.sample-lab.example\"", screen);
            // The first tv_about_data match on the screen is the version number.
            Assert.Equal("1.0", driver.Text("tv_about_data"));
        }

        [Fact]
        public void PrivacyTextsCarryCompanyAndLinkWhichOpensTheBrowser()
        {
            // The privacy texts are reached from a fresh launch, before any login.
            var driver = fixture.Launch();
            driver.Do("tap bu_scroll_request");
            Assert.Equal("I agree that Sample Lab Diagnostics Center processes my data.", driver.Text("cb_DataPrivacy"));
            Assert.Equal("The data privacy terms are on https://results.lab-portal.example.", driver.Text("tv_fenlaNexDataPrivacy"));
            Assert.Equal("Privacy policy: https://www.sample-lab.example/privacy/", driver.Text("tv_DataPrivacyLink"));
            // Tapping the link must start an external VIEW intent that carries the same address
            // the text shows.
            var screen = driver.Do("tap tv_DataPrivacyLink");
            Assert.Contains("external activity: android.intent.action.VIEW, https://www.sample-lab.example/privacy/", screen);
        }
    }
}
