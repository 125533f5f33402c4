/*
 * Hosts three action bar tabs, promos, articles and feed, each shown as a fragment inside the
 * contentLayout frame. Both creation and every start first check that UltIstManager has a SQLite
 * platform and database path; without them the activity hands over to MainActivity and finishes. A
 * tab's fragment is created on its first selection, then only detached and attached again, so the
 * same instance is kept while hidden. The shared fragmentTransaction links the handlers:
 * TabUnselected begins a transaction and queues a detach, and the next TabSelected queues an add
 * or attach and commits both together.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Graphics.Drawables;
using Android.Graphics;
using System;
using Android.Locations;
using Android.Content.PM;

using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.BL.Managers;
using UltimateIstanbul.Core;

using Android.Content;
using Android.Webkit;
using UltimateIstanbul.Core.Enums;

namespace UltimateIstanbul.AndroidApp
{
    /// <summary>
    /// Live activity class with promo, article and feed tabs.
    /// </summary>
    [Activity(Label = "Live",Theme = "@style/Theme.Discover",ScreenOrientation=ScreenOrientation.Portrait)]
    public class LiveActivity : Activity
    {
        FrameLayout contentLayout;

        /// <summary>
        /// Begun in OnCreate for the first selection and begun again on each unselect. Only a
        /// TabSelected handler commits it, so a detach waits for the next tab's attach.
        /// </summary>
        FragmentTransaction fragmentTransaction;
        /// <summary>
        /// Null until its tab is first selected. The tab handlers use null to choose between adding
        /// a new fragment and attaching the kept one.
        /// </summary>
        Android.App.Fragment promoFrag;
        Android.App.Fragment articleFrag;
        Android.App.Fragment feedFrag;
        
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Returning here leaves no layout or tabs set up, and MainActivity takes over.
            if (UltIstManager.SqlitePlatform == null || UltIstManager.DatabaseFilePath == null || UltIstManager.DatabaseFilePath == "")
            {
                StartActivity(typeof(MainActivity));
                this.Finish();
                return;
            }


            SetContentView(Resource.Layout.Tabbed);


            ActionBar.SetDisplayHomeAsUpEnabled(false);
            this.ActionBar.Title = Util.GetUIText(UILanguageText.LiveTBC_title);
            ActionBar.NavigationMode = ActionBarNavigationMode.Tabs;


            contentLayout = FindViewById<FrameLayout>(Resource.Id.contentLayout);

            // The first tab added becomes selected, and its TabSelected handler adds its fragment
            // to this transaction and commits it.
            fragmentTransaction = FragmentManager.BeginTransaction();

            AddTab(Util.GetUIText(UILanguageText.LiveTBC_promos), Resource.Drawable.icon_promo, eLiveFragment.Promo);
            AddTab(Util.GetUIText(UILanguageText.LiveTBC_articles), Resource.Drawable.icon_articles, eLiveFragment.Articles);
            AddTab(Util.GetUIText(UILanguageText.LiveTBC_feed), Resource.Drawable.icon_feeds, eLiveFragment.Feed);

			OverridePendingTransition (Resource.Animation.slide_up, Resource.Animation.complete_slide);

        }

		protected override void OnStart ()
		{
			base.OnStart ();

			// The same check as in OnCreate, repeated on every start, including a return to an
			// instance that stayed in the back stack.
			if (UltIstManager.SqlitePlatform == null || UltIstManager.DatabaseFilePath == null || UltIstManager.DatabaseFilePath == "") {
				StartActivity (typeof(MainActivity));
				this.Finish ();
				return;
			}
		}

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            this.Finish();
        }

        protected override void OnPause()
        {
            base.OnPause();
			// Sets the slide-down exit animation for the transition that follows the pause.
			OverridePendingTransition (Resource.Animation.no_movement, Resource.Animation.slide_down);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Drops the fragment references before requesting a garbage collection.
            promoFrag = null;
            articleFrag = null;
            this.feedFrag = null;

            GC.Collect();
        }
        
   
        /// <summary>
        /// Builds one tab from the TabItem layout, with its icon, text and regular font, and wires
        /// its handlers by fragmentType. Tabs appear in the order of the calls.
        /// </summary>
        private void AddTab(string tabText, int iconResourceId, eLiveFragment fragmentType)
        {

            ActionBar.Tab tab = this.ActionBar.NewTab();
            tab.SetCustomView(Resource.Layout.TabItem);

            ImageView icon = tab.CustomView.FindViewById<ImageView>(Resource.Id.icon);
            TextView tabNameText = tab.CustomView.FindViewById<TextView>(Resource.Id.tabtext);

            icon.SetImageResource(iconResourceId);
            tabNameText.Text = tabText;
            tabNameText.Typeface = StaticHelper.fontRegular;
            
            // Runs after the previous tab's TabUnselected handler, which has already begun the
            // transaction used here.
            tab.TabSelected += (sender, e) =>
            {
                if (fragmentType == eLiveFragment.Promo)
                {
                    if (promoFrag == null)
                    {
                        promoFrag = new PromoGalleryFragment();
                        fragmentTransaction.Add(Resource.Id.contentLayout, promoFrag, "Promo");
                    }
                    else
                    {
                        fragmentTransaction.Attach(promoFrag);
                    }

                    // Committing here also sends the detach queued by the tab that was just left.
                    fragmentTransaction.Commit();
                }
                else if (fragmentType == eLiveFragment.Articles)
                {
                    if (articleFrag == null)
                    {
                        articleFrag = new ArticleFragment();
                        fragmentTransaction.Add(Resource.Id.contentLayout, articleFrag, "Article");
                    }
                    else
                    {
                        fragmentTransaction.Attach(articleFrag);
                    }

                    fragmentTransaction.Commit();
                }
                else if (fragmentType == eLiveFragment.Feed)
                {
                    if (feedFrag == null)
                    {
                        feedFrag = new FeedFragment();
                        fragmentTransaction.Add(Resource.Id.contentLayout, feedFrag, "Feed");
                    }
                    else
                    {
                        fragmentTransaction.Attach(feedFrag);
                    }

                    fragmentTransaction.Commit();
                }
            };

            // A committed transaction cannot be reused, so a fresh one is begun. The detach is
            // only queued here; the next TabSelected commits it.
            tab.TabUnselected += (sender, e) =>
            {

                fragmentTransaction = FragmentManager.BeginTransaction();
                if (fragmentType == eLiveFragment.Promo)
                {
                    fragmentTransaction.Detach(promoFrag);
                }
                else if (fragmentType == eLiveFragment.Articles)
                {
                    fragmentTransaction.Detach(articleFrag);
                }
                else if (fragmentType == eLiveFragment.Feed)
                {
                    fragmentTransaction.Detach(feedFrag);
                }
            };

            ActionBar.AddTab(tab);
        }
    }


}
