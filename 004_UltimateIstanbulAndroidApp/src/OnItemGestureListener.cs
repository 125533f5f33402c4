/*
 * Handles taps on map markers. A single tap on an ExtendedOverlayItem toggles its popup, and
 * opening one first closes every other popup on the map. A long press shows a toast that names the
 * item.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.Graphics;

using Java.Lang;
using Java.Util;

using Object = Java.Lang.Object;
using UltimateIstanbul.Core.BL.Managers;
using Xamarin;
using UltimateIstanbul.AndroidApp;

using Osmdroid.Views.Overlay;
using Osmdroid.Util;
using Osmdroid.Views;
using Osmdroid.Api;
using Osmdroid;
using Osmdroid.Views.Overlay.MyLocation;
using Android.Locations;
using UltimateIstanbul.Core.Enums;


namespace UltimateIstanbul.AndroidApp
{
    public class OnItemGestureListener : Object, ItemizedIconOverlay.IOnItemGestureListener
    {
        private readonly Context _context;
        private MapView mapView;

        public OnItemGestureListener(Context context, MapView mapView)
        {
            _context = context;
            this.mapView = mapView;
        }

        /**
        * Method called when user taps on a THE ITEM !
        */
        public bool OnItemSingleTapUp(int index, Object item)
        {
            // Items of any other type are ignored, yet the tap is still reported as handled.
            ExtendedOverlayItem overlayItem = null;
            if (item is ExtendedOverlayItem)
            {
                overlayItem = (ExtendedOverlayItem)item;
            }

            if (overlayItem != null)
            {

                if (!overlayItem.isShown)
                {
                    // The popup is built before the others are closed; closing them clears their
                    // items' isShown flags, so afterwards only this item is marked as shown.
                    var popup = new InfoWindow(Resource.Layout.MapPopup, mapView, overlayItem.getTitle(), overlayItem.iPlaceID);
                    InfoWindow.closeAllInfoWindowsOn(mapView);
                    overlayItem.showBubble(popup, mapView, true);
                }
                else
                {
                    overlayItem.hideBubble();
                }
            }
            // Returning true consumes the tap.
            return true;
        }

        /**
         * Method called when user press a long time a THE ITEM !
         */
        public bool OnItemLongPress(int index, Object item)
        {
            // The toast shows the item's title and its index in the overlay; returning false
            // leaves the press unhandled.
            OverlayItem overlayItem = (OverlayItem)item;
            Toast.MakeText(_context, "Item '" + overlayItem.Title + "' (index=" + index + ") got long pressed", ToastLength.Long).Show();
            return false;
        }
    }
}
