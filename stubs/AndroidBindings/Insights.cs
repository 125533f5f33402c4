// Stand-in for Xamarin.Insights (analytics and crash reports): each call only writes a line to
// the device log.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Xamarin
{
    public static class Insights
    {
        /// <summary>
        /// Only Warning is declared in this stub; the Insights library's enum also has Error and
        /// Critical.
        /// </summary>
        public enum Severity
        {
            Warning,
        }

        public static void Initialize(string apiKey, Context context, bool blockOnStartup)
        {
            Log.Info("Insights", "initialize " + apiKey);
        }

        public static void Track(string trackIdentifier, IDictionary<string, string> table = null)
        {
            Log.Info("Insights", "track " + trackIdentifier + Format(table));
        }

        public static void Identify(string uid, IDictionary<string, string> table)
        {
            Log.Info("Insights", "identify " + uid + Format(table));
        }

        public static void Report(Exception exception, Severity warningLevel)
        {
            Log.Info("Insights", "report " + warningLevel + ": " + exception.Message);
        }

        static string Format(IDictionary<string, string> table)
        {
            if (table == null)
                return "";
            var pairs = new List<string>();
            foreach (var pair in table)
                pairs.Add(pair.Key + "=" + pair.Value);
            return " {" + string.Join(", ", pairs) + "}";
        }
    }
}
