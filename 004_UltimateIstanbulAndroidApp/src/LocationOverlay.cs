/*
 * A my-location overlay that raises a C# event with each new fix after the base class has handled
 * it, so other code can react to position updates without subclassing the overlay.
 */
using System;

using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Java.Lang;
using Object = Java.Lang.Object;
using UltimateIstanbul.Core.BL.Managers;
using Xamarin;
using UltimateIstanbul.AndroidApp;
using Osmdroid.Views;
using Osmdroid.Views.Overlay;
using Osmdroid.Api;
using Osmdroid.Util;
using Osmdroid.Views.Overlay.MyLocation;
using Android.Locations;


namespace UltimateIstanbul.AndroidApp
{
    public class LocationOverlay : MyLocationNewOverlay
    {
        public delegate void LocationUpdateHandler(object sender, LocationEventArgs e);
        public event LocationUpdateHandler LocationChanged;

        public LocationOverlay(Context context, IMyLocationProvider provider, MapView mapView)
            : base ( context, provider, mapView)
        {
        }
        
        public override void OnLocationChanged(Android.Locations.Location location, IMyLocationProvider source)
        {
            // The base call runs first, so the overlay's own handling of the fix is done before
            // subscribers run.
            base.OnLocationChanged(location, source);
            // With no subscribers the event is null, and the update is not forwarded.
            if(LocationChanged != null)
                LocationChanged(this, new LocationEventArgs(location));
        }
    }

    public class LocationEventArgs : EventArgs
    {
        /// <summary>
        /// The fix exactly as OnLocationChanged received it.
        /// </summary>
        public Location location;

        public LocationEventArgs(Location location)
        {
            this.location = location;
        }
    }
    
}
