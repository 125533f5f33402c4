// Part of the device that stands in for the phone: the installed app. Its resource ids come from
// the app's Resource class (by reflection); its layouts, menus, drawables and strings from the
// Resources/ folder beside its assembly, its assets from Assets/; its activities, services and
// receivers from their attributes (the app's manifest).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;

namespace Device
{
    internal sealed class Package
    {
        internal readonly Assembly Assembly;
        internal readonly string Dir;
        internal readonly Type ResourceType;
        internal readonly string PackageName;
        readonly Dictionary<string, Dictionary<int, string>> names = new Dictionary<string, Dictionary<int, string>>();
        readonly Dictionary<string, Dictionary<string, int>> ids = new Dictionary<string, Dictionary<string, int>>();
        Dictionary<string, string> strings;

        internal readonly List<Type> Activities = new List<Type>();
        internal readonly List<Type> Services = new List<Type>();
        internal readonly List<Type> Receivers = new List<Type>();
        internal Type MainLauncher;

        internal Package(Assembly assembly)
        {
            Assembly = assembly;
            Dir = Path.GetDirectoryName(assembly.Location);
            // The package attribute of an AndroidManifest.xml beside the assembly, else the
            // assembly's name in lower case.
            var manifest = new[] { "AndroidManifest.xml", Path.Combine("Properties", "AndroidManifest.xml") }.Select(f => Path.Combine(Dir, f)).FirstOrDefault(File.Exists);
            PackageName = (manifest != null ? (string)XDocument.Load(manifest).Root.Attribute("package") : null) ?? assembly.GetName().Name.ToLowerInvariant();
            ResourceType = assembly.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
            if (ResourceType != null)
                foreach (var kind in ResourceType.GetNestedTypes())
                {
                    var byId = new Dictionary<int, string>();
                    var byName = new Dictionary<string, int>();
                    foreach (var field in kind.GetFields(BindingFlags.Public | BindingFlags.Static))
                        if (field.FieldType == typeof(int))
                        {
                            int value = (int)field.GetValue(null);
                            byId[value] = field.Name;
                            byName[field.Name] = value;
                        }
                    names[kind.Name] = byId;
                    ids[kind.Name] = byName;
                }
            foreach (var type in assembly.GetTypes())
            {
                if (type.IsAbstract)
                    continue;
                var activity = type.GetCustomAttribute<ActivityAttribute>();
                if (activity != null && typeof(Activity).IsAssignableFrom(type))
                {
                    Activities.Add(type);
                    if (activity.MainLauncher)
                        MainLauncher = type;
                }
                if (type.GetCustomAttribute<ServiceAttribute>() != null && typeof(Service).IsAssignableFrom(type))
                    Services.Add(type);
                if (type.GetCustomAttribute<BroadcastReceiverAttribute>() != null && typeof(BroadcastReceiver).IsAssignableFrom(type))
                    Receivers.Add(type);
            }
        }

        // The name of a resource id of a kind ("Layout", "Id", "String", ...), or null.
        internal string Name(string kind, int id)
        {
            Dictionary<int, string> byId;
            string name;
            if (kind == "Id" && AndroidIds.Names.TryGetValue(id, out name))
                return name;
            return names.TryGetValue(kind, out byId) && byId.TryGetValue(id, out name) ? name : null;
        }

        // The id of a named resource, or 0.
        internal int Id(string kind, string name)
        {
            Dictionary<string, int> byName;
            int id;
            return ids.TryGetValue(kind, out byName) && byName.TryGetValue(name, out id) ? id : 0;
        }

        internal string AssetsDir
        {
            get { return Path.Combine(Dir, "Assets"); }
        }

        // Resources/<folder>*/<name>.* (Android's file names are lower case; the app's names keep
        // their case, so the match ignores it).
        internal string ResourceFile(string folder, string name)
        {
            var root = Path.Combine(Dir, "Resources");
            if (name == null || !Directory.Exists(root))
                return null;
            // Android picks the folder whose qualifiers best fit the device's configuration; this
            // stub takes the first matching folder by shortest path, so "drawable" wins over
            // "drawable-hdpi", and folders of equal length come in directory order.
            foreach (var dir in Directory.GetDirectories(root).OrderBy(d => d.Length))
            {
                var dirName = Path.GetFileName(dir);
                if (!dirName.Equals(folder, StringComparison.OrdinalIgnoreCase) && !dirName.StartsWith(folder + "-", StringComparison.OrdinalIgnoreCase))
                    continue;
                foreach (var file in Directory.GetFiles(dir))
                {
                    var fileName = Path.GetFileName(file);
                    if (fileName.EndsWith(".9.png", StringComparison.OrdinalIgnoreCase))
                        fileName = fileName.Substring(0, fileName.Length - 6);
                    else
                        fileName = Path.GetFileNameWithoutExtension(fileName);
                    if (fileName.Equals(name, StringComparison.OrdinalIgnoreCase))
                        return file;
                }
            }
            return null;
        }

        internal string DrawableFile(int id)
        {
            return ResourceFile("drawable", Name("Drawable", id));
        }

        // A <string> of Resources/values*/ files, or null.
        internal string GetString(string name)
        {
            if (strings == null)
            {
                var found = new Dictionary<string, string>();
                // Only Resources/values is read: unlike Android, locale folders such as values-fr
                // are never used, and only <string> elements are loaded.
                var values = Path.Combine(Dir, "Resources", "values");
                if (Directory.Exists(values))
                    foreach (var file in Directory.GetFiles(values, "*.xml"))
                        foreach (var element in XDocument.Load(file).Root.Elements("string"))
                            found[(string)element.Attribute("name")] = Attrs.Unescape(element.Value);
                strings = found;
            }
            string value;
            return name != null && strings.TryGetValue(name, out value) ? value : null;
        }
    }

    // The framework's own ids the device uses (android:id/content, the dialog buttons).
    internal static class AndroidIds
    {
        internal const int Content = 16908290;
        internal const int Button1 = 16908313;

        internal static readonly Dictionary<int, string> Names = new Dictionary<int, string>
        {
            { Content, "content" },
            { Button1, "button1" },
            { Button1 + 1, "button2" },
            { Button1 + 2, "button3" },
        };
    }
}
