/*
 * Shows one article's title, body text and detail image, loaded by its id from the shared
 * UltIstManager store. If the manager has no SQLite platform or database path, the activity opens
 * MainActivity and finishes instead, both when created and on every start. OnCreate is async void:
 * the base call and layout happen first, and the views are filled only after the awaited article
 * load returns. Custom slide transitions are set when the article is shown and again on pause.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Koush;
using UltimateIstanbul.Core.Enums;
using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.BL.Managers;

namespace UltimateIstanbul.AndroidApp
{
    [Activity(Label = "Article", Theme = "@style/Theme.Discover",
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ArticleDetailActivity : Activity
    {
        private int iArticleID;
        private Article articleData;
        protected override async void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // The manager state may be empty if the process was recreated without going through
            // MainActivity, so no database read is tried in that case.
            if (UltIstManager.SqlitePlatform == null || UltIstManager.DatabaseFilePath == null || UltIstManager.DatabaseFilePath == "")
            {
                StartActivity(typeof(MainActivity));
                Finish();
            }
            else
            {
                SetContentView(Resource.Layout.fragment_article_detail);

                ActionBar.SetDisplayHomeAsUpEnabled(false);

                // With no "ArticleID" extra in the intent, the article with id 1 is loaded.
                iArticleID = Intent.GetIntExtra("ArticleID", 1);

                // Nothing after this await runs until the load completes, so the layout is already
                // on screen, still empty, in the meantime.
                articleData = await UltIstManager.GetItem<Article>(iArticleID);

                this.ActionBar.Title = Util.GetUIText(UILanguageText.DiscoverTBC_title);

                ImageView imageView = FindViewById<ImageView>(Resource.Id.imageViewItemImage);
                var textViewItem = FindViewById<TextView>(Resource.Id.textItem);
                var description = FindViewById<TextView>(Resource.Id.textdescription);
                var progBar = FindViewById<ProgressBar>(Resource.Id.progBar);

                textViewItem.Typeface = StaticHelper.fontBold;
                description.Typeface = StaticHelper.fontRegular;

                // The progress bar is hidden before the image request. UrlImageViewHelper fetches
                // the DetailImage URL and sets it on the view itself.
                progBar.Visibility = ViewStates.Gone;

                UrlImageViewHelper.SetUrlDrawable(imageView, articleData.DetailImage);

                string upperCaseText = articleData.Text;
				if (UltIstManager.SelectedLanguage == Languages.Turkish) {
					upperCaseText = upperCaseText.ToUpper (new System.Globalization.CultureInfo ("tr-TR", false));
				}

                else {
					upperCaseText = upperCaseText.ToUpper();
				}


                textViewItem.Text = articleData.Title;
                description.Text = articleData.Text;

                // Pairs with the transition set in OnPause, so entering and leaving this screen
                // animate in matching directions.
                OverridePendingTransition(Resource.Animation.open_next, Resource.Animation.close_main);
            }
        }

        protected override void OnStart()
        {
            base.OnStart();

            // Repeats the OnCreate guard, because an activity can be started again after the
            // manager state was lost.
            if (UltIstManager.SqlitePlatform == null || UltIstManager.DatabaseFilePath == null || UltIstManager.DatabaseFilePath == "")
            {
                StartActivity(typeof(MainActivity));
                Finish();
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
            OverridePendingTransition(Resource.Animation.open_main, Resource.Animation.close_next);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Forces a garbage collection once the activity has been torn down.
            System.GC.Collect();
        }
    }
}
