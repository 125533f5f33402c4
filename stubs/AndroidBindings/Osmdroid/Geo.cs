// Stand-in for osmdroid's geographic types and map controller interface (Osmdroid, Osmdroid.Api,
// Osmdroid.Util), as the app's map helpers call them.

namespace Osmdroid
{
    public sealed class ResourceProxyString : Java.Lang.Object
    {
        public static readonly ResourceProxyString OfflineMode = new ResourceProxyString();

        ResourceProxyString()
        {
        }
    }
}

namespace Osmdroid.Api
{
    public interface IGeoPoint
    {
        double Latitude { get; }
        double Longitude { get; }
    }

    public interface IMapController
    {
        void AnimateTo(IGeoPoint geoPoint);
        void SetCenter(IGeoPoint point);
        int SetZoom(int zoomLevel);
    }
}

namespace Osmdroid.Util
{
    public class GeoPoint : Java.Lang.Object, Osmdroid.Api.IGeoPoint
    {
        public GeoPoint(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; private set; }
        public double Longitude { get; private set; }
    }
}

namespace Osmdroid.Util.Constants
{
    // The app imports this namespace and uses nothing from it; a type makes it exist.
    internal static class NamespaceMarker { }
}
