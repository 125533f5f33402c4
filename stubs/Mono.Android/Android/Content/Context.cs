// Stand-in for Mono.Android's Android.Content.Context and ContextWrapper. Every context of the app
// reaches the same device: its assets and resources, shared preferences, services, receivers and
// system services.
using System;
using Android.Content.Res;

namespace Android.Content
{
    public enum FileCreationMode
    {
        Private = 0,
    }

    public abstract class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public const string NotificationService = "notification";
        public const string LayoutInflaterService = "layout_inflater";
        public const string PowerService = "power";
        public const string LocationService = "location";

        protected Context()
        {
        }

        internal static Device.Phone Phone
        {
            get { return Device.Phone.Current; }
        }

        public virtual Context ApplicationContext
        {
            get { return Android.App.Application.Context; }
        }

        public virtual string PackageName
        {
            get { return Phone.Package.PackageName; }
        }

        // The folder of the app's expansion files.
        public virtual Java.IO.File ObbDir
        {
            get
            {
                var dir = System.IO.Path.Combine(Phone.DataDir, "obb");
                System.IO.Directory.CreateDirectory(dir);
                return new Java.IO.File(dir);
            }
        }

        public virtual AssetManager Assets
        {
            get { return Phone.Assets; }
        }

        public virtual Resources Resources
        {
            get { return Phone.Resources; }
        }

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            return Phone.GetSharedPreferences(name);
        }

        public virtual void StartActivity(Intent intent)
        {
            Phone.StartActivity(this, intent);
        }

        public virtual void StartActivity(Type type)
        {
            StartActivity(new Intent(this, type));
        }

        public virtual ComponentName StartService(Intent service)
        {
            return Phone.StartService(service);
        }

        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            Phone.RegisterReceiver(this, receiver, filter);
            // Always null; on Android this returns the last sticky broadcast that matches the
            // filter, or null if there is none.
            return null;
        }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            return Phone.GetSystemService(this, name);
        }
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper()
        {
        }
    }

    // The class an intent was resolved to.
    public class ComponentName : Java.Lang.Object
    {
        /// <summary>
        /// The type is dropped, so a ComponentName here carries no package or class name; on
        /// Android it holds both.
        /// </summary>
        internal ComponentName(Type type)
        {
        }
    }

    // A receiver registered at run time listens for these actions.
    public class IntentFilter : Java.Lang.Object
    {
        internal readonly System.Collections.Generic.List<string> Actions = new System.Collections.Generic.List<string>();

        public IntentFilter(string action)
        {
            Actions.Add(action);
        }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        internal Android.App.Result ResultCodeValue;
        internal string ResultDataValue;

        public abstract void OnReceive(Context context, Intent intent);

        public void SetResult(Android.App.Result code, string data, Android.OS.Bundle extras)
        {
            ResultCodeValue = code;
            ResultDataValue = data;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public string Permission { get; set; }
    }

    public class DialogClickEventArgs : EventArgs
    {
        internal DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }

    public interface ISharedPreferences : Android.Runtime.IJavaObject
    {
        bool Contains(string key);
        bool GetBoolean(string key, bool defValue);
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor : Android.Runtime.IJavaObject
    {
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutString(string key, string value);
        bool Commit();
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Portrait = 1,
    }
}
