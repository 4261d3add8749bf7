/*
 * Drives the app's result screens through a Driver from the shared DeviceFixture and checks both
 * the screen and the fixture server's data afterwards. Open logs in and picks a menu entry, and
 * Detail builds on it by searching the all list and tapping its first row, so most tests start
 * from one of the two. Assertions read the Driver's text dump of the screen (Screen), single views
 * by id, where a suffix ":n" selects the nth match, and server records through Result. That way a
 * tap's effect is confirmed on the server side as well. Because the tests share the "App"
 * collection fixture, server changes such as archiving are visible to tests that run later.
 */
using System;
using System.Linq;
using Android.Views;
using Android.Widget;
using Device;
using LabServer;
using Newtonsoft.Json.Linq;
using OxyPlot.Series;
using StandIn;
using Xunit;

namespace labGate.Tests
{
    /// <summary>The result jobs from the Device: dashboard lists and filters, detail, analyte, trend, cumulative table, patients.</summary>
    [Collection("App")]
    public class ResultTests
    {
        /// <summary>
        /// Injected by xUnit as the collection fixture, so every test class in the "App" collection
        /// works against the same device and server.
        /// </summary>
        readonly DeviceFixture fixture;
        public ResultTests(DeviceFixture fixture) { this.fixture = fixture; }

        /// <summary>
        /// Reads the live server record each time it is called, so call it only after the action
        /// being checked.
        /// </summary>
        JObject Result(int id) => Store.ById(fixture.Server.Data["Results"], id);
        /// <summary>
        /// Counts the row views currently loaded in the list, not the total number of results; the
        /// counter views hold the total.
        /// </summary>
        static int Rows(Driver d) => d.Find<ViewGroup>("dashList").ChildCount;
        /// <summary>
        /// The counter text must be a plain integer, or int.Parse throws a FormatException.
        /// </summary>
        static int Counter(Driver d, string id) => int.Parse(d.Text(id));

        /// <summary>Logs in, passes the push-settings prompt and opens the menu's list.</summary>
        Driver Open(string menu)
        {
            var d = fixture.LogIn();
            // The prompt is dismissed only when the dump shows a quoted "Later" button, so Open
            // works whether or not the prompt appears.
            if (d.Screen.Contains("\"Later\"")) d.Do("dialog Later");
            d.Do("menu " + menu);
            return d;
        }

        /// <summary>The all list searched by laboratory number, its one row opened.</summary>
        Driver Detail(string labNo)
        {
            var d = Open("menu_orders_all");
            // Tapping tv1 takes the first match, so the search must narrow the list to the wanted
            // result.
            d.Do("submit dashSearch " + labNo);
            d.Do("tap tv1");
            return d;
        }

        [Fact]
        public void DashboardListsCountFilterSearchAndPage()
        {
            var d = Open("menu_orders_all");
            Assert.Equal("All results", d.Activity.Title);
            int all = Counter(d, "tv_counter_orders");
            Assert.True(all > 20);
            // A counter above 20 with exactly 20 rows shows that the list loads in pages of 20.
            Assert.Equal(20, Rows(d));
            Assert.Matches(@"^\w+, \w+$", d.Text("tv1"));
            Assert.Matches(@"^[♂♀⚪], \d+, \d\d/\d\d/\d{4}$", d.Text("tv2"));
            // a search submitted while the next page is loading
            Phone.Run(() => { var sv = d.Find<ScrollView>("dashScroll"); sv.ScrollTo(0, sv.MaxScrollY); d.Find<SearchView>("dashSearch").SetQuery("240107", true); });
            // The search has to win over the page load that is in progress: one row remains, not
            // 20 plus the search hit.
            d.Do("show");
            Assert.Equal(1, Rows(d));
            Assert.Equal("Schmidt, Maria", d.Text("tv1"));
            d.Do("tap search_close_btn");
            Assert.Equal(20, Rows(d));
            d.Do("swipe dashScroll up");
            // Reaching the bottom loads a second page, capped by the total; with 25 results this
            // expects 25 rows, and with 60 it expects 40.
            Assert.Equal(Math.Min(all, 40), Rows(d));
            // Re-rendering the screen must not reset the scroll position of the list.
            int scrollY = d.Find("dashScroll").ScrollY;
            d.Do("show");
            Assert.Equal(scrollY, d.Find("dashScroll").ScrollY);

            d.Do("tap tv_counter_urgent");
            // The urgent counter acts as a filter, so the visible rows must equal its number.
            Assert.Equal(Counter(d, "tv_counter_urgent"), Rows(d));
            d.Do("tap tv_counter_orders");
            d.Do("tap filterIcon");
            // Choosing dialog item 6 and confirming applies one filter, so the badge reads 1 and
            // the count falls strictly between 1 and all - 1.
            d.Do("dialog item 6");
            d.Do("dialog positive");
            Assert.Equal("1", d.Text("filterBadge"));
            Assert.InRange(Counter(d, "tv_counter_orders"), 1, all - 1);
            Assert.Equal(Counter(d, "tv_counter_orders"), Rows(d));

            // The filtered count is kept so the check after closing the search can prove that the
            // search did not drop the filter.
            int kind = Counter(d, "tv_counter_orders");
            d.Do("submit dashSearch Fischer");
            Assert.Equal(1, Counter(d, "tv_counter_orders"));
            Assert.Equal("Fischer, Peter", d.Text("tv1"));
            d.Do("tap search_close_btn");
            Assert.Equal("", d.Text("search_src_text"));
            Assert.Equal(kind, Counter(d, "tv_counter_orders"));

            d.Do("menu menu_orders_archive");
            Assert.Equal(Counter(d, "tv_counter_orders"), Rows(d));
            Assert.Equal("Ar", d.Text("textOnFlag"));
        }

        [Fact]
        public void DetailShowsSectionsMarksViewedTogglesFavouriteAndOpensDocument()
        {
            var d = Detail("240107");
            Assert.StartsWith("Final result for Schmidt, Maria", d.Activity.Title);
            // Opening the detail screen alone must set Viewed on the server record.
            Assert.True((bool)Result(1)["Viewed"]);
            Assert.Equal("240107", d.Text("tv_data_order"));
            Assert.Equal("Sample Lab Central", d.Text("tv_lab_name"));
            Assert.Equal("14.87 g/dl", d.Text("tv3"));
            Assert.Equal("12 - 16", d.Text("tv2"));
            // The arrow after the value marks a result below its range.
            Assert.Contains("62.28 mg/dl ↓", d.Screen);
            // Sections start collapsed; tapping section header 0 reveals the diagnosis, and header
            // 1 reveals the material.
            Assert.False(d.Shows("diagnosisText"));
            d.Do("tap tvSectionText:0");
            Assert.Equal("Hypertension", d.Text("diagnosisText"));
            d.Do("tap tvSectionText:1");
            Assert.Equal("EDTA blood", d.Text("matName"));

            d.Do("tap tv_fav_icon");
            Assert.Equal("★", d.Text("tv_fav_icon"));
            Assert.True((bool)Result(1)["IsFavorite"]);
            d.Do("tap tv_fav_icon");
            Assert.False((bool)Result(1)["IsFavorite"]);

            // The first tap on the document brings up a dialog that is confirmed with OK; only the
            // second tap hands the PDF to an external VIEW intent.
            d.Do("tap docName");
            d.Do("dialog OK");
            d.Do("tap docName");
            Assert.Contains("external activity: android.intent.action.VIEW", d.Screen);
            Assert.Contains("application/pdf", d.Screen);

            // Data is locked while the sessions are cleared because the server reads it from
            // another thread; the next tap then hits an ended session and must return to
            // MainActivity without a crash.
            lock (fixture.Server.Data) fixture.Server.Data.Sessions.Clear();
            d.Do("tap docName");
            Assert.DoesNotContain("AndroidRuntime", d.Screen);
            Assert.Equal("labGate_mobile.Android.MainActivity", d.Activity.GetType().FullName);
        }

        [Fact]
        public void ArchiveAsksMovesTheResultAndCloses()
        {
            var d = Detail("240254");
            d.Do("tap table_archiv");
            d.Do("dialog positive");
            // Confirming the archive dialog sets Archived on record 22, shows the toast and
            // returns to the dashboard.
            Assert.True((bool)Result(22)["Archived"]);
            Assert.Contains("toast: The result has been archived.", d.Screen);
            Assert.Equal("labGate_mobile.Android.NewDashboardActivity", d.Activity.GetType().FullName);
        }

        [Fact]
        public void AnalyteOpensTrendListAndFullGraphWithAgeBeforeBirthday()
        {
            // Maria Schmidt's birthday is tomorrow: 57, not the year difference 58.
            var d = Detail("240107");
            d.Do("tap tv3");
            Assert.Equal("Haemoglobin", d.Activity.Title);
            Assert.StartsWith("♀, 57, ", d.Text("patientData"));
            Assert.Contains("tvText TextView \"14.87 g/dl\"", d.Screen);
            Assert.Contains("tvText TextView \"12 - 16\"", d.Screen);

            // Row 4 opens the analyte's trend list, whose header ends with the age in parentheses.
            d.Do("tap tvText:4");
            Assert.EndsWith(", (57)", d.Text("tvRightData"));
            Assert.Equal("Hypertension", d.Text("tvText"));
            // Every record of patient 1 whose JSON contains "HB" counts as one point; with 3 such
            // records the split on the range text yields 4 pieces, which means one list row per
            // record.
            int points = fixture.Server.Data["Results"].Count(r => (int)r["PatientId"] == 1 && r.ToString().Contains("\"HB\""));
            Assert.Equal(points + 1, d.Screen.Split("tvRightData TextView \"12 - 16\"").Length);

            d.Do("tap viewSmallTrendGraph");
            Assert.Equal("labGate_mobile.Android.TrendGraphActivity", d.Activity.GetType().FullName);
            Assert.Equal("♀ Schmidt, Maria", d.Text("tvLeftData"));
            Assert.EndsWith(", (57)", d.Text("tvRightData"));
            var model = d.Find<OxyPlot.XamarinAndroid.PlotView>("viewSmallTrendGraph").Model;
            // The last line series of the plot is the patient's own values, with one point per
            // record.
            Assert.Equal(points, model.Series.OfType<LineSeries>().Last().Points.Count);
        }

        [Fact]
        public void CommentFromMarkdownAndCumulativeTableWithASectionPerStructure()
        {
            var d = Detail("240114");
            Assert.Equal("Please repeat potassium in one week.", d.Text("commentText"));
            d.Do("tap table_cumresult");
            Assert.Equal("labGate_mobile.Android.CumulativeResultActivity", d.Activity.GetType().FullName);
            // Only dump lines that begin with "[" are list items, here one per section of the
            // cumulative table.
            var rows = d.Screen.Split('\n').Where(l => l.TrimStart().StartsWith("[")).ToList();
            Assert.Equal(2, rows.Count);
            Assert.StartsWith("[0] Haematology | Test | Range | Unit", rows[0].Trim());
            Assert.Contains("| 240114 |", rows[0]);
            Assert.Contains("| 15.64 |", rows[0]);
            Assert.StartsWith("[1] Clinical chemistry", rows[1].Trim());
        }

        [Fact]
        public void PatientsOpenTheirOwnListThatPagesAndGoesBack()
        {
            var d = Open("menu_patients_all");
            Assert.Contains("[3] S | ♀ Schmidt, Maria", d.Screen);
            d.Do("item listPats 3");
            Assert.Equal("♀ Schmidt, Maria", d.Activity.Title);
            Assert.Equal(20, Rows(d));
            d.Do("swipe dashScroll up");
            Assert.True(Rows(d) > 20);
            // Every loaded row, the second page included, must belong to the chosen patient.
            Assert.All(Enumerable.Range(0, Rows(d)).Select(i => d.Text("tv1:" + i)), n => Assert.Equal("Schmidt, Maria", n));
            d.Do("back");
            Assert.Equal("labGate_mobile.Android.PatientsActivity", d.Activity.GetType().FullName);
        }
    }
}
