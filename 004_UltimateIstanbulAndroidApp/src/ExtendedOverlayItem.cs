/*
 * An osmdroid map marker that carries a place id and place types, plus extra display data, and can
 * show one popup for itself. showBubble opens the given InfoWindow at the item's point and keeps a
 * reference to it, and hideBubble closes that popup. isShown is the flag a tap handler reads to
 * choose between the two. InfoWindow.close clears the flag as well, so the flag stays correct when
 * another item's tap closes this popup.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using UltimateIstanbul.Core.Enums;
using Java.Util.Concurrent;
using Osmdroid.TileProvider;
using Osmdroid.TileProvider.Modules;
using Osmdroid.TileProvider.TileSource;
using Osmdroid.Util;
using Osmdroid.Views.Overlay;
using Osmdroid.Views;

using Osmdroid.Util.Constants;

using System.Collections.Concurrent;



namespace UltimateIstanbul.AndroidApp
{
    public class ExtendedOverlayItem : OverlayItem
    {

        String mSubDescription;
        Drawable mImage;
        Object mRelatedObject;
        float mAlpha;
        public Boolean isShown;
        public Drawable drawable;
        /// <summary>
        /// Minus one means the item has no place, and InfoWindow then adds no click handler that
        /// opens place details.
        /// </summary>
        public int iPlaceID = -1;
        public PlaceTypes placeType;
        public PlaceInnerTypes placeInnerType;
        InfoWindow bubble;

        /// <summary>
        /// Alpha starts at 1, fully opaque; the sub-description, image and related object start out
        /// null.
        /// </summary>
        public ExtendedOverlayItem(String aTitle, GeoPoint aGeoPoint, int iPlaceID)
            : base(aTitle, "", aGeoPoint)
        {
            this.MTitle = aTitle;
            this.MSnippet = "";
            mSubDescription = null;
            mImage = null;
            mRelatedObject = null;
            mAlpha = 1.0f;
            this.iPlaceID = iPlaceID;
        }

        public void setTitle(String title)
        {
            this.MTitle = title;
        }

        public void setSnippet(String snippet)
        {
            this.MSnippet = snippet;
        }

        public void setAlpha(float alpha)
        {
            // Alpha is taken on a 0 to 1 scale and converted to the drawable's 0 to 255 range with
            // truncation, so 0.5 gives 127. Only the marker drawable is faded; the stored float is
            // kept just so getAlpha can return it.
            mAlpha = alpha;
            MMarker.SetAlpha((int)(alpha * 255));
        }

        public void setIcon(Drawable icon)
        {
            SetMarker(icon);
        }

        public void setSubDescription(String aSubDescription)
        {
            mSubDescription = aSubDescription;
        }

        public void setImage(Drawable anImage)
        {
            mImage = anImage;
        }

        public void setRelatedObject(Object o)
        {
            mRelatedObject = o;
        }

        public String getTitle()
        {
            return this.MTitle;
        }

        public String getDescription()
        {
            return this.MSnippet;
        }

        public String getSubDescription()
        {
            return mSubDescription;
        }

        public Android.Graphics.Drawables.Drawable getIcon()
        {
            return MMarker;
        }

        public float getAlpha()
        {
            return mAlpha;
        }

        public Drawable getImage()
        {
            return mImage;
        }

        public Object getRelatedObject()
        {
            return mRelatedObject;
        }


        /// <summary>
        /// Points are measured from the marker's bottom-left corner with y growing downward, so y
        /// is 0 on the bottom edge and negative above it; for w 40 and h 120, Center gives (20,
        /// -60) and TopCenter gives (20, -120).
        /// </summary>
        public Point getHotspot(OverlayItem.HotspotPlace place, int w, int h)
        {
            Point p = new Point();
            // A null place is treated as BottomCenter.
            if (place == null)
            {
                place = OverlayItem.HotspotPlace.BottomCenter;
            }

            // Any value not matched below, such as UpperRightCorner, reaches the final branch at
            // (w, -h).
            if (place == OverlayItem.HotspotPlace.None)
                p.Set(0, 0);
            else if (place == OverlayItem.HotspotPlace.BottomCenter)
                p.Set(w / 2, 0);
            else if (place == OverlayItem.HotspotPlace.LowerLeftCorner)
                p.Set(0, 0);
            else if (place == OverlayItem.HotspotPlace.LowerRıghtCorner)
                p.Set(w, 0);
            else if (place == OverlayItem.HotspotPlace.Center)
                p.Set(w / 2, -h / 2);
            else if (place == OverlayItem.HotspotPlace.LeftCenter)
                p.Set(0, -h / 2);
            else if (place == OverlayItem.HotspotPlace.RıghtCenter)
                p.Set(w, -h / 2);
            else if (place == OverlayItem.HotspotPlace.TopCenter)
                p.Set(w / 2, -h);
            else if (place == OverlayItem.HotspotPlace.UpperLeftCorner)
                p.Set(0, -h);
            else
                p.Set(w, -h);

            return p;
        }

        public void showBubble(InfoWindow bubble, MapView mapView, bool panIntoView)
        {
            // The flag is set first, so the next tap on this item closes the popup instead of
            // opening it again; the bubble is kept for hideBubble.
            isShown = true;
            this.bubble = bubble;
            Drawable marker = null;
            int markerWidth = 0;
            int markerHeight = 120;

            if (marker != null)
            {
                markerWidth = marker.IntrinsicWidth;
                markerHeight = marker.IntrinsicHeight;
            }
            var markerHotspot = getHotspot(OverlayItem.HotspotPlace.TopCenter, markerWidth, markerHeight);
            Point bubblePositionOffset = getHotspot(OverlayItem.HotspotPlace.TopCenter, markerWidth, markerHeight);
            //   Offset computed  with the marker hotspot
            bubblePositionOffset.Offset(-markerHotspot.X, -markerHotspot.Y);
            // The popup is anchored at the item's own geo point, shifted by the pixel offset
            // above; open first closes this popup if it is already attached.
            bubble.open(this, Point, bubblePositionOffset.X, bubblePositionOffset.Y);
            if (panIntoView)
            {
                // With panIntoView set, the map animates to the item's point, which brings a popup
                // near the edge into view.
                mapView.Controller.AnimateTo(Point);
            }
        }

        public void hideBubble()
        {
            // A bubble exists only after showBubble, so for an item that was never shown this just
            // clears the flag.
            if (bubble != null)
            {
                bubble.close();
            }
            isShown = false;
        }

    }
}
