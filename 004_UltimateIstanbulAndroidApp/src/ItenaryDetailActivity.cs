/*
 * Builds a tour's itinerary screen: it reads the tour ID and name from the launching intent,
 * awaits the tour's places grouped under titles, and adds one section per group with a bold
 * heading and one row per place. Rows come from PlaceListAdapter.GetView and are added directly to
 * a LinearLayout rather than shown in a list view. Each row's Tag holds its index in its group's
 * list, and its click handler uses that index to open PlaceDetailActivity for that place. If the
 * static database settings in UltIstManager are missing, the screen sends the user back to
 * MainActivity.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Widget;
using Android.OS;
using Android.Views;

using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.BL.Managers;
using UltimateIstanbul.AndroidApp;
using Android.Util;
using Java.Lang;

namespace UltimateIstanbul.AndroidApp {
    /// <summary>
    /// Pairs a display title with the integer value of a TourOptions member.
    /// </summary>
    public class TourTitles {
        public string Title { get; set; }
        public int TourID { get; set; }

        public TourTitles(TourOptions option, string sTitle) {
            this.Title = sTitle;
            this.TourID = (int)option;
        }
    }

    /// <summary>
    /// Tours Page
    /// </summary>
    
    [Activity(Label = "Itenary", Theme = "@style/Theme.Discover", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ItenaryDetailActivity : Activity {

        /// <summary>
        /// Because this is async void, OnCreate returns to Android at the await, and the sections
        /// are added only once the tour data has loaded.
        /// </summary>
        protected override async void OnCreate(Bundle bundle) {
            base.OnCreate(bundle);

            // For refresing application first startup
            if (UltIstManager.SqlitePlatform == null || UltIstManager.DatabaseFilePath == null || UltIstManager.DatabaseFilePath == "") {
                // MainActivity is started and this activity finished so it is not left in the back
                // stack; the return skips all layout work.
                StartActivity(typeof(MainActivity));
                Finish();
                return;
            }

            SetContentView(Resource.Layout.TourDetailLayout);
            ActionBar.SetDisplayHomeAsUpEnabled(false);
            
            ActionBar.Title = Intent.GetStringExtra("TourName");

            // Get Tour ID
            int iTourID = Intent.GetIntExtra("TourID", 1);
            // The cast accepts any integer, including one with no matching TourOptions member.
            TourOptions enumOption = (TourOptions)iTourID;

            // Get ListItems
            var groupsData = await TourListClass.GetToursList(enumOption);

            // Lists Collection
            var llListItems = FindViewById<LinearLayout>(Resource.Id.llListItems);

            var slideViewInflator = Android.Views.LayoutInflater.FromContext(this);

            // Sections appear in the enumeration order of the grouped collection, since
            // ElementAt(i) walks it by position.
            for (int i = 0; i < groupsData.Count; i++) {

                var activity = this;

                // Get Title
                var pair = groupsData.ElementAt(i);
                string titleText = pair.Key;
                // Each loop iteration captures its own places list, so every click handler indexes
                // into the group its row belongs to.
                List<PlaceNew> places = pair.Value;

                // Create a layout inflator
                var view = slideViewInflator.Inflate(Resource.Layout.SingleItenaryItem, null);

                // Attaching Layout for swiping
                llListItems.AddView(view);

                // Layout with List Items
                LinearLayout ln = (LinearLayout)view.FindViewById(Resource.Id.ItenaryDayItemList);

                // Title
                TextView pageTitleView = (TextView)view.FindViewById(Resource.Id.ItenaryDayInfo);
                pageTitleView.Typeface = StaticHelper.fontBold;
                pageTitleView.Text = titleText;

                // Custom Adapter
                var adapterItem = new PlaceListAdapter(this, places);

                // Loop throug adapter
                for (int x = 0; x < adapterItem.Count; x++) {

                    // Create row from adapter
                    var convertView = adapterItem.GetView(x, null, null);

                    // Assign Tag
                    convertView.Tag = x;

                    // Add to layout
                    ln.AddView(convertView);

                    // Give some small margins
                    Android.Widget.LinearLayout.LayoutParams layoutParams = (Android.Widget.LinearLayout.LayoutParams)convertView.LayoutParameters;
                    // Gives a 10-pixel bottom margin between rows. The cast relies on the row
                    // already having been added to the LinearLayout, which gives it LinearLayout
                    // layout parameters.
                    layoutParams.SetMargins(0, 0, 0, 10);
                    convertView.LayoutParameters = layoutParams;

                    // Handle clicks
                    convertView.Click += (sender, e) => {
                        Android.Views.View view1 = (Android.Views.View)sender;
                        // The Tag is the row index x within this group, for example 2 for the
                        // third place under a heading.
                        int position = (int)view1.Tag;

                        // Navigate to single place detail
                        Intent intent = new Intent(activity, typeof(PlaceDetailActivity));
                        intent.PutExtra("PlaceID", places[position].Id);
                        activity.StartActivity(intent);
                    };
                }

                // Smooth transition
                OverridePendingTransition(Resource.Animation.slide_up_out, Resource.Animation.slide_down_in);
            }
        }

        /// <summary>
        /// Repeats the database check because OnStart runs each time the activity becomes visible,
        /// not only at creation.
        /// </summary>
        protected override void OnStart() {
            base.OnStart();

            // For refresing application first startup
            if (UltIstManager.SqlitePlatform == null || UltIstManager.DatabaseFilePath == null || UltIstManager.DatabaseFilePath == "") {
                StartActivity(typeof(MainActivity));
                Finish();
                return;
            }
        }

        public override void OnBackPressed() {
            base.OnBackPressed();
            // Finish follows the default back handling so the activity is closed.
            Finish();
        }

        protected override void OnPause() {
            base.OnPause();

            // Emulate smooth transaction
            OverridePendingTransition(Resource.Animation.slide_up_in, Resource.Animation.slide_down_out);
        }

        protected override void OnDestroy() {

            base.OnDestroy();
            System.GC.Collect();
        }
    }
}
