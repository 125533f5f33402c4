/*
 * Shows five information pages as action bar tabs, each one a fragment placed in the same content
 * frame. AddTab wires each tab's select and unselect events. Unselecting a tab begins a new shared
 * transaction and detaches that tab's fragment. Selecting the next tab then adds its fragment on
 * first use, or reattaches the kept one, and commits. A static language event relabels the tabs
 * and drops detached fragments so they get rebuilt; the activity subscribes to it in OnCreate and
 * unsubscribes in OnDestroy.
 */
using System;

using UltimateIstanbul.Core.BL.Managers;
using Android.App;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Widget;
using UltimateIstanbul.Core.Enums;

namespace UltimateIstanbul.AndroidApp
{
	[Activity (Label = "Info", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Theme = "@style/Theme.Discover")]			
	public class InfoActivity : Activity
	{
		FrameLayout contentLayout;
		/// <summary>
		/// Shared by the tab events: the old tab's unselect handler begins it, and the new tab's
		/// select handler adds or attaches and commits, so both changes land in one commit.
		/// </summary>
		FragmentTransaction fragmentTransaction;
		/// <summary>
		/// Each stays null until its tab is first selected, which creates it. OnDestroy sets all of
		/// them back to null. OnLanguageChanged does the same for detached ones other than this
		/// one, so the next selection creates a fresh instance.
		/// </summary>
		Fragment cultureFrag;
		Fragment wikiFrag;
		Fragment souvenirsFrag;
		Fragment helpFrag;
		Fragment itenaryFrag;

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			// If the manager has no database platform or file path set, the app goes back to
			// MainActivity and this activity closes; the return skips building the tabs.
			if(UltIstManager.SqlitePlatform == null || UltIstManager.DatabaseFilePath == null || UltIstManager.DatabaseFilePath == "")
			{				
				this.StartActivity(typeof(MainActivity));
				this.Finish();
				return;
			}
			SetContentView (Resource.Layout.InfoDetail);

			ActionBar.SetDisplayHomeAsUpEnabled (false);
			ActionBar.Title = Util.GetUIText (UILanguageText.InfoTBC_title);
			ActionBar.NavigationMode = ActionBarNavigationMode.Tabs;

			contentLayout = FindViewById<FrameLayout> (Resource.Id.infoContent);

			// Begun before any tab is added, because adding the first tab to an empty action bar
			// selects it, and that tab's select handler commits this transaction.
			fragmentTransaction = FragmentManager.BeginTransaction();

			// This order must match the indices 0 to 4 that OnLanguageChanged uses to relabel the
			// tabs.
			AddTab(Util.GetUIText(UILanguageText.InfoTBC_culture), Resource.Drawable.info_icon_culture, eInfoFragment.Culture);
			AddTab(Util.GetUIText(UILanguageText.InfoTBC_wiki), Resource.Drawable.info_icon_wiki, eInfoFragment.Wiki);
			AddTab(Util.GetUIText(UILanguageText.InfoTBC_gift), Resource.Drawable.info_icon_gift, eInfoFragment.Souvenirs);
			AddTab(Util.GetUIText(UILanguageText.InfoTBC_help), Resource.Drawable.info_icon_help, eInfoFragment.Help);
			AddTab(Util.GetUIText(UILanguageText.InfoTBC_tour), Resource.Drawable.info_icon_itenaries, eInfoFragment.Itineraries);

			OverridePendingTransition(Resource.Animation.abc_slide_in_right, Resource.Animation.abc_slide_out_left);

			UltIstManager.LanguageChanged += OnLanguageChanged;
		}

		protected override void OnStart ()
		{
			base.OnStart ();
			// The same check runs on every start; there is no return because nothing follows it.
			if(UltIstManager.SqlitePlatform == null || UltIstManager.DatabaseFilePath == null || UltIstManager.DatabaseFilePath == "")
			{				
				this.StartActivity(typeof(MainActivity));
				this.Finish();
			}
		}

		public override void OnBackPressed ()
		{
			base.OnBackPressed ();
			this.Finish();
		}

		protected override void OnPause ()
		{
			base.OnPause ();
			// Reverse slide, mirroring the entry animation set in OnCreate.
			OverridePendingTransition(Resource.Animation.abc_slide_in_left, Resource.Animation.abc_slide_out_right);
		}

		protected override void OnDestroy ()
		{
			base.OnDestroy ();
			// The event is static, so without this it keeps a reference to this activity and still
			// calls it after destroy.
			UltIstManager.LanguageChanged -= OnLanguageChanged;
			cultureFrag = null;
			wikiFrag = null;
			souvenirsFrag = null;
			helpFrag = null;
			itenaryFrag = null;

			System.GC.Collect ();
		}

		private void AddTab (string tabText, int iconResourceId, eInfoFragment fragmentType)
		{
			var tab = this.ActionBar.NewTab ();
			tab.SetCustomView(Resource.Layout.ActionBarTabView);
			ImageView ImageIconView = (ImageView)tab.CustomView.FindViewById (Resource.Id.TabImageIcon);
			TextView TextIconView = (TextView)tab.CustomView.FindViewById (Resource.Id.TabTextIcon);
			ImageIconView.SetImageResource (iconResourceId);
			TextIconView.Text = tabText;
			TextIconView.Typeface = StaticHelper.fontRegular;
			// Captures fragmentType, so each tab's handlers touch only its own fragment. This runs
			// after the previous tab's unselect handler has begun a fresh transaction.
			tab.TabSelected += (sender, e) =>
			{
				if(fragmentType == eInfoFragment.Culture)
				{
					if(cultureFrag ==null)
					{
						// On first selection the fragment is created and added with a tag. Later
						// selections reattach the detached instance, which keeps its fields.
						cultureFrag = new InfoCultureFragment();
						fragmentTransaction.Add (Resource.Id.infoContent, cultureFrag, "Culture");
					}else{
						fragmentTransaction.Attach (cultureFrag);
					}
					fragmentTransaction.Commit ();return;
				}
				if(fragmentType == eInfoFragment.Wiki)
				{
					if(wikiFrag ==null)
					{
						wikiFrag = new InfoWikiFragment();
						fragmentTransaction.Add (Resource.Id.infoContent, wikiFrag, "Wiki");
					}else{
						fragmentTransaction.Attach (wikiFrag);
					}
					fragmentTransaction.Commit ();return;
				}
				if(fragmentType == eInfoFragment.Souvenirs)
				{
					if(souvenirsFrag ==null)
					{
						souvenirsFrag = new InfoSouvenirsFragment();
						fragmentTransaction.Add (Resource.Id.infoContent, souvenirsFrag, "Souvenirs");
					}else{
						fragmentTransaction.Attach (souvenirsFrag);
					}
					fragmentTransaction.Commit ();return;
				}
				if(fragmentType == eInfoFragment.Help)
				{
					if(helpFrag ==null)
					{
						helpFrag = new InfoHelpFragment();
						fragmentTransaction.Add (Resource.Id.infoContent, helpFrag, "Help");
					}else{
						fragmentTransaction.Attach (helpFrag);
					}
					fragmentTransaction.Commit ();return;
				}
				if(fragmentType == eInfoFragment.Itineraries)
				{
					if(itenaryFrag ==null)
					{
						itenaryFrag = new InfoItenariesFragment();
						fragmentTransaction.Add (Resource.Id.infoContent, itenaryFrag, "Itenary");
					}else{
						fragmentTransaction.Attach (itenaryFrag);
					}
					fragmentTransaction.Commit ();
				}
				return;
			};
			tab.TabUnselected += (sender, e) =>
			{
				// A committed transaction can't be committed again, so a new one is begun here; it
				// stays open for the next tab's select handler to commit.
				fragmentTransaction = FragmentManager.BeginTransaction ();
				if(fragmentType == eInfoFragment.Culture)
				{
					fragmentTransaction.Detach (cultureFrag);return;
				}
				if(fragmentType == eInfoFragment.Wiki)
				{
					fragmentTransaction.Detach (wikiFrag);return;
				}
				if(fragmentType == eInfoFragment.Souvenirs)
				{
					fragmentTransaction.Detach (souvenirsFrag);return;
				}
				if(fragmentType == eInfoFragment.Help)
				{
					fragmentTransaction.Detach (helpFrag);return;
				}
				if(fragmentType == eInfoFragment.Itineraries)
				{
					fragmentTransaction.Detach (itenaryFrag);
				}
				return;
			};
			this.ActionBar.AddTab(tab);
		}

		private void OnLanguageChanged()
		{
			// The index follows the AddTab order in OnCreate; for example, index 2 is the
			// souvenirs tab.
			for(int i = 0; i < ActionBar.TabCount;i++)
			{
				ActionBar.Tab t = ActionBar.GetTabAt(i);
				TextView text = (TextView)t.CustomView.FindViewById (Resource.Id.TabTextIcon);
				if(i == 0)
				{
					text.Text = Util.GetUIText(UILanguageText.InfoTBC_culture);
				}else if(i == 1)
				{
					text.Text = Util.GetUIText(UILanguageText.InfoTBC_wiki);
				}else if(i == 2)
				{
					text.Text = Util.GetUIText(UILanguageText.InfoTBC_gift);
				}else if(i == 3)
				{
					text.Text = Util.GetUIText(UILanguageText.InfoTBC_help);
				}else if(i == 4)
				{
					text.Text = Util.GetUIText(UILanguageText.InfoTBC_tour);
				}
			}
			ActionBar.Title = Util.GetUIText (UILanguageText.InfoTBC_title);
			// Every detached fragment except the culture one is removed here, so on its next
			// selection it is rebuilt with texts in the new language. The shown fragment stays for
			// its tab to detach; reattached, it builds its view again. The culture fragment
			// refills its own data when the language changes.
			if(wikiFrag != null && wikiFrag.IsDetached)
			{
				FragmentManager.BeginTransaction ().Remove (wikiFrag).CommitAllowingStateLoss ();
				wikiFrag = null;
			}
			if(itenaryFrag != null && itenaryFrag.IsDetached)
			{
				FragmentManager.BeginTransaction ().Remove (itenaryFrag).CommitAllowingStateLoss ();
				itenaryFrag = null;
			}
			if(souvenirsFrag != null && souvenirsFrag.IsDetached)
			{
				FragmentManager.BeginTransaction ().Remove (souvenirsFrag).CommitAllowingStateLoss ();
				souvenirsFrag = null;
			}
			if(helpFrag != null && helpFrag.IsDetached)
			{
				FragmentManager.BeginTransaction ().Remove (helpFrag).CommitAllowingStateLoss ();
				helpFrag = null;
			}
			System.GC.Collect ();
		}
	}
}
