using System;
using System.IO;
using SQLite.Net.Platform.XamarinAndroid;
using StandIn.Servers;
using UltimateIstanbul.Core.BL.Managers;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Libraries.Tests
{
    /// <summary>
    /// Both stand-in servers on loopback for the whole run; the clients read their addresses once,
    /// so the settings are made before any client is used.
    /// </summary>
    public class Servers : IDisposable
    {
        public static readonly StandInServers.Running Running;

        static Servers()
        {
            Running = StandInServers.Start("http://127.0.0.1:0", "http://127.0.0.1:0");
            Environment.SetEnvironmentVariable("ULTIST_API_URL", Running.ApiUrl);
            Environment.SetEnvironmentVariable("HOLOGRAM_PUSH_URL", Running.PushUrl);
        }

        public StandInStore Store => Running.Store;

        /// <summary>A new, empty local database with its tables.</summary>
        public static void NewDatabase()
        {
            var path = Path.Combine(Path.GetTempPath(), "ultist-test-" + Guid.NewGuid().ToString("N") + ".db3");
            UltIstManager.SetDatabaseParameters(new SQLitePlatformAndroid(), path);
            UltIstManager.CreateTables().Wait();
            UltIstManager.CheckUser().Wait();
        }

        public void Dispose()
        {
        }
    }

    [CollectionDefinition("servers")]
    public class ServersCollection : ICollectionFixture<Servers>
    {
    }
}
