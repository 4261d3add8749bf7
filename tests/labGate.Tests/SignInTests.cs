/*
 * Drives a launched app through text commands such as tap, type, menu, dialog, wait and finger,
 * then checks the screen text, the current activity and the records kept by the fixture's server.
 * Each test starts either at the start screen through Launch or already signed in through LogIn.
 * The fixture is shared across the "App" collection, so server stores such as AccessRequests and
 * PasswordResets may already hold entries. For that reason the tests compare counts or read the
 * last entry instead of expecting an empty store.
 */
using System.Linq;
using System.Threading;
using Device;
using StandIn;
using Xunit;

namespace labGate.Tests
{
    /// <summary>The sign-in jobs run from the Device against the LabServer: login, second factor, account request, password reset and change, fingerprint, menu, session and logout.</summary>
    [Collection("App")]
    public class SignInTests
    {
        /// <summary>
        /// Shared by every test class in the "App" collection, so the server data it holds outlives
        /// a single test.
        /// </summary>
        readonly DeviceFixture fixture;
        public SignInTests(DeviceFixture fixture) { this.fixture = fixture; }

        /// <summary>
        /// Runs the commands in order and returns only the screen text after the last one; with no
        /// commands it returns the current screen unchanged.
        /// </summary>
        static string Do(Driver driver, params string[] commands)
        {
            foreach (var c in commands) driver.Do(c);
            return driver.Screen;
        }
        /// <summary>
        /// Compares by short type name, for example "TwoFactorActivity", not by the full name.
        /// </summary>
        string Activity(Driver driver) => driver.Activity.GetType().Name;
        /// <summary>
        /// Single throws unless exactly one session is stored, so callers need exactly one active
        /// login.
        /// </summary>
        LabServer.Session Session => fixture.Server.Data.Sessions.Values.Single();

        [Fact]
        public void LoginOutcomesLeaveTheFormUsableAndReachTheDashboard()
        {
            var driver = fixture.Launch();
            // A wrong password must clear the password field and restore the button label, leaving
            // the form ready for another try.
            var screen = Do(driver, "tap bu_scroll_login", "type et_user doctor", "type et_password wrong", "tap bu_login");
            Assert.Contains("toast: Invalid user name or password.", screen);
            Assert.Equal("", driver.Text("et_password"));
            Assert.Equal("Login", driver.Text("bu_login"));

            // An account without a second factor set up is refused with a toast, and its fields
            // must stay enabled.
            screen = Do(driver, "type et_user unregistered", "type et_password Pending#2fa", "tap bu_login");
            Assert.Contains("toast: Please set up two-factor login on the website.", screen);
            Assert.Equal("Login", driver.Text("bu_login"));
            Assert.True(driver.Find("bu_login").Enabled && driver.Find("et_user").Enabled);

            Do(driver, "type et_user twofactor", "type et_password Second#2fa", "tap bu_login");
            Assert.Equal("TwoFactorActivity", Activity(driver));
            // A wrong code keeps the user on the two-factor screen, so the correct code can then
            // be entered there.
            Assert.Contains("toast: The code is not valid.", Do(driver, "type input_twoFactor 111111", "tap btn_login"));
            Do(driver, "type input_twoFactor 246810", "tap btn_login");
            Assert.Equal("NewDashboardActivity", Activity(driver));
            Assert.Equal("This week", driver.Activity.Title);
        }

        [Fact]
        public void ExpiredPasswordIsChangedUnderTheRulesAndThenLogsIn()
        {
            var driver = fixture.Launch();
            var screen = Do(driver, "tap bu_scroll_login", "type et_user expired", "type et_password Old#pass1", "tap bu_login");
            Assert.Contains("dialog \"Attention\": Your password has expired.", screen);
            Do(driver, "dialog OK");
            Assert.Equal("ChangePasswordActivity", Activity(driver));

            // The new and repeated passwords differ, so save stays disabled; the matching repeat
            // below enables it, and the wrong old password is then reported.
            Do(driver, "type et_cp_old_password wrong", "type et_cp_new_password New#pass2", "type et_cp_new_password_rep New#pass3");
            Assert.False(driver.Find("bu_cp_save").Enabled);
            Assert.Contains("toast: The old password is wrong.", Do(driver, "type et_cp_new_password_rep New#pass2", "tap bu_cp_save"));
            // Newpass22 differs from the later accepted New#pass2 by having no '#', and it is
            // rejected.
            Assert.Contains("toast: The new password is not valid.",
                Do(driver, "type et_cp_old_password Old#pass1", "type et_cp_new_password Newpass22", "type et_cp_new_password_rep Newpass22", "tap bu_cp_save"));
            // The rejected new password is cleared from its field.
            Assert.Equal("", driver.Text("et_cp_new_password"));
            Assert.Contains("toast: The password has been changed.",
                Do(driver, "type et_cp_new_password New#pass2", "type et_cp_new_password_rep New#pass2", "tap bu_cp_save"));

            // After the change the login form is shown again, and the new password must be
            // accepted.
            Do(driver, "type et_user expired", "type et_password New#pass2", "tap bu_login");
            Assert.Equal("NewDashboardActivity", Activity(driver));
            // Row 0 of the settings list opens the password change screen.
            Do(driver, "menu menu_settings", "tap textRow:0");
            Assert.Equal("ChangePasswordActivity", Activity(driver));
        }

        [Fact]
        public void AccountRequestNamesEachMissingFieldThenReachesTheServer()
        {
            var driver = fixture.Launch();
            Do(driver, "tap bu_scroll_request");
            // Each pair gives a fill and the toast expected on the tap before that fill. For
            // example, the first tap with nothing filled asks for the first name, which goes into
            // et_surname. An address without '@' still counts as missing, and only a full one
            // passes to the privacy check.
            var steps = new[]
            {
                ("type et_surname Max", "Please enter your first name."), ("type et_name Muster", "Please enter your last name."),
                ("type et_phone 030123", "Please enter your phone number."), ("type et_mail max.example", "Please enter your email address."),
                ("type et_mail max@mail.example", "The email address is not valid."), ("check cb_DataPrivacy on", "Please accept the data privacy terms."),
            };
            foreach (var (fill, hint) in steps)
            {
                Assert.Contains("toast: " + hint, Do(driver, "tap bu_accreq"));
                Do(driver, fill);
            }
            // Counted just before the final tap, because the shared server may already hold
            // requests.
            int before = fixture.Server.Data["AccessRequests"].Count;
            Do(driver, "tap bu_accreq");
            var request = fixture.Server.Data["AccessRequests"].Last();
            Assert.Equal(before + 1, fixture.Server.Data["AccessRequests"].Count);
            Assert.Equal("Muster", (string)request["Lastname"]);
            Assert.Equal("max@mail.example", (string)request["Email"]);
            // A successful request clears the form.
            Assert.Equal("", driver.Text("et_surname"));
            Assert.Equal("", driver.Text("et_mail"));
        }

        [Fact]
        public void ForgotPasswordSendsOnlyValidInputAndShowsEachStatus()
        {
            var driver = fixture.Launch();
            Do(driver, "tap bu_scroll_login", "tap buForgotPassword", "type enterAccount doctor", "type enterEmail doctor@practice");
            Assert.Equal("ResetPasswordActivity", Activity(driver));
            // With the account and email typed here, Send must still be disabled.
            Assert.False(driver.Find("Send").Enabled);
            // Account, email and the message expected in the dialog. Only the last case succeeds,
            // which leaves the reset screen for MainActivity.
            var cases = new[]
            {
                ("ghost", "a@b.example", "The account is not valid."), ("unregistered", "a@b.example", "No email address is set for this account."),
                ("doctor", "other@practice.example", "The email address is not valid."), ("nomail", "nomail@practice.invalid", "The email could not be sent."),
                ("doctor", "doctor@practice.example", "An email to reset the password has been sent."),
            };
            foreach (var (account, mail, message) in cases)
            {
                Assert.Contains(message, Do(driver, "type enterAccount " + account, "type enterEmail " + mail, "tap Send"));
                Do(driver, "dialog OK");
            }
            Assert.Equal("MainActivity", Activity(driver));
            // The successful reset is stored under the account name.
            Assert.Equal("doctor", (string)fixture.Server.Data["PasswordResets"].Last()["Username"]);
        }

        [Fact]
        public void FingerprintLoginUsesTheCredentialsStoredInSettings()
        {
            var driver = fixture.LogIn();
            Do(driver, "menu menu_settings");
            Assert.Equal("Fingerprint", driver.Text("textRow:1"));
            Do(driver, "tap textRow:1", "check tb_touch_id on", "type Account doctor", "type Password wrong");
            // The credentials are checked before being saved, so a wrong password is refused.
            Assert.Contains("toast: Login failed.", Do(driver, "tap Save"));
            Assert.Contains("toast: The login has been saved for fingerprint use.", Do(driver, "type Password Sample#2024", "tap Save"));

            Do(driver, "menu menu_logout", "tap touchIdButton");
            Assert.Contains("dialog FingerprintManagerApiDialogFragment", driver.Screen);
            // Simulates an unrecognised finger outside the driver, then gives the app 300 ms to
            // show the status before it is read.
            Phone.Finger(false);
            Thread.Sleep(300);
            Assert.Equal("Fingerprint not recognised.", driver.Text("fingerprint_status"));
            // After one unit of waiting, the failure message gives way to the prompt again.
            Do(driver, "wait 1");
            Assert.Equal("Touch the sensor", driver.Text("fingerprint_status"));
            Do(driver, "finger ok");
            Assert.Equal("NewDashboardActivity", Activity(driver));

            // Switching the toggle off removes the saved credentials.
            Assert.Contains("toast: The saved login has been deleted.", Do(driver, "menu menu_settings", "tap textRow:1", "check tb_touch_id off"));
        }

        [Fact]
        public void EveryDrawerEntryOpensItsScreenAndAnEndedTokenBringsTheLoginScreen()
        {
            var driver = fixture.LogIn();
            // Each drawer item and the activity it must open; both order entries lead to the
            // dashboard.
            var entries = new[]
            {
                ("menu_orders_today", "NewDashboardActivity"), ("menu_orders_archive", "NewDashboardActivity"), ("menu_patients_all", "PatientsActivity"),
                ("menu_laboratory", "LabContactActivity"), ("menu_elv", "BidDocumentLabsActivity"), ("menu_news", "NewsActivity"),
                ("menu_about", "AboutActivity"), ("menu_settings", "SettingsActivity"),
            };
            foreach (var (item, screen) in entries)
            {
                // Every navigation must raise the session's ping count, so each screen keeps the
                // session alive on the server.
                int pings = Session.Pings;
                Do(driver, "menu " + item);
                Assert.Equal(screen, Activity(driver));
                Assert.True(Session.Pings > pings, item);
            }
            // Removing all server sessions ends the token, so the next drawer action must report
            // expiry and return to the start screen.
            fixture.Server.Data.Sessions.Clear();
            Assert.Contains("toast: Your session has expired. Please log in again.", Do(driver, "menu menu_faq"));
            Assert.Equal("MainActivity", Activity(driver));
        }

        [Fact]
        public void LogoutByDrawerBackgroundAndScreenTimerEndsTheSession()
        {
            // Three paths: drawer logout; going home, waiting 31 and resuming; and turning the
            // screen off for 3, then for 12. Each path must return to MainActivity and leave no
            // session on the server.
            foreach (var steps in new[] { new[] { "menu menu_logout" }, new[] { "home", "wait 31", "resume" }, new[] { "screen off", "wait 3", "screen on", "screen off", "wait 12", "screen on" } })
            {
                // Each path gets a fresh login, and exactly one session must exist before it runs.
                var driver = fixture.LogIn();
                Assert.Single(fixture.Server.Data.Sessions);
                Do(driver, steps);
                Assert.Equal("MainActivity", Activity(driver));
                Assert.Empty(fixture.Server.Data.Sessions);
            }
        }
    }
}
