/*
 * Shows two action bar tabs, public transport and rent-a-car, each as a fragment in the
 * contentLayout frame. When UltIstManager lacks its SQLite platform or database path, it sends the
 * user to MainActivity instead. Fragments are made on first selection, then detached and attached
 * again rather than recreated. TabUnselected begins a transaction and queues a detach, and the
 * next TabSelected adds or attaches its own fragment and commits both at once.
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
	/// Transport activity class with transportation and rent-a-car tabs.
	/// </summary>
	[Activity (Label = "Transport", Theme = "@style/Theme.Discover", ScreenOrientation = ScreenOrientation.Portrait)]
	public class TransportActivity : Activity
	{
		FrameLayout contentLayout;

		/// <summary>
		/// Begun in OnCreate for the first selection and again in each TabUnselected handler. Only
		/// TabSelected commits it.
		/// </summary>
		FragmentTransaction fragmentTransaction;
		Android.App.Fragment transportFrag;
		Android.App.Fragment rentACarFrag;


		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			// Returning early leaves no layout or tabs set up, and MainActivity takes over.
			if (UltIstManager.SqlitePlatform == null || UltIstManager.DatabaseFilePath == null || UltIstManager.DatabaseFilePath == "") {
				StartActivity (typeof(MainActivity));
				this.Finish ();
				return;
			}


			SetContentView (Resource.Layout.Tabbed);


			ActionBar.SetDisplayHomeAsUpEnabled (false);
			this.ActionBar.Title = Util.GetUIText (UILanguageText.TransportTBC_title);
			ActionBar.NavigationMode = ActionBarNavigationMode.Tabs;


			contentLayout = FindViewById<FrameLayout> (Resource.Id.contentLayout);
		
			fragmentTransaction = FragmentManager.BeginTransaction ();

			AddTab(Util.GetUIText(UILanguageText.TransportTBC_public), Resource.Drawable.car,eTransportFragment.Transport);
			AddTab(Util.GetUIText(UILanguageText.TransportTBC_rentacar), Resource.Drawable.car_keys, eTransportFragment.RentACar);
			
			OverridePendingTransition (Resource.Animation.slide_up, Resource.Animation.complete_slide);

		}

		protected override void OnStart ()
		{
			base.OnStart ();

			// Repeats the OnCreate check on each start, including when the activity comes back
			// from the background.
			if (UltIstManager.SqlitePlatform == null || UltIstManager.DatabaseFilePath == null || UltIstManager.DatabaseFilePath == "") {
				StartActivity (typeof(MainActivity));
				this.Finish ();
				return;
			}
		}

		public override void OnBackPressed ()
		{
			base.OnBackPressed ();
			this.Finish ();
		}

		protected override void OnPause ()
		{
			base.OnPause ();
			OverridePendingTransition (Resource.Animation.no_movement, Resource.Animation.slide_down);
		}

		/// <summary>
		/// Drops both fragment references before requesting a garbage collection.
		/// </summary>
		protected override void OnDestroy ()
		{
			base.OnDestroy ();
			transportFrag = null;
			this.rentACarFrag = null;

			GC.Collect ();
		}

		private void AddTab (string tabText, int iconResourceId, eTransportFragment fragmentType)
		{
			
			ActionBar.Tab tab = this.ActionBar.NewTab ();
			tab.SetCustomView (Resource.Layout.TabItem);

			ImageView icon = tab.CustomView.FindViewById<ImageView> (Resource.Id.icon);
			TextView tabNameText = tab.CustomView.FindViewById<TextView> (Resource.Id.tabtext);
			// Tab labels in this activity are fixed at 10 sp.
			tabNameText.SetTextSize (Android.Util.ComplexUnitType.Sp, 10);
			
			icon.SetImageResource (iconResourceId);
			tabNameText.Text = tabText;
			tabNameText.Typeface = StaticHelper.fontRegular;

			tab.TabSelected += (sender, e) => {
				
				// A null field means the fragment was never added. Otherwise the detached instance
				// is attached again, keeping its state.
				if (fragmentType == eTransportFragment.Transport) {
					if (transportFrag == null) {
						transportFrag = new TransportationFragment();
						fragmentTransaction.Add (Resource.Id.contentLayout, transportFrag, "Transport");
					} else {
						fragmentTransaction.Attach (transportFrag);
					}
				
					fragmentTransaction.Commit ();
				} else if (fragmentType == eTransportFragment.RentACar) {
					if (rentACarFrag == null) {
						rentACarFrag = new RentACarFragment();
						fragmentTransaction.Add (Resource.Id.contentLayout, rentACarFrag, "RentACar");
					} else {
						fragmentTransaction.Attach (rentACarFrag);
					}
				
					fragmentTransaction.Commit ();
				}
			};

			tab.TabUnselected += (sender, e) => {
				
				// A fresh transaction is needed because the last one was committed. Its detach
				// goes out with the next tab's commit.
				fragmentTransaction = FragmentManager.BeginTransaction ();
				if (fragmentType == eTransportFragment.Transport) {
					fragmentTransaction.Detach (transportFrag);
				} else if (fragmentType == eTransportFragment.RentACar) {
					fragmentTransaction.Detach (rentACarFrag);
				}
			};
				
			ActionBar.AddTab (tab);
		}
	}


}
