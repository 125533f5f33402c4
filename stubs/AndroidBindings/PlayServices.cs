// Stand-in for Google Play services' advertising id client (Android.Gms.Ads.Identifier). The
// device has no ad profile: it answers as Android does for a user who opted out of ads
// personalisation, an all-zero id with ad tracking limited.
using Android.Content;
using Android.Util;

namespace Android.Gms.Ads.Identifier
{
    public class AdvertisingIdClient : Java.Lang.Object
    {
        public static Info GetAdvertisingIdInfo(Context context)
        {
            Log.Info("AdvertisingIdClient", "advertising id asked: none, ad tracking limited");
            return new Info("00000000-0000-0000-0000-000000000000", true);
        }

        public class Info : Java.Lang.Object
        {
            public Info(string id, bool isLimitAdTrackingEnabled)
            {
                Id = id;
                IsLimitAdTrackingEnabled = isLimitAdTrackingEnabled;
            }

            public string Id { get; private set; }
            public bool IsLimitAdTrackingEnabled { get; private set; }
        }
    }
}
