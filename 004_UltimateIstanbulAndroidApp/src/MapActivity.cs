using System;
using System.Collections.Generic;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.BL.Managers;
using UltimateIstanbul.Core.Enums;

using Osmdroid.TileProvider.Util;
using Osmdroid.Util;
using Osmdroid.Views;
using Osmdroid.Views.Overlay;
using Osmdroid.Views.Overlay.MyLocation;

namespace UltimateIstanbul.AndroidApp
{
    /// <summary>
    /// Map activity class: a marker for each local place and wifi hotspot over the offline tiles,
    /// following the device's location. Each kind of marker has its own overlay, which the filter
    /// menu shows or hides.
    /// </summary>
    [Activity(Label = "Map", Theme = "@style/Theme.Discover", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MapActivity : Activity
    {
        /// <summary>
        /// The place types on the map with their marker icons.
        /// </summary>
        static readonly Dictionary<PlaceTypes, int> markerIcons = new Dictionary<PlaceTypes, int>
        {
            { PlaceTypes.Attractions, Resource.Drawable.dotAttractions },
            { PlaceTypes.Shop, Resource.Drawable.dotShopping },
            { PlaceTypes.Restaurant, Resource.Drawable.dotFoodDrink },
            { PlaceTypes.NightLife, Resource.Drawable.dotNightlife },
            { PlaceTypes.Hotel, Resource.Drawable.dotHotels },
        };

        MapView mapView;
        LocationOverlay locationOverlay;
        Dictionary<PlaceTypes, ItemizedIconOverlay> placeOverlays = new Dictionary<PlaceTypes, ItemizedIconOverlay>();
        /// <summary>
        /// The wifi hotspots, shown as the filter's stations.
        /// </summary>
        ItemizedIconOverlay hotspotOverlay;

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Without a database the markers cannot load, so the user is sent back to MainActivity
            // and this activity is closed.
            if (UltIstManager.SqlitePlatform == null || UltIstManager.DatabaseFilePath == null || UltIstManager.DatabaseFilePath == "")
            {
                StartActivity(typeof(MainActivity));
                this.Finish();
                return;
            }

            SetContentView(Resource.Layout.MapLayout);

            ActionBar.SetDisplayHomeAsUpEnabled(false);
            this.ActionBar.Title = Util.GetUIText(UILanguageText.MapVC_title);
            StaticHelper.mapActivity = this;

            // The map opens on the old city until the device's location is known.
            mapView = FindViewById<MapView>(Resource.Id.mapview);
            mapView.Controller.SetZoom(14);
            mapView.Controller.SetCenter(new GeoPoint(41.0082, 28.9784));

            // MainActivity unpacks the offline tiles into this file; without it the map has no tiles.
            var mbTilesFilePath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), "map.MBTiles");
            if (System.IO.File.Exists(mbTilesFilePath))
            {
                var tileProvider = new MBTileProvider(new SimpleRegisterReceiver(this), new Java.IO.File(mbTilesFilePath));
                mapView.Overlays.Add(new TilesOverlay(tileProvider, this));
            }

            locationOverlay = new LocationOverlay(this, new GpsMyLocationProvider(this), mapView);
            locationOverlay.EnableMyLocation();
            locationOverlay.EnableFollowLocation();
            mapView.Overlays.Add(locationOverlay);

            // One listener opens and closes the popups of every overlay's markers.
            var gestureListener = new OnItemGestureListener(this, mapView);
            foreach (PlaceTypes placeType in markerIcons.Keys)
            {
                placeOverlays[placeType] = new ItemizedIconOverlay(this, new List<OverlayItem>(), gestureListener);
                mapView.Overlays.Add(placeOverlays[placeType]);
            }
            hotspotOverlay = new ItemizedIconOverlay(this, new List<OverlayItem>(), gestureListener);
            mapView.Overlays.Add(hotspotOverlay);

            // Places of a type the map has no overlay for get no marker.
            foreach (PlaceNew place in await UltIstManager.GetItems<PlaceNew>())
            {
                if (!placeOverlays.ContainsKey(place.PlaceType))
                    continue;

                string title = UltIstManager.SelectedLanguage == Languages.English ? place.Name : place.NameTr;
                var item = new ExtendedOverlayItem(title, new GeoPoint(place.Latitude, place.Longitude), place.Id);
                item.placeType = place.PlaceType;
                item.placeInnerType = place.PlaceInnerType;
                item.setIcon(Resources.GetDrawable(markerIcons[place.PlaceType]));
                placeOverlays[place.PlaceType].AddItem(item);
            }

            // A hotspot is no place, so its popup opens nothing.
            foreach (WifiHotspot hotspot in await UltIstManager.GetItems<WifiHotspot>())
            {
                var item = new ExtendedOverlayItem(hotspot.Name, new GeoPoint(hotspot.Latitude, hotspot.Longitude), -1);
                item.setIcon(Resources.GetDrawable(Resource.Drawable.dotWifi));
                hotspotOverlay.AddItem(item);
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (locationOverlay != null)
                locationOverlay.DisableMyLocation();
            StaticHelper.mapActivity = null;
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.ActionMenu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.filterOptions)
            {
                var filterView = LayoutInflater.Inflate(Resource.Layout.MapFilterLayout, null);

                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                builder.SetView(filterView);
                builder.SetCancelable(true);
                AlertDialog filterDialog = builder.Show();

                TextView textFilterBy = filterView.FindViewById<TextView>(Resource.Id.filterTextFilterBy);
                textFilterBy.Text = Util.GetUIText(UILanguageText.MapFilter_filterby);
                textFilterBy.Typeface = StaticHelper.fontBold;

                // Each box starts as its markers are now: checked when shown.
                var filterCheckBoxes = new Dictionary<CheckBox, ItemizedIconOverlay>();
                AddFilterCheckBox(filterView, Resource.Id.mapFilterAttractions, UILanguageText.MapFilter_attractions, placeOverlays[PlaceTypes.Attractions], filterCheckBoxes);
                AddFilterCheckBox(filterView, Resource.Id.mapFilterShopping, UILanguageText.MapFilter_shopping, placeOverlays[PlaceTypes.Shop], filterCheckBoxes);
                AddFilterCheckBox(filterView, Resource.Id.mapFilterFoodDrink, UILanguageText.MapFilter_foodDrink, placeOverlays[PlaceTypes.Restaurant], filterCheckBoxes);
                AddFilterCheckBox(filterView, Resource.Id.mapFilterNightlife, UILanguageText.MapFilter_nightlife, placeOverlays[PlaceTypes.NightLife], filterCheckBoxes);
                AddFilterCheckBox(filterView, Resource.Id.mapFilterStations, UILanguageText.MapFilter_stations, hotspotOverlay, filterCheckBoxes);
                AddFilterCheckBox(filterView, Resource.Id.mapFilterHotels, UILanguageText.MapFilter_hotels, placeOverlays[PlaceTypes.Hotel], filterCheckBoxes);

                Button btnDone = filterView.FindViewById<Button>(Resource.Id.filterButtonDone);
                btnDone.Text = Util.GetUIText(UILanguageText.MapFilter_done);
                btnDone.Typeface = StaticHelper.fontRegular;
                // A popup may belong to a marker that is now hidden, so all popups close.
                btnDone.Click += delegate
                {
                    filterDialog.Dismiss();
                    foreach (var filterCheckBox in filterCheckBoxes)
                        filterCheckBox.Value.Enabled = filterCheckBox.Key.Checked;
                    InfoWindow.closeAllInfoWindowsOn(mapView);
                };

                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        void AddFilterCheckBox(View filterView, int checkBoxId, UILanguageText text, ItemizedIconOverlay overlay, Dictionary<CheckBox, ItemizedIconOverlay> filterCheckBoxes)
        {
            CheckBox checkBox = filterView.FindViewById<CheckBox>(checkBoxId);
            checkBox.Text = Util.GetUIText(text);
            checkBox.Typeface = StaticHelper.fontRegular;
            checkBox.Checked = overlay.Enabled;
            filterCheckBoxes.Add(checkBox, overlay);
        }
    }
}
