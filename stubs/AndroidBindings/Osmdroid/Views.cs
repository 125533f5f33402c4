// Stand-in for osmdroid's map view and overlays (Osmdroid.Views, .Overlay, .Overlay.MyLocation),
// as the app's map helpers call them. The map is a view group: its children (the app's popups)
// and the centre its controller moves to are kept; the map itself is not drawn.
using Android.Content;
using Android.Graphics.Drawables;
using Android.Locations;
using Android.Util;
using Android.Views;
using Osmdroid.Api;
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

    public class ItemizedIconOverlay : Java.Lang.Object
    {
        public interface IOnItemGestureListener
        {
            bool OnItemSingleTapUp(int index, Java.Lang.Object item);
            bool OnItemLongPress(int index, Java.Lang.Object item);
        }
    }
}

namespace Osmdroid.Views.Overlay.MyLocation
{
    public interface IMyLocationProvider
    {
    }

    public class MyLocationNewOverlay : Java.Lang.Object
    {
        public MyLocationNewOverlay(Context context, IMyLocationProvider provider, MapView mapView)
        {
        }

        // osmdroid draws the new fix on the map here; rendering is not rebuilt.
        public virtual void OnLocationChanged(Location location, IMyLocationProvider source)
        {
        }
    }
}
