// Stand-in for Mono.Android's Android.Runtime.ResourceIdManager: on first use of the app's
// Resource class it runs the class's UpdateIdValues, which hands the app's ids to the libraries.
using System.Reflection;

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        static bool done;

        public static void UpdateIdValues()
        {
            if (done || Device.Phone.Current == null)
                return;
            done = true;
            var update = Device.Phone.Current.Package.ResourceType.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.Static);
            if (update != null)
                update.Invoke(null, null);
        }
    }
}
