using System;
using System.Collections.Generic;
using Device;
using Xunit;

namespace labGate.Tests
{
    /// <summary>The tests that drive the app share the phone and the app's static state: they run one after another.</summary>
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<DeviceFixture> { }

    /// <summary>The LabServer in-process on a free loopback port and the Device's driver on a fresh phone mapped to it.</summary>
    public sealed class DeviceFixture : IDisposable
    {
        public LabServer.Server Server { get; private set; }

        /// <summary>Starts the app on a fresh phone (new data folder) with the web-service host mapped to a fresh server.</summary>
        public Driver Launch()
        {
            Server?.Dispose();
            Server = LabServer.Server.Start("http://127.0.0.1:0/");
            return Driver.Launch(null, new Dictionary<string, string> { [Driver.WebHost] = Server.BaseUrl });
        }

        /// <summary>Launches the app and logs in on the login page; returns the driver on the screen after login.</summary>
        public Driver LogIn(string user = "doctor", string password = "Sample#2024")
        {
            var driver = Launch();
            driver.Do("tap bu_scroll_login");
            driver.Do("type et_user " + user);
            driver.Do("type et_password " + password);
            driver.Do("tap bu_login");
            return driver;
        }

        public void Dispose() => Server?.Dispose();
    }
}
