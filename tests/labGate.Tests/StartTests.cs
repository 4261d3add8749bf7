/*
 * Launches the app and checks that it opens on MainActivity at intro page 1 of 5 with no login
 * header. Then bu_scroll_login and bu_scroll_request each show their own form and hide the other's
 * button, and a right swipe on the intro flipper brings the login button back.
 */
using Xunit;

namespace labGate.Tests
{
    [Collection("App")]
    public class StartTests
    {
        readonly DeviceFixture fixture;
        public StartTests(DeviceFixture fixture) { this.fixture = fixture; }

        [Fact]
        public void SplashPassesToTheLoginScreenWhoseIntroPagesFlip()
        {
            var driver = fixture.Launch();
            var screen = driver.Do("show");

            Assert.Equal("labGate_mobile.Android.MainActivity", driver.Activity.GetType().FullName);
            Assert.Contains("viewFlipperIntro ViewFlipper showing 1 of 5", screen);
            Assert.False(driver.Shows("tv_login_header"));

            driver.Do("tap bu_scroll_login");
            Assert.Equal("Login to Sample Lab", driver.Text("tv_login_header"));
            Assert.True(driver.Shows("et_user"));
            Assert.True(driver.Shows("bu_login"));
            Assert.False(driver.Shows("bu_accreq"));

            driver.Do("tap bu_scroll_request");
            Assert.True(driver.Shows("bu_accreq"));
            Assert.False(driver.Shows("bu_login"));

            // Swiping right from the request form must show the login form again.
            driver.Do("swipe viewFlipperIntro right");
            Assert.True(driver.Shows("bu_login"));
        }
    }
}
