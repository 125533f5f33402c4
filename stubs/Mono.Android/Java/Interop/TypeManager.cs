// Stand-in for Mono.Android's Java.Interop.TypeManager and JavaTypeParametersAttribute: the
// Java-name to .NET-type table that bindings fill through their __TypeRegistrations, read when a
// Java object needs a managed peer.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute(string[] typeParameters)
        {
            TypeParameters = typeParameters;
        }

        public string[] TypeParameters { get; }
    }

    public static class TypeManager
    {
        static readonly Dictionary<string, Converter<string, Type>> lookups = new Dictionary<string, Converter<string, Type>>();
        static readonly HashSet<Assembly> registered = new HashSet<Assembly>();

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            lock (TypeManager.lookups)
                for (int i = 0; i < packages.Length; i++)
                    TypeManager.lookups[packages[i]] = lookups[i];
        }

        /// <summary>
        /// Mappings read "java/Name:.NET.Name", nested .NET types written Outer/Inner; gives the .NET
        /// name as Type.GetType reads it (Outer+Inner), or null when the Java name is not there.
        /// </summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            foreach (var m in mappings)
                if (m.Length > javaType.Length && m[javaType.Length] == ':' && m.StartsWith(javaType, StringComparison.Ordinal))
                    return m.Substring(javaType.Length + 1).Replace('/', '+');
            return null;
        }

        /// <summary>
        /// The .NET type registered for a Java class name, or null. As the runtime does at start,
        /// each loaded assembly's Java.Interop.__TypeRegistrations is run once, when a package is
        /// not known yet.
        /// </summary>
        public static Type GetJavaToManagedType(string className)
        {
            string package = className.Substring(0, Math.Max(0, className.LastIndexOf('/')));
            Converter<string, Type> lookup;
            lock (lookups) {
                if (!lookups.ContainsKey(package))
                    foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
                        if (registered.Add(a))
                            a.GetType("Java.Interop.__TypeRegistrations")?.GetMethod("RegisterPackages", BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null)?.Invoke(null, null);
                lookups.TryGetValue(package, out lookup);
            }
            return lookup?.Invoke(className);
        }
    }
}
