// Stand-in for the Facebook SDK's app-event logger (Xamarin.Facebook.AppEvents): it only writes a
// line to the device log.
using Android.Content;
using Android.Util;

namespace Xamarin.Facebook.AppEvents
{
    public class AppEventsLogger : Java.Lang.Object
    {
        public static void ActivateApp(Context context)
        {
            Log.Info("AppEventsLogger", "activate app: " + context.GetType().Name);
        }

        public static void DeactivateApp(Context context)
        {
            Log.Info("AppEventsLogger", "deactivate app: " + context.GetType().Name);
        }
    }
}
