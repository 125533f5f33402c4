using System;
using System.IO;
using System.Linq;
using Device;
using StandIn.Servers;
using UltimateIstanbul.AndroidApp;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace App.Tests
{
    /// <summary>
    /// The app on the device, against both stand-in servers on loopback. The app keeps its
    /// folders in statics, so every phone of the run uses the same data folder, emptied for each
    /// new installation.
    /// </summary>
    public sealed class AppRun : IDisposable
    {
        public static readonly StandInServers.Running Servers;
        static readonly string dataDir = Path.Combine(Path.GetTempPath(), "ultist-app-tests-" + Guid.NewGuid().ToString("N"));

        static AppRun()
        {
            Servers = StandInServers.Start("http://127.0.0.1:0", "http://127.0.0.1:0");
            Environment.SetEnvironmentVariable("ULTIST_API_URL", Servers.ApiUrl);
            Environment.SetEnvironmentVariable("HOLOGRAM_PUSH_URL", Servers.PushUrl);
        }

        public readonly StringWriter Output = new StringWriter();
        public Phone Phone { get; private set; }

        /// <summary>Starts the app on a phone with nothing installed yet.</summary>
        public static AppRun Install(bool online = true, string location = null)
        {
            if (Directory.Exists(dataDir))
                Directory.Delete(dataDir, true);
            var run = new AppRun();
            run.Start(online, location);
            return run;
        }

        /// <summary>Installs the app and signs up a user from the United Kingdom, in English.</summary>
        public static AppRun SignedUp(string location = null)
        {
            var run = Install(location: location);
            run.Do("pick LanguageSpinner 0"); // the app's statics keep the last run's language
            run.Do("tap btnNext");
            run.Do("type loginPageEmailText user@example.org");
            run.Do("pick loginPageCountrySpinner 1");
            Assert.Contains("== HomeScreenActivity ==", run.Do("tap btnSave"));
            return run;
        }

        /// <summary>Starts the app again on the same phone, as after it was closed.</summary>
        public void Start(bool online = true, string location = null)
        {
            Phone?.Stop();
            Phone = Phone.Start(typeof(MainActivity).Assembly, new PhoneSettings { DataDir = dataDir, Online = online, Location = location, Output = Output });
        }

        /// <summary>Runs one console command and returns the screen; the app must not crash.</summary>
        public string Do(string command)
        {
            var screen = Phone.Run(command);
            Assert.True(Phone.CrashException == null, Output.ToString());
            return screen;
        }

        public void Dispose()
        {
            Phone?.Stop();
        }
    }
}
