// Part of the device that stands in for the phone: shared preferences, kept as Android keeps them
// (an XML map per name in the data folder's shared_prefs/).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Linq;
using Android.Content;

namespace Device
{
    internal sealed class Preferences : Java.Lang.Object, ISharedPreferences
    {
        readonly string file;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        internal Preferences(string file)
        {
            this.file = file;
            if (!File.Exists(file))
                return;
            foreach (var e in XDocument.Load(file).Root.Elements())
            {
                var name = (string)e.Attribute("name");
                var value = (string)e.Attribute("value");
                // Only string, boolean, int, long and float entries are loaded; a string set,
                // which Android also keeps in this file, is skipped, so the next commit's rewrite
                // drops it.
                switch (e.Name.LocalName)
                {
                    case "string": values[name] = e.Value; break;
                    case "boolean": values[name] = value == "true"; break;
                    case "int": values[name] = int.Parse(value, CultureInfo.InvariantCulture); break;
                    case "long": values[name] = long.Parse(value, CultureInfo.InvariantCulture); break;
                    case "float": values[name] = float.Parse(value, CultureInfo.InvariantCulture); break;
                }
            }
        }

        public bool Contains(string key)
        {
            lock (values)
                return values.ContainsKey(key);
        }

        public bool GetBoolean(string key, bool defValue)
        {
            lock (values)
                return values.TryGetValue(key, out var v) ? (bool)v : defValue;
        }

        public string GetString(string key, string defValue)
        {
            lock (values)
                return values.TryGetValue(key, out var v) ? (string)v : defValue;
        }

        public ISharedPreferencesEditor Edit()
        {
            return new Editor(this);
        }

        bool Write(Dictionary<string, object> changes)
        {
            lock (values)
            {
                foreach (var change in changes)
                    if (change.Value == null)
                        values.Remove(change.Key);
                    else
                        values[change.Key] = change.Value;
                var map = new XElement("map");
                foreach (var entry in values)
                {
                    if (entry.Value is string s)
                        map.Add(new XElement("string", new XAttribute("name", entry.Key), s));
                    else
                        map.Add(new XElement(entry.Value is bool ? "boolean" : entry.Value is int ? "int" : entry.Value is long ? "long" : "float",
                            new XAttribute("name", entry.Key), new XAttribute("value", Convert.ToString(entry.Value, CultureInfo.InvariantCulture).ToLowerInvariant())));
                }
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, "<?xml version='1.0' encoding='utf-8' standalone='yes' ?>\n" + map + "\n");
                // A failed write throws here, where Android's commit returns false.
                return true;
            }
        }

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly Preferences preferences;
            readonly Dictionary<string, object> changes = new Dictionary<string, object>();

            internal Editor(Preferences preferences)
            {
                this.preferences = preferences;
            }

            public ISharedPreferencesEditor PutBoolean(string key, bool value)
            {
                changes[key] = value;
                return this;
            }

            public ISharedPreferencesEditor PutString(string key, string value)
            {
                changes[key] = value;
                return this;
            }

            public bool Commit()
            {
                return preferences.Write(changes);
            }
        }
    }
}
