/*
 * A map popup whose view is inflated once per window and is added to or removed from the MapView
 * as a child pinned to a geo position. Each window tags its view with itself, and the static
 * helpers use that tag to find every open popup by scanning the map's children. A window remembers
 * the item it was opened for, so closing it can update that item.
 */
using System;
using System.Collections.Generic;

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




namespace UltimateIstanbul.AndroidApp
{
    public class InfoWindow : Object
    {
        Android.Views.View mView;
        bool mIsVisible;
        object mItem;
        public MapView mMapView;

        /// <summary>
        /// Inflating against the map's parent with attachToRoot false gives the view layout params
        /// for that parent but leaves it unattached until open adds it to the map.
        /// </summary>
        public InfoWindow(int layoutResId, MapView mapView, string title, int iPlaceID)
        {
            mMapView = mapView;
            mIsVisible = false;
            ViewGroup parent = (ViewGroup)mapView.Parent;
            Context context = mapView.Context;
            LayoutInflater inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);

            mView = inflater.Inflate(layoutResId, parent, false);

            LinearLayout layout = mView.FindViewById<LinearLayout>(Resource.Id.popupLayout);
            TextView lblTitle = mView.FindViewById<TextView>(Resource.Id.popupText);
            // Only a real place id makes the popup clickable; a tap then starts
            // PlaceDetailActivity with the id in the PlaceID extra.
            if (iPlaceID != -1)
            {
                layout.Click += delegate
                {
                    Intent detailIntent = new Intent(mapView.Context, typeof(PlaceDetailActivity));
                    detailIntent.PutExtra("PlaceID", iPlaceID);
                    mapView.Context.StartActivity(detailIntent);
                    return;
                };
            }
            lblTitle.Typeface = StaticHelper.fontBold;
            lblTitle.Text = title;
            mView.Tag = this;

        }

        public Android.Views.View getView()
        {
            return (mView);
        }

        //Open popup window at position
        public void open(object item, GeoPoint position, int offsetX, int offsetY)
        {

            // Android refuses to add a view that already has a parent, so an open popup is
            // detached before it is placed again.
            close();

            // The view's top-center is placed on the geo position and shifted by the pixel
            // offsets.
            MapView.LayoutParams lp = new MapView.LayoutParams(
               MapView.LayoutParams.WrapContent, MapView.LayoutParams.WrapContent,
                        position, MapView.LayoutParams.TopCenter, offsetX, offsetY);

            mMapView.AddView(mView, lp);
            mIsVisible = true;
            mItem = item;

        }


        //Close popup window
        public void close()
        {

            // mIsVisible tracks whether mView is currently attached, so close can be called more
            // than once. The item's flag goes with it, so its next tap opens the popup again.
            if (mIsVisible)
            {
                mIsVisible = false;
                ((ViewGroup)mView.Parent).RemoveView(mView);
                if (mItem is ExtendedOverlayItem)
                    ((ExtendedOverlayItem)mItem).isShown = false;
            }

        }

        public bool isOpen()
        {
            return mIsVisible;
        }

        public static void closeAllInfoWindowsOn(MapView mapView)
        {
            // The windows are gathered first and closed afterwards, because each close removes a
            // child and would shift the indexes of a scan that is still running.
            List<InfoWindow> openedInfoWindows = getOpenedInfoWindowsOn(mapView);
            foreach (InfoWindow iw in openedInfoWindows)
            {
                iw.close();
            }
        }

        public static List<InfoWindow> getOpenedInfoWindowsOn(MapView mapView)
        {
            int count = mapView.ChildCount;

            List<InfoWindow> views = new List<InfoWindow>();

            // Children whose tag is missing or is not an InfoWindow are skipped; with no popup
            // attached, the list is empty.
            for (int i = 0; i < count; i++)
            {
                Android.Views.View child = mapView.GetChildAt(i);

                Object obj = child.Tag;

                if (obj != null && obj is InfoWindow)
                {
                    InfoWindow infoWindow = (InfoWindow)obj;
                    views.Add(infoWindow);
                }
            }

            return views;

        }

        public void onOpen(object item)
        {
        }

        public void onClose()
        {
            
        }

    }
}
