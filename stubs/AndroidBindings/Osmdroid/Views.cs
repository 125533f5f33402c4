// Stand-in for osmdroid's map view and overlays (Osmdroid.Views, .Overlay, .Overlay.MyLocation),
// as the app's map helpers call them. The map is a view group: its children (the app's popups),
// its overlays, and the centre and zoom its controller moves to are kept; the map itself is not
// drawn. The device's console shows the map as rows (centre, the tile under it, the location, the
// markers of the enabled overlays) and taps a marker with `pick mapview N`.
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Locations;
using Android.Util;
using Android.OS;
using Android.Views;
using Osmdroid.Api;
using Osmdroid.TileProvider;
using Osmdroid.Util;

namespace Osmdroid.Views
{
    public class MapView : ViewGroup
    {
        public MapView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Controller = new MapController(this);
        }

        public IMapController Controller { get; private set; }

        public IGeoPoint MapCenter { get; internal set; }

        public int ZoomLevel { get; internal set; }

        public IList<Overlay.Overlay> Overlays { get; } = new List<Overlay.Overlay>();

        // The device's screen: the map's rows.
        public IList<string> Rows()
        {
            var rows = new List<string>();
            var centre = MapCenter;
            rows.Add("zoom " + ZoomLevel + (centre == null ? "" : ", centre " + Format(centre.Latitude) + "," + Format(centre.Longitude)));
            int n = 0;
            foreach (var overlay in Overlays)
            {
                if (!overlay.Enabled)
                    continue;
                if (overlay is Overlay.TilesOverlay tiles && centre != null)
                    rows.Add(tiles.Describe(centre, ZoomLevel));
                if (overlay is Overlay.MyLocation.MyLocationNewOverlay location && location.MyLocation != null)
                    rows.Add("my location " + Format(location.MyLocation.Latitude) + "," + Format(location.MyLocation.Longitude) + (location.IsFollowLocationEnabled ? " (followed)" : ""));
                if (overlay is Overlay.ItemizedIconOverlay markers)
                    foreach (var item in markers.Items)
                        rows.Add("[" + n++ + "] " + item.Title);
            }
            return rows;
        }

        // The device's `pick mapview N`: a tap on the N-th marker of the enabled overlays; false
        // when there is none.
        public bool PickRow(int n)
        {
            foreach (var overlay in Overlays)
                if (n >= 0 && overlay.Enabled && overlay is Overlay.ItemizedIconOverlay markers)
                {
                    if (n < markers.Items.Count)
                    {
                        markers.TapItem(n);
                        return true;
                    }
                    n -= markers.Items.Count;
                }
            return false;
        }

        static string Format(double degrees)
        {
            return degrees.ToString("0.00000", CultureInfo.InvariantCulture);
        }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public const int TopCenter = 2;

            public LayoutParams(int width, int height, IGeoPoint geoPoint, int alignment, int offsetX, int offsetY)
                : base(width, height)
            {
            }
        }
    }

    public class MapController : Java.Lang.Object, IMapController
    {
        MapView mapView;

        public MapController(MapView mapView)
        {
            this.mapView = mapView;
        }

        // The map moves to the point at once; the animation is not drawn.
        public void AnimateTo(IGeoPoint geoPoint)
        {
            mapView.MapCenter = geoPoint;
        }

        public void SetCenter(IGeoPoint point)
        {
            mapView.MapCenter = point;
        }

        public int SetZoom(int zoomLevel)
        {
            mapView.ZoomLevel = zoomLevel;
            return zoomLevel;
        }
    }
}

namespace Osmdroid.Views.Overlay
{
    public class OverlayItem : Java.Lang.Object
    {
        public OverlayItem(string title, string snippet, GeoPoint geoPoint)
        {
            MTitle = title;
            MSnippet = snippet;
            Point = geoPoint;
        }

        protected string MTitle { get; set; }
        protected string MSnippet { get; set; }
        protected Drawable MMarker { get; set; }

        public string Title
        {
            get { return MTitle; }
        }

        public GeoPoint Point { get; private set; }

        public void SetMarker(Drawable marker)
        {
            MMarker = marker;
        }

        // The place of a marker's hotspot; the dotless ı is the bound name.
        public sealed class HotspotPlace : Java.Lang.Object
        {
            public static readonly HotspotPlace None = new HotspotPlace();
            public static readonly HotspotPlace Center = new HotspotPlace();
            public static readonly HotspotPlace BottomCenter = new HotspotPlace();
            public static readonly HotspotPlace TopCenter = new HotspotPlace();
            public static readonly HotspotPlace RıghtCenter = new HotspotPlace();
            public static readonly HotspotPlace LeftCenter = new HotspotPlace();
            public static readonly HotspotPlace LowerRıghtCorner = new HotspotPlace();
            public static readonly HotspotPlace UpperLeftCorner = new HotspotPlace();
            public static readonly HotspotPlace LowerLeftCorner = new HotspotPlace();

            HotspotPlace()
            {
            }
        }
    }

    // A layer of the map. A disabled overlay is not drawn and takes no taps.
    public abstract class Overlay : Java.Lang.Object
    {
        public bool Enabled { get; set; } = true;
    }

    // Markers; a tap on one goes to the gesture listener with the marker's index.
    public class ItemizedIconOverlay : Overlay
    {
        internal readonly List<OverlayItem> Items;
        readonly IOnItemGestureListener listener;

        public ItemizedIconOverlay(Context context, IList<OverlayItem> items, IOnItemGestureListener onItemGestureListener)
        {
            Items = new List<OverlayItem>(items);
            listener = onItemGestureListener;
        }

        public bool AddItem(OverlayItem item)
        {
            Items.Add(item);
            return true;
        }

        internal bool TapItem(int index)
        {
            return listener.OnItemSingleTapUp(index, Items[index]);
        }

        public interface IOnItemGestureListener
        {
            bool OnItemSingleTapUp(int index, Java.Lang.Object item);
            bool OnItemLongPress(int index, Java.Lang.Object item);
        }
    }

    // The map's tiles, from a tile provider. The tile under the map's centre is asked for when the
    // screen is shown.
    public class TilesOverlay : Overlay
    {
        readonly MapTileProviderBase tileProvider;

        public TilesOverlay(MapTileProviderBase aTileProvider, Context aContext)
        {
            tileProvider = aTileProvider;
        }

        internal string Describe(IGeoPoint centre, int zoom)
        {
            int n = 1 << zoom;
            double lat = centre.Latitude * Math.PI / 180;
            int x = (int)Math.Floor((centre.Longitude + 180) / 360 * n);
            int y = (int)Math.Floor((1 - Math.Log(Math.Tan(lat) + 1 / Math.Cos(lat)) / Math.PI) / 2 * n);
            var tile = tileProvider.GetMapTile(new MapTile(zoom, x, y));
            var bitmap = (tile as BitmapDrawable)?.Bitmap;
            return "tile " + zoom + "/" + x + "/" + y + ": " + (bitmap != null ? "bitmap " + bitmap.Width + "x" + bitmap.Height : "none");
        }
    }
}

namespace Osmdroid.Views.Overlay.MyLocation
{
    public interface IMyLocationProvider
    {
        bool StartLocationProvider(IMyLocationConsumer myLocationConsumer);
        void StopLocationProvider();
    }

    public interface IMyLocationConsumer
    {
        void OnLocationChanged(Location location, IMyLocationProvider source);
    }

    // The device's fixes, from its location manager's GPS provider.
    public class GpsMyLocationProvider : Java.Lang.Object, IMyLocationProvider, ILocationListener
    {
        readonly LocationManager locationManager;
        IMyLocationConsumer consumer;

        public GpsMyLocationProvider(Context context)
        {
            locationManager = (LocationManager)context.GetSystemService(Context.LocationService);
        }

        public bool StartLocationProvider(IMyLocationConsumer myLocationConsumer)
        {
            consumer = myLocationConsumer;
            locationManager.RequestLocationUpdates(LocationManager.GpsProvider, 0, 0, this);
            return true;
        }

        public void StopLocationProvider()
        {
            consumer = null;
            locationManager.RemoveUpdates(this);
        }

        public void OnLocationChanged(Location location)
        {
            consumer?.OnLocationChanged(location, this);
        }

        public void OnProviderDisabled(string provider)
        {
        }

        public void OnProviderEnabled(string provider)
        {
        }

        public void OnStatusChanged(string provider, Availability status, Bundle extras)
        {
        }
    }

    // The device's location on the map; when followed, the map moves to each new fix.
    public class MyLocationNewOverlay : Overlay, IMyLocationConsumer
    {
        readonly IMyLocationProvider provider;
        readonly MapView mapView;

        public MyLocationNewOverlay(Context context, IMyLocationProvider provider, MapView mapView)
        {
            this.provider = provider;
            this.mapView = mapView;
        }

        public GeoPoint MyLocation { get; private set; }

        public bool IsFollowLocationEnabled { get; private set; }

        public bool EnableMyLocation()
        {
            return provider.StartLocationProvider(this);
        }

        public void DisableMyLocation()
        {
            provider.StopLocationProvider();
        }

        public void EnableFollowLocation()
        {
            IsFollowLocationEnabled = true;
            if (MyLocation != null)
                mapView.Controller.AnimateTo(MyLocation);
        }

        // osmdroid also draws the new fix on the map here; rendering is not rebuilt.
        public virtual void OnLocationChanged(Location location, IMyLocationProvider source)
        {
            MyLocation = new GeoPoint(location.Latitude, location.Longitude);
            if (IsFollowLocationEnabled)
                mapView.Controller.AnimateTo(MyLocation);
        }
    }
}
