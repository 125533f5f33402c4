// The device console: starts the app at its MainLauncher activity on the stand-in phone, prints
// the screen, then runs the commands read from standard input, one a line (see the README).
// Settings: DEVICE_DATA_DIR / --data DIR, DEVICE_NET / --net on|off,
// DEVICE_LOCATION / --location LAT,LON, DEVICE_SETTLE_MS / --settle MS.
namespace DeviceConsole
{
    static class Program
    {
        static void Main(string[] args)
        {
            var settings = Device.PhoneSettings.FromEnvironment(args);
            var phone = Device.Phone.Start(typeof(UltimateIstanbul.AndroidApp.MainActivity).Assembly, settings);
            phone.RunConsole(System.Console.In);
        }
    }
}
