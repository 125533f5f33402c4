// Stand-in for Mono.Android's Android.Content.Intent: an action or a target class, a data address
// and extras. The device resolves it to one of the app's activities, services or receivers.
using System;
using Android.OS;

namespace Android.Content
{
    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";

        Bundle extras;

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public string Action { get; set; }
        internal Android.Net.Uri Data;
        internal string Package;

        // The class set by the constructor or SetClass.
        internal Type Component;

        public Bundle Extras
        {
            get { return extras != null ? new Bundle(extras) : null; }
        }

        public Intent SetClass(Context packageContext, Type type)
        {
            Component = type;
            return this;
        }

        public Intent SetPackage(string packageName)
        {
            Package = packageName;
            return this;
        }

        public Intent PutExtra(string name, string value) { return Put(name, value); }
        public Intent PutExtra(string name, bool value) { return Put(name, value); }
        public Intent PutExtra(string name, int value) { return Put(name, value); }
        public Intent PutExtra(string name, IParcelable value) { return Put(name, value); }

        Intent Put(string name, object value)
        {
            if (extras == null)
                extras = new Bundle();
            extras.Values[name] = value;
            return this;
        }

        object Get(string name)
        {
            object value = null;
            if (extras != null)
                extras.Values.TryGetValue(name, out value);
            return value;
        }

        public string GetStringExtra(string name)
        {
            return Get(name) as string;
        }

        public bool GetBooleanExtra(string name, bool defaultValue)
        {
            return Get(name) is bool b ? b : defaultValue;
        }

        public int GetIntExtra(string name, int defaultValue)
        {
            return Get(name) is int i ? i : defaultValue;
        }

        public override string ToString()
        {
            var parts = new System.Collections.Generic.List<string>();
            if (Action != null) parts.Add("act=" + Action);
            if (Data != null) parts.Add("dat=" + Data);
            if (Package != null) parts.Add("pkg=" + Package);
            // Only the class's short name is written; on Android cmp is shown as package/class.
            if (Component != null) parts.Add("cmp=" + Component.Name);
            if (extras != null) parts.Add("(has extras)");
            return "Intent { " + string.Join(" ", parts) + " }";
        }
    }
}
