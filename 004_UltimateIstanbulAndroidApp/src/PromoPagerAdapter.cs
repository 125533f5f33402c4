/*
 * Shows promotions as ViewPager pages: each page is inflated and its image is loaded from the
 * promotion's image URL. A tap is tracked in Insights and opens the place detail screen, the Play
 * Store link or a web view. Count comes from the constructor's numberOfPages, not from items, so
 * items needs at least that many entries or InstantiateItem fails at items[position].
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.Enums;
using Android.OS;
using Java.Lang;
using Java.Net;

using Android.App;
using UltimateIstanbul.Core;
using Android.Graphics;
using UltimateIstanbul.Core.BL.Managers;
using Android.Graphics.Drawables;
using Android.Net;
using Koush;

namespace UltimateIstanbul.AndroidApp
{
	class PromoPagerAdapter : PagerAdapter
	{
		private LayoutInflater inflater;
		public List<Promotion> items;
		Context context;
		/// <summary>
		/// Replaced by the constructor's argument.
		/// </summary>
		private int iNumberOfPages = 4;

		public PromoPagerAdapter(int numberOfPages, List<Promotion> items, Context context)
		{
			iNumberOfPages = numberOfPages;
			// The inflater is built from the application context, while activities are started
			// from the context passed in.
			this.inflater = LayoutInflater.FromContext(Application.Context);
			this.context = context;
			this.items = items;
		}

		public override bool IsViewFromObject(View view, Java.Lang.Object @object)
		{
			// Works because InstantiateItem returns the page view itself as the page key.
			return view == @object;
		}

		public override int Count
		{
			get
			{
				return iNumberOfPages;
			}
		}

		public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
		{
			View view = inflater.Inflate(Resource.Layout.PromotionItem, null);
			ImageView itemImage = view.FindViewById<ImageView>(Resource.Id.galleryImage);
			ProgressBar progressBar = view.FindViewById<ProgressBar>(Resource.Id.galleryProgressBar);
			Promotion promo = items[position];
			progressBar.Visibility = ViewStates.Gone;

			itemImage.Click += (sender, e) =>
			{
				//send info to Insights
				string insightEvent = "Promotion_clicked";
				Dictionary<string, string> parameters = new Dictionary<string, string>
				{
					{ "URL", promo.Url }, { "PlaceID", promo.PlaceID.ToString() }
				};
				Xamarin.Insights.Track(insightEvent, parameters);

				// A positive PlaceID takes precedence. For example, PlaceID 0 with an AndroidUrl
				// holding "play.google" opens that link through a view intent, and any other
				// AndroidUrl opens promo.Url in WebActivity.
				if (promo.PlaceID > 0)
				{
					Intent intent = new Intent(context, typeof(PlaceDetailActivity));
					intent.PutExtra("PlaceID", promo.PlaceID);
					context.StartActivity(intent);

				}
				else if (promo.AndroidUrl.Contains("play.google"))
				{
					Intent intentGooglePlay = new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(promo.AndroidUrl));
					context.StartActivity(intentGooglePlay);
				}

				else
				{
					Intent intent = new Intent(context, typeof(WebActivity));
					intent.PutExtra("URL", promo.Url);
					intent.PutExtra("TITLE", "");
					context.StartActivity(intent);
				}
			};

			UrlImageViewHelper.SetUrlDrawable(itemImage, promo.ImageUrl);
			container.AddView(view);
			return view;
		}

		public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
		{
			// Removes the view added in InstantiateItem and disposes its managed wrapper; nulling
			// the parameter changes only this local.
			container.RemoveView((View)@object);
			@object.Dispose();
			@object = null;
		}
	}

	class PromotionHolder : Java.Lang.Object
	{
		public ImageView galleryImage;
		public ProgressBar galleryProgressBar;
	}
}
