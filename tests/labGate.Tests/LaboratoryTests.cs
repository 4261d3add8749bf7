/*
 * Drives the app on a phone through the laboratory screens and checks the screen text, the dialogs
 * and the external intents it starts against the lab server's seeded data. Each test calls LogIn
 * on the shared fixture, which disposes the previous server and launches on a fresh phone, so the
 * server data one test changes does not reach the next. Some steps edit the server's data between
 * screens to steer what the app loads next, or read back what the app posted. The "App" collection
 * makes these tests run one after another, since they share the phone and the app's static state.
 */
using System.Linq;
using LabServer;
using Xunit;

namespace labGate.Tests
{
    /// <summary>Laboratory contacts, a result's laboratory with messages, and the request directory, driven from the Device.</summary>
    [Collection("App")]
    public class LaboratoryTests
    {
        /// <summary>
        /// One fixture serves every test in the collection; only the server and phone it launches
        /// are new per test.
        /// </summary>
        readonly DeviceFixture fixture;
        public LaboratoryTests(DeviceFixture fixture) { this.fixture = fixture; }

        [Fact]
        public void LabContactsShowInfoAndContactsAndStartDialMailAndBrowser()
        {
            var driver = fixture.LogIn();
            Assert.Contains("[2] Sample Lab South", driver.Do("menu menu_laboratory"));
            driver.Do("item listLabs 0");
            Assert.Equal("Sample Lab Central", driver.Text("tv_labInfo01"));
            Assert.Equal("+49 30 1234569", driver.Text("tv_labInfo05"));
            Assert.Equal("10115 Berlin", driver.Text("tv_labInfo08"));
            driver.Do("tap click_phone_lab");
            // Each contact action asks first, and only "dialog yes" starts the external activity,
            // whose action, data and extras show in the returned screen text.
            Assert.Contains("external activity: android.intent.action.VIEW, tel:+49301234560", driver.Do("dialog yes"));
            driver.Do("tap click_email_lab");
            Assert.Contains("android.intent.action.SEND, , message/rfc822, android.intent.extra.EMAIL=[info@samplelab.example]", driver.Do("dialog yes"));
            driver.Do("tap click_website_lab");
            Assert.Contains("android.intent.action.VIEW, https://samplelab.example", driver.Do("dialog yes"));

            driver.Do("tab Contacts");
            Assert.Equal("Dr. Anna Meier", driver.Text("tv_labContact_Name"));
            Assert.Equal("Medical director", driver.Text("tv_labContact_position"));
            Assert.Contains("dialog \"Information\": Call Meier?", driver.Do("tap tv_labContact_Name"));
            Assert.Contains("tel:+49301234561", driver.Do("dialog yes"));
            // Tapping another contact's name gets the toast instead of the call confirmation.
            Assert.Contains("toast: Phone calls are not possible on this device.", driver.Do("tap tv_labContact_Name:2"));

            driver.Do("back");
            // Clears the picture and phone of the second laboratory's first contact in the
            // server's data before the app opens it, so the steps below check that a contact
            // without them neither crashes the app (no AndroidRuntime output) nor offers a call.
            var vogel = Store.ById(fixture.Server.Data["Laboratories"], 2)["Contacts"][0];
            vogel["Picture"] = null;
            vogel["Phone"] = null;
            driver.Do("item listLabs 1");
            driver.Do("tap click_website_lab");
            Assert.Contains("android.intent.action.VIEW, http://www.samplelab-north.example", driver.Do("dialog yes"));
            driver.Do("tab Contacts");
            Assert.Equal("Dr. Lena Vogel", driver.Text("tv_labContact_Name"));
            var screen = driver.Do("tap tv_labContact_Name");
            Assert.DoesNotContain("AndroidRuntime", screen);
            Assert.DoesNotContain("Call Vogel", screen);
            driver.Do("back");
            driver.Do("item listLabs 2");
            Assert.Contains("toast: Phone calls are not possible on this device.", driver.Do("tap click_phone_lab"));
            driver.Do("tab Contacts");
            Assert.Equal("Not available", driver.Text("tv_hint_no_contacts"));
        }

        [Fact]
        public void ResultLaboratorySendsAnInquiryForTheResultAndListsItsHistory()
        {
            var driver = fixture.LogIn();
            driver.Do("tap tv1"); // the interim result 3 of Schmidt, Maria: no messages yet
            driver.Do("tap tv_lab_name");
            Assert.Equal("LaboratoryInfoActivity", driver.Activity.GetType().Name);
            driver.Do("tab Message");
            // The history button stays disabled while the laboratory has no messages for this
            // result.
            Assert.Contains("historyButton Button \"Messages\" (disabled)", driver.Screen);
            Assert.Contains("toast: Please fill in all fields.", driver.Do("tap bu_send_lab_message"));
            driver.Do("type nameText Dr. Hans Berg");
            driver.Do("type emailText hans@praxis");
            driver.Do("type phoneText +49 30 555123");
            driver.Do("type et_lab_message Please repeat the TSH.");
            // An address like "hans@praxis" still counts as a missing field; only the corrected
            // address below lets the message go out.
            Assert.Contains("toast: Please fill in all fields.", driver.Do("tap bu_send_lab_message"));
            driver.Do("type emailText hans@praxis.de");
            Assert.Contains("dialog \"Information\": The message has been sent.", driver.Do("tap bu_send_lab_message"));
            driver.Do("dialog ok");
            // Sending clears only the message text; the sender's name and email stay, as the
            // reopened screen shows further down.
            Assert.Equal("", driver.Text("et_lab_message"));
            // The inquiry reaches the server's Messages list tied to result 3, the result the
            // laboratory screen was opened from.
            var sent = fixture.Server.Data["Messages"].Last();
            Assert.Equal(3, (int)sent["ResultId"]);
            Assert.Equal("Please repeat the TSH.", (string)sent["Text"]);
            driver.Do("type et_lab_message Second question");
            driver.Do("tap bu_send_lab_message");
            driver.Do("dialog ok");

            // Going back and reopening makes the app load the laboratory again, now with two
            // messages, so the history button is enabled.
            driver.Do("back");
            driver.Do("tap tv_lab_name");
            driver.Do("tab Message");
            Assert.Equal("Dr. Hans Berg", driver.Text("nameText"));
            Assert.Equal("hans@praxis.de", driver.Text("emailText"));
            Assert.DoesNotContain("(disabled)", driver.State("historyButton"));
            driver.Do("tap historyButton");
            Assert.StartsWith("Dr. Hans Berg, ", driver.Text("Date"));
            // newest first
            Assert.Equal("Second question", driver.Text("messageText"));
            Assert.Equal("Please repeat the TSH.", driver.Text("messageText:1"));
        }

        [Fact]
        public void RequestDirectoryPagesSearchesAndShowsAnEntrysSections()
        {
            var driver = fixture.LogIn();
            driver.Do("menu menu_elv");
            // The directory shows 20 entries at first; swiping up loads 4 more (24), a search
            // narrows the list, and closing the search returns to the first 20.
            Assert.Contains("elvList LinearLayout 20 children", driver.Do("item listLabs 0"));
            Assert.Equal("Sample Lab Central", driver.Activity.Title);
            Assert.Contains("elvList LinearLayout 24 children", driver.Do("swipe elvScroll up"));
            Assert.Contains("elvList LinearLayout 4 children", driver.Do("submit elvSearch haem"));
            Assert.Contains("elvList LinearLayout 20 children", driver.Do("tap search_close_btn"));
            driver.Do("submit elvSearch zzz");
            Assert.Equal("No entries found.", driver.Text("noRequests"));
            driver.Do("submit elvSearch haemoglobin");
            Assert.Equal("HB", driver.Text("tv2"));

            var screen = driver.Do("tap tv1");
            Assert.Equal("Haemoglobin", driver.Activity.Title);
            Assert.Contains("tv2 TextView \"HB, Haemoglobin\"", screen);
            Assert.Contains("tv2 TextView \"Unit:ml, Quantity:2.7, Transport:cooled\"", screen);
            Assert.Contains("tv1 TextView \"Photometry\"", screen);
            // The ranges table has 3 rows for this entry, one of them the female range checked
            // next.
            Assert.Contains("elvRangesTable TableLayout 3 children", screen);
            Assert.Contains("♀ (18 years - 99 years): 12 - 16 g/dl", screen);
            Assert.Contains("tv2 TextView \"Sample Lab Central\\nLaborstrasse 1\\nDE 10115 Berlin\"", screen);
            // This entry shows its test table and hides the sample-taking hint.
            Assert.True(driver.Shows("elvTestTable"));
            Assert.False(driver.Shows("elvTakingHint"));
        }

        [Fact]
        public void AnalyteInformationOpensTheDirectoryEntryByIdent()
        {
            var driver = fixture.LogIn();
            driver.Do("tap tv1:2");
            driver.Do("tap tv1:1"); // Haemoglobin
            // The details button opens the directory entry for the analyte's ident, the same entry
            // the directory search reached, with one material row.
            var screen = driver.Do("tap elvdetails");
            Assert.Equal("BidDocumentContentActivity", driver.Activity.GetType().Name);
            Assert.Contains("tv2 TextView \"HB, Haemoglobin\"", screen);
            Assert.Contains("elvMaterialTable TableLayout 1 children", screen);
        }
    }
}
