// Stand-in for the two backend servers (see StandInServers.cs): runs them from the command line.
// Usage: Servers [apiUrl] [pushUrl] [seedFile]; the URLs may also come from STANDIN_API_LISTEN
// and STANDIN_PUSH_LISTEN. Stops on Ctrl+C.
using System;
using System.Threading.Tasks;

namespace StandIn.Servers
{
    static class Program
    {
        static async Task Main(string[] args)
        {
            string apiUrl = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("STANDIN_API_LISTEN") ?? "http://127.0.0.1:5666";
            string pushUrl = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("STANDIN_PUSH_LISTEN") ?? "http://127.0.0.1:5667";
            var running = StandInServers.Start(apiUrl, pushUrl, args.Length > 2 ? args[2] : null);
            Console.WriteLine("App API listens on " + running.ApiAddress);
            Console.WriteLine("Push API listens on " + running.PushAddress);
            Console.WriteLine("Client settings:");
            Console.WriteLine("ULTIST_API_URL=" + running.ApiUrl);
            Console.WriteLine("HOLOGRAM_PUSH_URL=" + running.PushUrl);
            await running.WaitForShutdownAsync();
            await running.DisposeAsync();
        }
    }
}
