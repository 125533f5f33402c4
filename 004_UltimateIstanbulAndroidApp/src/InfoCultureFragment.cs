/*
 * Shows culture topics as an expandable list. Each group row has a title and an asset image, and
 * opens to a single child row holding the description text. The fragment builds its view and seven
 * entries once and keeps them across detach and reattach. It gives the list a new adapter on each
 * start and clears it on each stop. The adapter reads the shared entry list directly and loads
 * group images asynchronously into its own cache. On a language change the fragment refills the
 * same list in place, and its settings menu item opens the language screen.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using UltimateIstanbul.Core.Enums;

using Android.Graphics;
using UltimateIstanbul.Core.BL.Managers;

namespace UltimateIstanbul.AndroidApp
{	
	public class InfoCultureFragment : Fragment
	{
		ExpandableListView cultureExpandableListview;
		/// <summary>
		/// Cached after the first inflate; later OnCreateView calls return it, so the entries are
		/// never added twice.
		/// </summary>
		View view;
		/// <summary>
		/// Every adapter made in OnStart reads this same list object. OnLanguageChanged edits it in
		/// place, so keep its fill block in the same order as the one in OnCreateView.
		/// </summary>
		public List<ExpandableData> cultureData = new List<ExpandableData>();
		public InfoCultureFragment()
		{

		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// Lets this fragment's settings item appear in the host's options menu.
			SetHasOptionsMenu (true);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			if (view == null) {
				view = inflater.Inflate (Resource.Layout.InfoListview, container, false);
				cultureExpandableListview = (ExpandableListView)view.FindViewById (Resource.Id.infoListview);
				cultureData.Add(new ExpandableData () 
					{ 
						Title = Util.GetUIText(UILanguageText.CultureVC_QuickFacts), 
						ImageName= "culture_quickfacts.jpg",
						Description= Util.GetUIText(UILanguageText.Culture_QuickFacts).Trim(),
					});
				cultureData.Add(new ExpandableData () 
					{ 
						Title = Util.GetUIText(UILanguageText.CultureVC_bargaining), 
						ImageName= "culture_bargaining.jpg",
						Description= Util.GetUIText(UILanguageText.Culture_Bargaining).Trim(),
					});
				cultureData.Add(new ExpandableData ()
					{ 
						Title = Util.GetUIText(UILanguageText.CultureVC_Hamam), 
						ImageName= "culture_hamam.jpg",
						Description= Util.GetUIText(UILanguageText.Culture_Hamam).Trim(),
					});
				cultureData.Add(new ExpandableData () 
					{ 
						Title = Util.GetUIText(UILanguageText.CultureVC_food), 
						ImageName= "culture_food.jpg",
						Description= Util.GetUIText(UILanguageText.Culture_Food).Trim(),
					});
				cultureData.Add(new ExpandableData () 
					{ 
						Title = Util.GetUIText(UILanguageText.CultureVC_tea), 
						ImageName= "culture_coffee.jpg",
						Description= Util.GetUIText(UILanguageText.Culture_TeaAndTurkishCoffee).Trim(),
					});
				cultureData.Add(new ExpandableData () 
					{ 
						Title = Util.GetUIText(UILanguageText.CultureVC_hospitality), 
						ImageName= "culture_hospitality.jpg",
						Description= Util.GetUIText(UILanguageText.Culture_Hospitality).Trim(),
					});
				cultureData.Add(new ExpandableData () 
					{ 
						Title = Util.GetUIText(UILanguageText.CultureVC_gifts), 
						ImageName= "culture_gifts.jpg",
						Description= Util.GetUIText(UILanguageText.Culture_Gifts).Trim(),
					});
				// Subscribed with the first view only, to match the one removal in OnDestroy.
				UltIstManager.LanguageChanged += this.OnLanguageChanged;
			}
			return view;
		}

		public override void OnStart()
		{
			base.OnStart();
			// A new adapter on every start, so each start begins with an empty image cache and
			// decodes the group images again.
			cultureExpandableListview.SetAdapter(new ExpandableListViewAdapter (Activity, cultureData));
		}

		public override void OnResume()
		{
			base.OnResume();
		}

		public override void OnPause()
		{
			base.OnPause();
		}

		public override void OnStop()
		{
			base.OnStop();
			// Removing the adapter on stop drops the list's reference to it and to its cached
			// bitmaps.
			cultureExpandableListview.SetAdapter((ExpandableListViewAdapter)null);
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			UltIstManager.LanguageChanged -= this.OnLanguageChanged;
		}

		public override void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater)
		{
			inflater.Inflate(Resource.Menu.settings_menu, menu);
			base.OnCreateOptionsMenu(menu, inflater);
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			if(item.ItemId == Resource.Id.action_settings)
			{
				var intent = new Intent(Activity, typeof(LanguageActivity));
				// Opens the language screen with the boolean extra Settings set to true; returning
				// true marks the item as handled.
				intent.PutExtra("Settings", true);
				StartActivity(intent);
				return true;
			}
			return base.OnOptionsItemSelected (item);
		}

		private void OnLanguageChanged()
		{
			// Cleared first so the list again holds exactly seven entries, now read in the current
			// language; an adapter made on a later start shows them.
			cultureData.Clear ();
			cultureData.Add(new ExpandableData () 
				{ 
					Title = Util.GetUIText(UILanguageText.CultureVC_QuickFacts), 
					ImageName= "culture_quickfacts.jpg",
					Description= Util.GetUIText(UILanguageText.Culture_QuickFacts).Trim(),
				});
			cultureData.Add(new ExpandableData () 
				{ 
					Title = Util.GetUIText(UILanguageText.CultureVC_bargaining), 
					ImageName= "culture_bargaining.jpg",
					Description= Util.GetUIText(UILanguageText.Culture_Bargaining).Trim(),
				});
			cultureData.Add(new ExpandableData () 
				{ 
					Title = Util.GetUIText(UILanguageText.CultureVC_Hamam), 
					ImageName= "culture_hamam.jpg",
					Description= Util.GetUIText(UILanguageText.Culture_Hamam).Trim(),
				});
			cultureData.Add(new ExpandableData () 
				{ 
					Title = Util.GetUIText(UILanguageText.CultureVC_food), 
					ImageName= "culture_food.jpg",
					Description= Util.GetUIText(UILanguageText.Culture_Food).Trim(),
				});
			cultureData.Add(new ExpandableData () 
				{ 
					Title = Util.GetUIText(UILanguageText.CultureVC_tea), 
					ImageName= "culture_coffee.jpg",
					Description= Util.GetUIText(UILanguageText.Culture_TeaAndTurkishCoffee).Trim(),
				});
			cultureData.Add(new ExpandableData () 
				{ 
					Title = Util.GetUIText(UILanguageText.CultureVC_hospitality), 
					ImageName= "culture_hospitality.jpg",
					Description= Util.GetUIText(UILanguageText.Culture_Hospitality).Trim(),
				});
			cultureData.Add(new ExpandableData () 
				{ 
					Title = Util.GetUIText(UILanguageText.CultureVC_gifts), 
					ImageName= "culture_gifts.jpg",
					Description= Util.GetUIText(UILanguageText.Culture_Gifts).Trim(),
				});
		}
	}

	/// <summary>
	/// Binds a list of ExpandableData to an expandable list, with one group per entry and one child
	/// per group. Rows are recycled through holder objects kept in each view's tag.
	/// </summary>
	public class ExpandableListViewAdapter : BaseExpandableListAdapter
	{
		readonly Activity Context;
		List<ExpandableData> items;
		/// <summary>
		/// Keyed by asset path. Once a bitmap is decoded, every later row showing that path reuses
		/// it for as long as this adapter lives.
		/// </summary>
		public Dictionary<string, Bitmap> imageCache = new Dictionary<string, Bitmap>();

		public ExpandableListViewAdapter(Activity newContext, List<ExpandableData> newList)
		{
			Context = newContext;
			items = newList;
		}

		/// <summary>
		/// These counters only feed the console log lines.
		/// </summary>
		int groupViewCount = 0;
		int childViewCount = 0;
		public override View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent)
		{
			groupViewCount++;
			Console.WriteLine("called getgroupview " + groupViewCount);
			View view = convertView;
			ParentHolder holder = null;
			if (view != null)
				holder = view.Tag as ParentHolder;

			// Taken when there is no recycled view, or when its tag is not a ParentHolder; a fresh
			// row is inflated and its holder stored.
			if (holder == null)
			{
				holder = new ParentHolder();
				view = Context.LayoutInflater.Inflate(Resource.Layout.InfoListviewParentRow, null);
				holder.imageView = view.FindViewById<ImageView> (Resource.Id.infoListviewParentRow_ImageView);
				holder.titleView = view.FindViewById<TextView> (Resource.Id.infoListviewParentRow_TitleView);
				holder.titleView.Typeface = StaticHelper.fontBold;
				view.Tag = holder;
			}
			var item = items[groupPosition];
			holder.titleView.Text = item.Title;
			// Cleared first so a recycled row doesn't show the previous group's image while the
			// new one loads.
			holder.imageView.SetImageDrawable(null);
			GetImage ("InfoImages/" + item.ImageName, holder.imageView);
			return view;
		}

		/// <summary>
		/// Async void, so the call returns at the first await and the bitmap is set later, unless
		/// the row was recycled for another group meanwhile.
		/// </summary>
		async void GetImage(string imageName, ImageView imageview)
		{
			// Records which path this row wants now; a later call for the same view overwrites it.
			imageview.Tag = imageName;
			Bitmap bitmap = null;
			if (!imageCache.TryGetValue (imageName, out bitmap)) {
				bitmap = await StaticHelper.DecodeSampledBitmapFromAssetsAsync (Android.App.Application.Context, imageName, 640, 400);
				// Checked again because another call for the same path may have stored its bitmap
				// during the await; without this check, Add would throw on the duplicate key.
				if (!imageCache.ContainsKey (imageName)) {
					imageCache.Add (imageName, bitmap);
				}
			}
			// If the row was rebound to another group during the await, its tag differs and this
			// bitmap is not shown, though it stays cached.
			if ((string)imageview.Tag == imageName)
				imageview.SetImageBitmap (bitmap);
		}

		public override View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent)
		{
			childViewCount++;
			Console.WriteLine("called getchildview " + childViewCount);
			View view = convertView;
			ChildHolder holder = null;
			if (view != null)
				holder = view.Tag as ChildHolder;

			// Same recycling rule as the group rows, using ChildHolder.
			if (holder == null)
			{
				holder = new ChildHolder();
				view = Context.LayoutInflater.Inflate(Resource.Layout.InfoListviewChildRow, null);
				holder.explanationView = view.FindViewById<TextView> (Resource.Id.infoListviewChildRow_TextView);
				holder.imageInsideView = view.FindViewById<ImageView> (Resource.Id.infoListviewChildRow_ImageView);
				holder.explanationView.Typeface = StaticHelper.fontRegular;
				view.Tag = holder;
			}
			var item = items [groupPosition];
			holder.explanationView.Text = item.Description;
			// Only the help fragment's about section sets InsideImage; its image view is then
			// shown, but the named file is not loaded here.
			if (item.InsideImage != null)
			{
				holder.imageInsideView.Visibility = ViewStates.Visible;
			}else{
				holder.imageInsideView.Visibility = ViewStates.Gone;
			}
			return view;
		}

		public override int GetChildrenCount(int groupPosition)
		{
			// Every group has exactly one child, the description row.
			return 1;
		}

		/// <summary>
		/// Derives from Java.Lang.Object so it can be stored in View.Tag.
		/// </summary>
		private class ChildHolder : Java.Lang.Object
		{
			public TextView explanationView;
			public ImageView imageInsideView;
		}

		public override int GroupCount
		{
			get { return items.Count; }
		}

		public override Java.Lang.Object GetChild(int groupPosition, int childPosition)
		{
			// The row views read items directly, so no child object is exposed; GetGroup likewise
			// returns null.
			return null;
		}

		public override long GetChildId(int groupPosition, int childPosition)
		{
			// Ids are plain positions: the child index here, the group index in GetGroupId.
			return childPosition;
		}

		public override Java.Lang.Object GetGroup(int groupPosition)
		{
			return null;
		}

		public override long GetGroupId(int groupPosition)
		{
			return groupPosition;
		}

		private class ParentHolder : Java.Lang.Object
		{
			public TextView titleView;
			public ImageView imageView;
		}

		public override bool IsChildSelectable(int groupPosition, int childPosition)
		{
			// Child rows accept no selection or click.
			return false;
		}

		public override bool HasStableIds
		{
			get
			{
				return true;
			}
		}
	}

	/// <summary>
	/// One list entry: Title fills the group row, ImageName is a file under InfoImages/ in the
	/// assets, and Description fills the child row.
	/// </summary>
	public class ExpandableData
	{
		public string Title;
		public int ImageID;
		public string Description;
		public string ImageName;
		public string InsideImage;
	}
}
