// Stand-in for Mono.Android's Android.Locations: the device's location is a setting
// (DEVICE_LOCATION="lat,lon"); with none set no provider has a fix.
using Android.OS;

namespace Android.Locations
{
    public class Location : Java.Lang.Object
    {
        public Location(string provider)
        {
            Provider = provider;
        }

        public string Provider { get; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public interface ILocationListener : Android.Runtime.IJavaObject
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, Bundle extras);
    }

    public enum Availability
    {
        OutOfService = 0,
        TemporarilyUnavailable = 1,
        Available = 2,
    }

    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";

        internal LocationManager()
        {
        }

        public bool IsProviderEnabled(string provider)
        {
            return Device.Phone.Current.Location != null;
        }

        public Location GetLastKnownLocation(string provider)
        {
            var fix = Device.Phone.Current.Location;
            return fix == null ? null : new Location(provider) { Latitude = fix.Latitude, Longitude = fix.Longitude };
        }

        // The listener hears the device's location once, if it has one.
        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            var fix = GetLastKnownLocation(provider);
            if (fix != null)
                Device.Phone.Current.Ui.Post(() => listener.OnLocationChanged(fix));
        }

        public void RemoveUpdates(ILocationListener listener)
        {
        }
    }
}
