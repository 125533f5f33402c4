using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using Android.OS;
using Android.Views;
using Android.Widget;

using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.BL.Managers;
using UltimateIstanbul.Core.Enums;

namespace UltimateIstanbul.AndroidApp
{
    /// <summary>
    /// Discover activity class with a tab for each place type. Each tab lists the local places of
    /// its type, led by the type's list ads, and the filter menu filters and sorts them.
    /// </summary>
    [Activity(Label = "Discover", Theme = "@style/Theme.Discover", ScreenOrientation = ScreenOrientation.Portrait)]
    public class DiscoverActivity : Activity
    {
        ListView placeListView;
        ProgressBar progBar;
        TextView noEntryText;
        PlaceListAdapter adapter;

        PlaceTypes selectedPlaceType;
        List<PlaceNew> places;
        List<PlaceNew> listAds;
        /// <summary>
        /// Passed by reference to `FilterBuilder`, whose check list adds and removes the chosen
        /// inner types in it.
        /// </summary>
        List<PlaceInnerTypes> activeFilterOptions = new List<PlaceInnerTypes>();
        SortOptions activeSortOption = SortOptions.SortByDistance;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Without a database the places cannot load, so the user is sent back to MainActivity
            // and this activity is closed.
            if (UltIstManager.SqlitePlatform == null || UltIstManager.DatabaseFilePath == null || UltIstManager.DatabaseFilePath == "")
            {
                StartActivity(typeof(MainActivity));
                this.Finish();
                return;
            }

            SetContentView(Resource.Layout.NormalListView);

            ActionBar.SetDisplayHomeAsUpEnabled(false);
            this.ActionBar.Title = Util.GetUIText(UILanguageText.DiscoverTBC_title);
            ActionBar.NavigationMode = ActionBarNavigationMode.Tabs;

            placeListView = FindViewById<ListView>(Resource.Id.listView1);
            progBar = FindViewById<ProgressBar>(Resource.Id.progBar);
            noEntryText = FindViewById<TextView>(Resource.Id.noEntryText);

            adapter = new PlaceListAdapter(this);
            placeListView.Adapter = adapter;
            placeListView.ItemClick += OnItemClick;

            // Adding the first tab selects it, which loads its places.
            AddTab(Util.GetUIText(UILanguageText.DiscoverTBC_attractions), Resource.Drawable.discover_icon_attractions, PlaceTypes.Attractions);
            AddTab(Util.GetUIText(UILanguageText.DiscoverTBC_food), Resource.Drawable.discover_icon_food, PlaceTypes.Restaurant);
            AddTab(Util.GetUIText(UILanguageText.DiscoverTBC_shop), Resource.Drawable.discover_icon_shop, PlaceTypes.Shop);
            AddTab(Util.GetUIText(UILanguageText.DiscoverTBC_night), Resource.Drawable.discover_icon_nightlife, PlaceTypes.NightLife);
            AddTab(Util.GetUIText(UILanguageText.DiscoverTBC_hotel), Resource.Drawable.discover_icon_hotel, PlaceTypes.Hotel);

            OverridePendingTransition(Resource.Animation.slide_up, Resource.Animation.complete_slide);
        }

        private void AddTab(string tabText, int iconResourceId, PlaceTypes placeType)
        {
            ActionBar.Tab tab = this.ActionBar.NewTab();
            tab.SetCustomView(Resource.Layout.TabItem);

            ImageView icon = tab.CustomView.FindViewById<ImageView>(Resource.Id.icon);
            TextView tabNameText = tab.CustomView.FindViewById<TextView>(Resource.Id.tabtext);

            icon.SetImageResource(iconResourceId);
            tabNameText.Text = tabText;
            tabNameText.Typeface = StaticHelper.fontRegular;

            tab.TabSelected += (sender, e) => LoadPlaces(placeType);

            ActionBar.AddTab(tab);
        }

        /// <summary>
        /// Each tab starts unfiltered and sorted by distance. When online the ratings are refreshed
        /// and the ads come from the server, which also stores them for offline use; otherwise the
        /// stored ones are shown.
        /// </summary>
        async void LoadPlaces(PlaceTypes placeType)
        {
            selectedPlaceType = placeType;
            places = null;
            activeFilterOptions = new List<PlaceInnerTypes>();
            activeSortOption = SortOptions.SortByDistance;
            progBar.Visibility = ViewStates.Visible;

            List<ListAd> adList = null;
            if (StaticHelper.internetConnectivity)
            {
                try
                {
                    await UltIstManager.GetPlacePropsFromServer(placeType);
                    adList = (await UltIstManager.GetListAdsFromServer()).FindAll(ad => ad.PlaceType == placeType);
                }
                catch
                {
                    //server not reachable: the stored props and ads are used.
                }
            }

            List<PlaceNew> placeList = await UltIstManager.GetPlacesForPlaceType(placeType);
            if (adList == null)
                adList = await UltIstManager.GetListAdsForPlaceType(placeType);

            // Another tab was selected while this one loaded.
            if (placeType != selectedPlaceType)
                return;

            // Distances stay 0 when the device has no location, and the places keep their stored
            // order under the distance sort.
            var locationManager = (LocationManager)GetSystemService(Context.LocationService);
            Location location = locationManager.GetLastKnownLocation(LocationManager.GpsProvider) ?? locationManager.GetLastKnownLocation(LocationManager.NetworkProvider);
            if (location != null)
            {
                foreach (PlaceNew place in placeList)
                    place.Distance = location.DistanceTo(new Location("") { Latitude = place.Latitude, Longitude = place.Longitude });
            }

            places = placeList;
            listAds = adList.Select(ad => new PlaceNew { IsAd = true, ImageName = ad.ImageName, AdsPlaceId = ad.AdsPlaceId, URL = ad.URL }).ToList();

            await ShowPlaces();
            progBar.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Shows the places of the active filter in the active sort order, after the ad rows.
        /// </summary>
        async Task ShowPlaces()
        {
            List<PlaceNew> shownPlaces = places;
            if (activeFilterOptions.Count > 0)
                shownPlaces = await Util.GetFilteredPlaceList(places, activeFilterOptions);

            if (activeSortOption == SortOptions.SortByRating)
                shownPlaces = shownPlaces.OrderByDescending(p => p.Rating).ToList();
            else
                shownPlaces = shownPlaces.OrderBy(p => p.Distance).ToList();

            adapter.ChangeData(listAds.Concat(shownPlaces).ToList());

            if (shownPlaces.Count == 0)
            {
                noEntryText.Text = Util.GetUIText(UILanguageText.NO_ITEMS);
                noEntryText.Visibility = ViewStates.Visible;
            }
            else
                noEntryText.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// A place opens its details. An ad opens the place it advertises, or its address when it
        /// names no place.
        /// </summary>
        void OnItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            PlaceNew place = adapter[e.Position];

            if (place.IsAd && place.AdsPlaceId <= 0)
            {
                Intent webIntent = new Intent(this, typeof(WebActivity));
                webIntent.PutExtra("URL", place.URL);
                webIntent.PutExtra("TITLE", "");
                StartActivity(webIntent);
                return;
            }

            Intent intent = new Intent(this, typeof(PlaceDetailActivity));
            intent.PutExtra("PlaceID", place.IsAd ? place.AdsPlaceId : place.Id);
            StartActivity(intent);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.ActionMenu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Until the tab's places have loaded there is nothing to filter.
            if (item.ItemId == Resource.Id.filterOptions && places != null)
            {
                var popupDialogView = LayoutInflater.Inflate(Resource.Layout.FilterOptionsDialog, null);

                // The dialog's check list has already changed activeFilterOptions; only the sort
                // comes back here.
                Action<List<PlaceInnerTypes>, SortOptions> fillAdapterCommand = async (List<PlaceInnerTypes> filterOptionsList, SortOptions sortOption) =>
                {
                    activeSortOption = sortOption;
                    await ShowPlaces();
                };

                // Building the object shows the dialog.
                var filterBuilder = new FilterBuilder(this, GetFilterItems(selectedPlaceType), popupDialogView, fillAdapterCommand, activeFilterOptions, activeSortOption);

                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// The inner types a place type can be filtered by. Hotels have none, so their dialog
        /// offers only the sort.
        /// </summary>
        List<FilterItem> GetFilterItems(PlaceTypes placeType)
        {
            List<FilterItem> filterItems = new List<FilterItem>();
            switch (placeType)
            {
                case PlaceTypes.Attractions:
                    filterItems.Add(new FilterItem(Resource.Drawable.filter_icon_palace, Util.GetUIText(UILanguageText.AttractionsFilter_palace), false, PlaceInnerTypes.Palace));
                    filterItems.Add(new FilterItem(Resource.Drawable.filter_icon_mosquechurch, Util.GetUIText(UILanguageText.AttractionsFilter_mosque), false, PlaceInnerTypes.MosqueChurch));
                    filterItems.Add(new FilterItem(Resource.Drawable.filter_icon_monuments, Util.GetUIText(UILanguageText.AttractionsFilter_monuments), false, PlaceInnerTypes.Monument));
                    filterItems.Add(new FilterItem(Resource.Drawable.filter_icon_museums, Util.GetUIText(UILanguageText.AttractionsFilter_museums), false, PlaceInnerTypes.Museum));
                    filterItems.Add(new FilterItem(Resource.Drawable.filter_icon_district, Util.GetUIText(UILanguageText.AttractionsFilter_district), false, PlaceInnerTypes.District));
                    filterItems.Add(new FilterItem(Resource.Drawable.filter_icon_amusement, Util.GetUIText(UILanguageText.AttractionsFilter_amusement), false, PlaceInnerTypes.OthersToDo));
                    filterItems.Add(new FilterItem(Resource.Drawable.filter_icon_other, Util.GetUIText(UILanguageText.AttractionsFilter_other), false, PlaceInnerTypes.OthersToSee));
                    break;
                case PlaceTypes.Restaurant:
                    filterItems.Add(new FilterItem(Resource.Drawable.filter_food_turkish, Util.GetUIText(UILanguageText.FoodFilter_turkish), false, PlaceInnerTypes.TurkishCuisine));
                    filterItems.Add(new FilterItem(Resource.Drawable.filter_food_international, Util.GetUIText(UILanguageText.FoodFilter_international), false, PlaceInnerTypes.InternationalCuisine));
                    filterItems.Add(new FilterItem(Resource.Drawable.filter_food_vegetarian, Util.GetUIText(UILanguageText.FoodFilter_vegetarian), false, PlaceInnerTypes.Vegetarian));
                    filterItems.Add(new FilterItem(Resource.Drawable.filter_food_coffee, Util.GetUIText(UILanguageText.FoodFilter_coffee), false, PlaceInnerTypes.Coffeehouse));
                    filterItems.Add(new FilterItem(Resource.Drawable.filter_food_fish, Util.GetUIText(UILanguageText.FoodFilter_fish), false, PlaceInnerTypes.Fish));
                    break;
                case PlaceTypes.Shop:
                    filterItems.Add(new FilterItem(Resource.Drawable.filter_shop_mall, Util.GetUIText(UILanguageText.ShopFilter_mall), false, PlaceInnerTypes.Mall));
                    filterItems.Add(new FilterItem(Resource.Drawable.filter_shop_bazaar, Util.GetUIText(UILanguageText.ShopFilter_bazaar), false, PlaceInnerTypes.Bazaar));
                    filterItems.Add(new FilterItem(Resource.Drawable.filter_shop_souvenir, Util.GetUIText(UILanguageText.ShopFilter_souvenir), false, PlaceInnerTypes.Souvenir));
                    break;
                case PlaceTypes.NightLife:
                    filterItems.Add(new FilterItem(Resource.Drawable.filter_night_livemusic, Util.GetUIText(UILanguageText.NightFilter_liveMusic), false, PlaceInnerTypes.LiveMusic));
                    filterItems.Add(new FilterItem(Resource.Drawable.filter_night_dancing, Util.GetUIText(UILanguageText.NightFilter_dancing), false, PlaceInnerTypes.Dancing));
                    filterItems.Add(new FilterItem(Resource.Drawable.filter_night_traditional, Util.GetUIText(UILanguageText.NightFilter_traditional), false, PlaceInnerTypes.Traditional));
                    break;
            }
            return filterItems;
        }
    }
}
