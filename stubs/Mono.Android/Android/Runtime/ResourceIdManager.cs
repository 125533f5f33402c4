// Stand-in for Mono.Android's Android.Runtime.ResourceIdManager: when an assembly's Resource class
// is first used it runs that class's UpdateIdValues, which hands the app's ids to the libraries.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        static readonly HashSet<Assembly> done = new HashSet<Assembly>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateIdValues()
        {
            var caller = Assembly.GetCallingAssembly();
            lock (done)
                if (!done.Add(caller))
                    return;
            var resource = caller.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
            resource?.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.Static)?.Invoke(null, null);
        }
    }
}
