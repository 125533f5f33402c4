// Stand-in for the MobileAppTracking SDK (install and session tracking): it only writes lines to
// the device log.
using Android.Content;
using Android.Util;

namespace MobileAppTracking
{
    public class MobileAppTracker : Java.Lang.Object
    {
        public static MobileAppTracker Instance { get; private set; }

        public static MobileAppTracker Init(Context context, string advertiserId, string conversionKey)
        {
            Log.Info("MobileAppTracker", "init advertiser " + advertiserId);
            Instance = new MobileAppTracker();
            return Instance;
        }

        public bool ExistingUser
        {
            set { Log.Info("MobileAppTracker", "existing user: " + value); }
        }

        public void MeasureSession()
        {
            Log.Info("MobileAppTracker", "measure session");
        }

        public void SetGoogleAdvertisingId(string adId, bool isLimitAdTrackingEnabled)
        {
            Log.Info("MobileAppTracker", "advertising id " + adId + ", limit ad tracking: " + isLimitAdTrackingEnabled);
        }
    }
}
