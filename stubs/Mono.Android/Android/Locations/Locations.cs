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

        // Metres along the earth taken as a sphere of its mean radius (Android measures on the
        // WGS84 ellipsoid; the two differ by less than 0.5%).
        public float DistanceTo(Location dest)
        {
            double lat1 = Latitude * System.Math.PI / 180, lat2 = dest.Latitude * System.Math.PI / 180;
            double dLat = lat2 - lat1, dLon = (dest.Longitude - Longitude) * System.Math.PI / 180;
            double a = System.Math.Pow(System.Math.Sin(dLat / 2), 2) + System.Math.Cos(lat1) * System.Math.Cos(lat2) * System.Math.Pow(System.Math.Sin(dLon / 2), 2);
            return (float)(2 * 6371008.8 * System.Math.Asin(System.Math.Sqrt(a)));
        }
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
