// The device that stands in for the phone the app runs on. It starts the app at its MainLauncher
// activity and plays Android around it: one UI thread, the activity back stack and lifecycle,
// fragments, dialogs, options menus, services and broadcast receivers found by their attributes,
// shared preferences and the app's files in the device's data folder, connectivity and location
// as settings. Toasts, notifications, web addresses and log lines are printed as they happen.
// A console (or a test) drives it with the commands of Run, one at a time.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Views;

namespace Device
{
    // The device's settings. Each can be given as an environment variable or a command-line flag.
    public sealed class PhoneSettings
    {
        // DEVICE_DATA_DIR / --data: the app's data folder (files, shared preferences). The app's
        // Personal / MyDocuments folder is its Documents/ subfolder. Default: device-data beside
        // the app's assembly.
        public string DataDir { get; set; }

        // DEVICE_NET / --net on|off: connectivity at start. Default: on.
        public bool Online { get; set; } = true;

        // DEVICE_LOCATION / --location LAT,LON: the device's location. Default: none.
        public string Location { get; set; }

        // DEVICE_SETTLE_MS / --settle MS: how long to wait for the UI to settle after a command.
        public int SettleMillis { get; set; } = 10000;

        public TextWriter Output { get; set; } = Console.Out;

        public static PhoneSettings FromEnvironment(string[] args = null)
        {
            var settings = new PhoneSettings();
            settings.Apply("data", Environment.GetEnvironmentVariable("DEVICE_DATA_DIR"));
            settings.Apply("net", Environment.GetEnvironmentVariable("DEVICE_NET"));
            settings.Apply("location", Environment.GetEnvironmentVariable("DEVICE_LOCATION"));
            settings.Apply("settle", Environment.GetEnvironmentVariable("DEVICE_SETTLE_MS"));
            for (int i = 0; args != null && i + 1 < args.Length; i += 2)
                if (args[i].StartsWith("--"))
                    settings.Apply(args[i].Substring(2), args[i + 1]);
            return settings;
        }

        void Apply(string name, string value)
        {
            if (string.IsNullOrEmpty(value))
                return;
            switch (name)
            {
                case "data": DataDir = value; break;
                case "net": Online = value != "off"; break;
                case "location": Location = value; break;
                case "settle": SettleMillis = int.Parse(value, CultureInfo.InvariantCulture); break;
                default: throw new ArgumentException("unknown setting --" + name);
            }
        }
    }

    internal sealed class ActivityRecord
    {
        internal const int New = 0, Created = 1, Started = 2, Resumed = 3, Destroyed = 4;
        internal Activity Activity;
        internal int State;
        internal bool Finishing;
        internal bool NoHistory;
        internal bool Stopped;
        internal Menu Menu;
        internal bool MenuPending;
    }

    public sealed class Phone
    {
        public static Phone Current { get; private set; }

        internal readonly Looper Ui;
        internal readonly Package Package;
        internal readonly Application App;
        internal readonly AssetManager Assets;
        internal readonly Resources Resources = new Resources();
        internal readonly List<ActivityRecord> Stack = new List<ActivityRecord>();
        internal readonly List<Dialog> Dialogs = new List<Dialog>();
        internal Android.Locations.Location Location;
        readonly PhoneSettings settings;
        readonly object output = new object();
        readonly Dictionary<Type, Service> services = new Dictionary<Type, Service>();
        readonly List<KeyValuePair<BroadcastReceiver, IntentFilter>> registered = new List<KeyValuePair<BroadcastReceiver, IntentFilter>>();
        readonly Dictionary<string, Preferences> preferences = new Dictionary<string, Preferences>();
        readonly Android.OS.PowerManager power = new Android.OS.PowerManager();
        bool reconcilePending;
        int pendingLaunches; // started activities not yet on the stack; they cover what is under them
        volatile bool online;
        Exception crash;
        bool stopped;

        Phone(Assembly app, PhoneSettings settings)
        {
            this.settings = settings;
            online = settings.Online;
            if (settings.Location != null)
            {
                var parts = settings.Location.Split(',');
                Location = new Android.Locations.Location("gps")
                {
                    Latitude = double.Parse(parts[0], CultureInfo.InvariantCulture),
                    Longitude = double.Parse(parts[1], CultureInfo.InvariantCulture),
                };
            }
            Package = new Package(app);
            Assets = new AssetManager(Package.AssetsDir);
            App = new Application();
            Ui = new Looper(Crash);
        }

        // Starts the app of this assembly at its MainLauncher activity and lets the UI settle.
        public static Phone Start(Assembly app, PhoneSettings settings = null)
        {
            settings = settings ?? PhoneSettings.FromEnvironment();
            settings.DataDir = Path.GetFullPath(settings.DataDir ?? Path.Combine(Path.GetDirectoryName(app.Location), "device-data"));
            Directory.CreateDirectory(Path.Combine(settings.DataDir, "Documents"));
            // Environment.SpecialFolder.Personal and MyDocuments are $HOME/Documents.
            Environment.SetEnvironmentVariable("HOME", settings.DataDir);
            var phone = new Phone(app, settings);
            Current = phone;
            if (phone.Package.MainLauncher == null)
                throw new InvalidOperationException("the app has no [Activity(MainLauncher = true)]");
            var launch = new Intent(phone.App, phone.Package.MainLauncher) { Action = "android.intent.action.MAIN" };
            phone.Ui.Post(() => phone.Launch(launch));
            phone.Settle();
            return phone;
        }

        public bool Online
        {
            get { return online; }
        }

        public string DataDir
        {
            get { return settings.DataDir; }
        }

        // The exception that stopped the app, if one did.
        public Exception CrashException
        {
            get { return crash; }
        }

        internal ActivityRecord Top
        {
            get { return Stack.LastOrDefault(r => !r.Finishing); }
        }

        // Runs code on the UI thread and returns its result.
        public T OnUiThread<T>(Func<T> func)
        {
            return Ui.Invoke(func);
        }

        // Runs one console command, lets the UI settle and returns the screen.
        public string Run(string command)
        {
            var words = Commands.Split(command);
            if (words.Count == 0 || words[0] == "show")
                return Screen();
            if (words[0] == "quit" || stopped)
            {
                Stop();
                return "";
            }
            if (crash != null)
            {
                Print("[device] the app has stopped");
                return Screen();
            }
            try
            {
                string error = Ui.Invoke(() =>
                {
                    try
                    {
                        return Commands.Execute(this, words);
                    }
                    catch (Exception e)
                    {
                        Crash(e);
                        return null;
                    }
                }, settings.SettleMillis);
                if (error != null)
                    Print("[device] " + error);
            }
            catch (TimeoutException)
            {
            }
            Settle();
            return Screen();
        }

        // The screen as text: the top activity with its action bar, views and open dialog.
        public string Screen()
        {
            if (crash != null)
                return "== the app has stopped: " + crash.GetType().FullName + ": " + crash.Message + " ==\n";
            try
            {
                return Ui.Invoke(() => Device.Screen.Render(this), settings.SettleMillis);
            }
            catch (TimeoutException)
            {
                return "== the app is not responding (its UI thread is held) ==\n";
            }
        }

        // Reads commands one a line and prints the screen after each, until "quit" or the end.
        public void RunConsole(TextReader input)
        {
            Print(Screen());
            string line;
            while (!stopped && (line = input.ReadLine()) != null)
            {
                if (line.Trim().Length == 0)
                    continue;
                Print("> " + line);
                var screen = Run(line);
                if (!stopped)
                    Print(screen);
            }
            Stop();
        }

        public void Stop()
        {
            if (stopped)
                return;
            stopped = true;
            Ui.Quit();
        }

        internal void Settle()
        {
            if (!Ui.Settle(settings.SettleMillis))
                Print("[device] the app is still busy after " + settings.SettleMillis + " ms");
        }

        internal void Print(string text)
        {
            lock (output)
                settings.Output.WriteLine(text.TrimEnd('\n'));
        }

        // A line of the device's output: a toast, a notification, a web address...
        internal static void Event(string kind, string text)
        {
            Current?.Print("[" + kind + "] " + text);
        }

        internal static void Log(string line)
        {
            Current?.Print("[log] " + line);
        }

        // An exception the app did not catch stops it, as on the phone.
        internal void Crash(Exception e)
        {
            lock (output)
            {
                if (crash != null)
                    return;
                crash = e;
                settings.Output.WriteLine("[crash] FATAL EXCEPTION: " + e);
                foreach (var earlier in Ui.Clear())
                    settings.Output.WriteLine("[crash] thrown before it, in an async method: " + earlier);
            }
            Ui.Quit();
        }

        internal void SetOnline(bool value)
        {
            online = value;
            Broadcast(new Intent(Android.Net.ConnectivityManager.ConnectivityAction));
        }

        // ---- activities

        internal void StartActivity(Context from, Intent intent)
        {
            var type = intent.Component;
            // An ACTION_VIEW intent with data and no component is only printed as a view event
            // here; Android would hand it to another app that handles the address, such as a
            // browser.
            if (type == null && intent.Action == Intent.ActionView && intent.Data != null)
            {
                Event("view", intent.Data.ToString());
                return;
            }
            // An intent that names no activity of the package is only logged as a warning here,
            // where Android's startActivity throws ActivityNotFoundException.
            if (type == null || !Package.Activities.Contains(type))
            {
                Log("W/ActivityManager: no activity found to handle " + intent);
                return;
            }
            System.Threading.Interlocked.Increment(ref pendingLaunches);
            Ui.Post(() =>
            {
                System.Threading.Interlocked.Decrement(ref pendingLaunches);
                Launch(intent);
            });
        }

        void Launch(Intent intent)
        {
            var type = intent.Component;
            var attribute = type.GetCustomAttribute<ActivityAttribute>();
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            var theme = attribute.Theme ?? "";
            // Whether an activity gets an action bar depends only on whether its theme name
            // contains NoTitleBar or NoActionBar, not on the theme's attributes as Android
            // resolves them.
            if (!theme.Contains("NoTitleBar") && !theme.Contains("NoActionBar"))
                activity.Bar = new ActionBar(activity, attribute.Label ?? type.Name);
            var record = new ActivityRecord { Activity = activity, NoHistory = attribute.NoHistory };
            activity.Record = record;
            Stack.Add(record);
            Reconcile();
        }

        internal void Finish(Activity activity)
        {
            activity.Record.Finishing = true;
            if (reconcilePending)
                return;
            reconcilePending = true;
            Ui.Post(Reconcile);
        }

        // Brings every activity to the state it should have: the top one resumed, those under it
        // stopped, finishing ones destroyed (and an activity without history finished once it is
        // covered), calling the lifecycle methods in Android's order.
        void Reconcile()
        {
            reconcilePending = false;
            for (bool again = true; again && crash == null;)
            {
                again = false;
                var top = Top;
                bool covered = pendingLaunches > 0;
                foreach (var r in Stack.ToArray())
                    if (r != top && r.State == ActivityRecord.Resumed)
                        Pause(r);
                if (top != null && !covered)
                {
                    if (top.State == ActivityRecord.New)
                    {
                        top.State = ActivityRecord.Created;
                        top.Activity.PerformCreate();
                        top.Activity.Fragments.MoveAll(2);
                    }
                    if (!top.Finishing && top.State == ActivityRecord.Created)
                    {
                        if (top.Stopped)
                            top.Activity.PerformRestart();
                        top.State = ActivityRecord.Started;
                        top.Activity.PerformStart();
                        top.Activity.Fragments.MoveAll(3);
                    }
                    if (!top.Finishing && top.State == ActivityRecord.Started)
                    {
                        top.State = ActivityRecord.Resumed;
                        top.Activity.PerformResume();
                        top.Activity.Fragments.MoveAll(4);
                        InvalidateOptionsMenu(top.Activity);
                    }
                }
                foreach (var r in Stack.ToArray())
                    if (r != top && r.State == ActivityRecord.Started)
                    {
                        Stop(r);
                        if (r.NoHistory)
                            r.Finishing = true;
                    }
                foreach (var r in Stack.ToArray())
                    if (r.Finishing)
                    {
                        if (r.State == ActivityRecord.Resumed)
                            Pause(r);
                        if (r.State == ActivityRecord.Started)
                            Stop(r);
                        if (r.State == ActivityRecord.Created)
                        {
                            r.State = ActivityRecord.Destroyed;
                            r.Activity.Fragments.MoveAll(0);
                            r.Activity.PerformDestroy();
                        }
                        Stack.Remove(r);
                        foreach (var dialog in Dialogs.Where(d => d.Owner == r.Activity).ToArray())
                            dialog.Dismiss();
                    }
                var newTop = Top;
                again = !covered && newTop != null && newTop.State != ActivityRecord.Resumed;
            }
        }

        static void Pause(ActivityRecord r)
        {
            r.State = ActivityRecord.Started;
            r.Activity.Fragments.MoveAll(3);
            r.Activity.PerformPause();
        }

        static void Stop(ActivityRecord r)
        {
            r.State = ActivityRecord.Created;
            r.Stopped = true;
            r.Activity.Fragments.MoveAll(2);
            r.Activity.PerformStop();
        }

        internal void Back()
        {
            var top = Top;
            if (top == null)
                return;
            var dialog = Dialogs.LastOrDefault(d => d.Owner == top.Activity);
            if (dialog != null)
            {
                if (dialog.Cancelable)
                    dialog.Cancel();
                return;
            }
            top.Activity.OnBackPressed();
        }

        // ---- options menus

        // The menu is built again (activity, then its fragments with menus) after the current work.
        internal void InvalidateOptionsMenu(Activity activity)
        {
            var record = activity.Record;
            if (record == null || record.MenuPending)
                return;
            record.MenuPending = true;
            Ui.Post(() => BuildMenu(record));
        }

        void BuildMenu(ActivityRecord record)
        {
            record.MenuPending = false;
            if (record.State != ActivityRecord.Resumed)
                return;
            var menu = new Menu();
            var activity = record.Activity;
            bool show = activity.OnCreateOptionsMenu(menu);
            foreach (var fragment in MenuFragments(activity))
            {
                fragment.OnCreateOptionsMenu(menu, activity.MenuInflater);
                show = true;
            }
            record.Menu = show ? menu : null;
        }

        static IEnumerable<Fragment> MenuFragments(Activity activity)
        {
            return activity.Fragments.Added.Where(f => f.HasMenu && !f.Detached && f.State >= 2).ToArray();
        }

        internal void SelectMenuItem(Activity activity, MenuItem item)
        {
            if (activity.OnOptionsItemSelected(item))
                return;
            foreach (var fragment in MenuFragments(activity))
                if (fragment.OnOptionsItemSelected(item))
                    return;
        }

        // ---- dialogs

        internal void ShowDialog(Dialog dialog)
        {
            Dialogs.Add(dialog);
        }

        internal void DismissDialog(Dialog dialog)
        {
            Dialogs.Remove(dialog);
        }

        // ---- services, receivers, system services, preferences

        internal ComponentName StartService(Intent intent)
        {
            var type = intent.Component ?? Package.Services.FirstOrDefault(t => Handles(t, intent.Action));
            if (type == null || !Package.Services.Contains(type))
            {
                Log("W/ActivityManager: Unable to start service " + intent + ": not found");
                return null;
            }
            Ui.BeginWork();
            Ui.Post(() =>
            {
                try
                {
                    Service service;
                    if (!services.TryGetValue(type, out service))
                    {
                        service = (Service)Activator.CreateInstance(type);
                        services[type] = service;
                        service.OnCreate();
                    }
                    service.Start(intent);
                }
                finally
                {
                    Ui.EndWork();
                }
            });
            return new ComponentName(type);
        }

        internal void StopService(Service service)
        {
            if (services.Remove(service.GetType()))
                service.OnDestroy();
        }

        static bool Handles(Type type, string action)
        {
            return action != null && type.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(action));
        }

        // Delivers the intent to the receivers declared for its action and those registered for it.
        internal void Broadcast(Intent intent)
        {
            // Receivers run at once, on the calling thread, before this returns, where Android's
            // sendBroadcast returns first and delivers later on the main thread. When no receiver
            // matches, Android stays silent, but this prints a broadcast event.
            int delivered = 0;
            foreach (var type in Package.Receivers.Where(t => Handles(t, intent.Action)))
            {
                var receiver = (BroadcastReceiver)Activator.CreateInstance(type);
                receiver.OnReceive(App, intent);
                delivered++;
            }
            foreach (var entry in registered.ToArray())
                if (entry.Value.Actions.Contains(intent.Action))
                {
                    entry.Key.OnReceive(App, intent);
                    delivered++;
                }
            if (delivered == 0)
                Event("broadcast", "no receiver for " + intent.Action);
        }

        internal void RegisterReceiver(Context context, BroadcastReceiver receiver, IntentFilter filter)
        {
            Ui.RunOnUiThread(() => registered.Add(new KeyValuePair<BroadcastReceiver, IntentFilter>(receiver, filter)));
        }

        internal Java.Lang.Object GetSystemService(Context context, string name)
        {
            switch (name)
            {
                // Each call makes a new connectivity, notification, inflater or location manager,
                // where Android gives a context the same instance each time; here only the power
                // manager is shared.
                case Context.ConnectivityService: return new Android.Net.ConnectivityManager();
                case Context.NotificationService: return new NotificationManager();
                case Context.LayoutInflaterService: return new LayoutInflater(context);
                case Context.PowerService: return power;
                case Context.LocationService: return new Android.Locations.LocationManager();
            }
            return null;
        }

        internal ISharedPreferences GetSharedPreferences(string name)
        {
            lock (preferences)
            {
                Preferences found;
                if (!preferences.TryGetValue(name, out found))
                    preferences[name] = found = new Preferences(Path.Combine(settings.DataDir, "shared_prefs", name + ".xml"));
                return found;
            }
        }
    }
}
