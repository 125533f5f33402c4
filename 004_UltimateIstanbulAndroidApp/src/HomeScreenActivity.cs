/*
 * Runs the home screen: six section buttons, a sliding promotional drawer, sponsor logos and
 * rotating full-screen ads shown between sections. OnCreate wires every view and click handler.
 * The section buttons share one flow: count the press, record the chosen section in
 * tSelectedActivity, then either open it directly or go through ShowRotatingAd. A displayed ad is
 * dismissed by its top bar, the back key or a return from WebActivity, and each of these ends in
 * OpenSelectedPage. The activity subscribes to UltIstManager.LanguageChanged in OnCreate and
 * unsubscribes in OnDestroy, so button texts follow the current language.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Android.Graphics;
using Android.Provider;
using Android.Net;
using Android.OS;

using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.BL.Managers;

using Xamarin;
using Android.Media;
using UltimateIstanbul.Core.Enums;
using System.Collections.Generic;

namespace UltimateIstanbul.AndroidApp
{
	[Activity(Label = "Discover Istanbul", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]
	public class HomeScreenActivity : Activity
	{
		RelativeLayout discoverButton;
		RelativeLayout liveButton;
		RelativeLayout transportButton;
		RelativeLayout infoButton;
		RelativeLayout mapButton;
		RelativeLayout tfzButton;
		TextView discoverText;
		TextView liveText;
		TextView transportText;
		TextView infoText;
		TextView mapText;
		TextView tfzText;
		Boolean isAveaOpen = false;
		RelativeLayout rotatingAdsLayout;
		ImageView rotatingAdImage;
		RelativeLayout rlRotatingAdTopBar;
		ImageView ivRotatingAdTopCloseIcon;
		TextView tvRotatingAdTopText;
		/// <summary>
		/// Maps each section activity to whether its button has been pressed before. A value is
		/// false until the first press, which opens the section without an ad. All six keys are
		/// added in OnCreate, so the click handlers' indexer lookups find their key.
		/// </summary>
		Dictionary<Type, Boolean> mainButtonsFirstClick = new Dictionary<Type, Boolean>();
		List<RotatingAd> lRotatingAds;
		RotatingAd raCurrent = new RotatingAd();
		ImageView turkTelekomLogo;
		bool bOpenedBefore = false;

		/// <summary>
		/// Section to open once any ad is dismissed; every main button sets it before
		/// OpenSelectedPage or ShowRotatingAd reads it.
		/// </summary>
		public Type tSelectedActivity;

		/// <summary>
		/// Counts every main-button press, first presses included; ShowRotatingAd shows an ad only
		/// when this count is even.
		/// </summary>
		int iAdShowCount = 0;
		/// <summary>
		/// Index of the next ad in StaticHelper.lRotatingAds, advanced round-robin by
		/// SelectRotatingAdToShow.
		/// </summary>
		int iCurrentAd = 0;
		/// <summary>
		/// True while an ad is on screen. OnBackPressed uses it to dismiss the ad instead of
		/// leaving, and OpenSelectedPage clears it.
		/// </summary>
		bool isAdVisible = false;
		/// <summary>
		/// Set when the ad image opens WebActivity, so the next OnResume opens the selected section
		/// instead of resetting the ad views.
		/// </summary>
		bool bFromWebActivity = false;

		protected async override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// Go back to the Main activity if the sqlite platform or the location of the sqlite database is unknown
			if (UltIstManager.SqlitePlatform == null || UltIstManager.DatabaseFilePath == null || UltIstManager.DatabaseFilePath == "")
			{
				// Returns early after starting MainActivity, so none of the views or handlers
				// below are set up on this path.
				this.StartActivity(typeof(MainActivity));
				this.Finish();
				return;
			}

			SetContentView(Resource.Layout.HomeScreenActivity);

			rlRotatingAdTopBar = FindViewById<RelativeLayout>(Resource.Id.rlRotatingAdTopBar);
			ivRotatingAdTopCloseIcon = FindViewById<ImageView>(Resource.Id.ivRotatingAdTopCloseIcon);
			tvRotatingAdTopText = FindViewById<TextView>(Resource.Id.tvRotatingAdTopText);

			// The ad top bar starts hidden; ShowRotatingAd reveals it only while an ad is
			// displayed.
			rlRotatingAdTopBar.Visibility = ViewStates.Gone;
			ivRotatingAdTopCloseIcon.Visibility = ViewStates.Gone;
			tvRotatingAdTopText.Visibility = ViewStates.Gone;

			mainButtonsFirstClick.Add(typeof(DiscoverActivity), false);
			mainButtonsFirstClick.Add(typeof(LiveActivity), false);
			mainButtonsFirstClick.Add(typeof(MapActivity), false);
			mainButtonsFirstClick.Add(typeof(TaxFreeZoneActivity), false);
			mainButtonsFirstClick.Add(typeof(TransportActivity), false);
			mainButtonsFirstClick.Add(typeof(InfoActivity), false);

			discoverButton = FindViewById<RelativeLayout>(Resource.Id.discoverButton);
			discoverText = FindViewById<TextView>(Resource.Id.discoverText);
			discoverButton.Click += delegate
			{
				// Example with two sections: the first Discover press makes the count 1 and opens
				// Discover, and the first Live press makes it 2 and opens Live. A second Discover
				// press makes 3, which is odd, so ShowRotatingAd opens Discover. A second Live
				// press makes 4 and shows an ad. The other five buttons repeat this handler with
				// their own section and tracking name.
				iAdShowCount++;
				this.tSelectedActivity = typeof(DiscoverActivity);

				if (mainButtonsFirstClick[this.tSelectedActivity])
				{
					ShowRotatingAd(true);
				}
				else
				{
					mainButtonsFirstClick[this.tSelectedActivity] = true;
					OpenSelectedPage();
				}

				Dictionary<string, string> metaData = new Dictionary<string, string>();
				metaData.Add("button_name", "Discover");
				Insights.Track("main_screen_button_press", metaData);
			};

			liveButton = FindViewById<RelativeLayout>(Resource.Id.liveButton);
			liveText = FindViewById<TextView>(Resource.Id.liveText);
			liveButton.Click += delegate
			{
				iAdShowCount++;
				this.tSelectedActivity = typeof(LiveActivity);

				if (mainButtonsFirstClick[this.tSelectedActivity])
				{
					ShowRotatingAd(true);
				}
				else
				{
					mainButtonsFirstClick[this.tSelectedActivity] = true;
					OpenSelectedPage();
				}

				Dictionary<string, string> metaData = new Dictionary<string, string>();
				metaData.Add("button_name", "Live");
				Insights.Track("main_screen_button_press", metaData);
			};

			transportButton = FindViewById<RelativeLayout>(Resource.Id.transportButton);
			transportText = FindViewById<TextView>(Resource.Id.transportText);
			transportButton.Click += delegate
			{
				iAdShowCount++;
				this.tSelectedActivity = typeof(TransportActivity);

				if (mainButtonsFirstClick[this.tSelectedActivity])
				{
					ShowRotatingAd(true);
				}
				else
				{
					mainButtonsFirstClick[this.tSelectedActivity] = true;
					OpenSelectedPage();
				}

				Dictionary<string, string> metaData = new Dictionary<string, string>();
				metaData.Add("button_name", "Transport");
				Insights.Track("main_screen_button_press", metaData);
			};

			infoButton = FindViewById<RelativeLayout>(Resource.Id.infoButton);
			infoText = FindViewById<TextView>(Resource.Id.infoText);
			infoButton.Click += delegate
			{
				iAdShowCount++;
				this.tSelectedActivity = typeof(InfoActivity);

				if (mainButtonsFirstClick[this.tSelectedActivity])
				{
					ShowRotatingAd(true);
				}
				else
				{
					mainButtonsFirstClick[this.tSelectedActivity] = true;
					OpenSelectedPage();
				}

				Dictionary<string, string> metaData = new Dictionary<string, string>();
				metaData.Add("button_name", "Info");
				Insights.Track("main_screen_button_press", metaData);
			};

			mapButton = FindViewById<RelativeLayout>(Resource.Id.mapButton);
			mapText = FindViewById<TextView>(Resource.Id.mapText);
			mapButton.Click += delegate
			{
				iAdShowCount++;
				this.tSelectedActivity = typeof(MapActivity);

				if (mainButtonsFirstClick[this.tSelectedActivity])
				{
					ShowRotatingAd(true);
				}
				else
				{
					mainButtonsFirstClick[this.tSelectedActivity] = true;
					OpenSelectedPage();
				}

				Dictionary<string, string> metaData = new Dictionary<string, string>();
				metaData.Add("button_name", "Map");
				Insights.Track("main_screen_button_press", metaData);
			};

			tfzButton = FindViewById<RelativeLayout>(Resource.Id.tfzButton);
			tfzText = FindViewById<TextView>(Resource.Id.tfzText);
			tfzButton.Click += delegate
			{
				iAdShowCount++;
				this.tSelectedActivity = typeof(TaxFreeZoneActivity);

				if (mainButtonsFirstClick[this.tSelectedActivity])
				{
					ShowRotatingAd(true);
				}
				else
				{
					mainButtonsFirstClick[this.tSelectedActivity] = true;
					OpenSelectedPage();
				}

				Dictionary<string, string> metaData = new Dictionary<string, string>();
				metaData.Add("button_name", "tfz");
				Insights.Track("main_screen_button_press", metaData);
			};
			// Subscribed here and removed in OnDestroy; the handler is also called directly below
			// so the texts are set on first display.
			UltIstManager.LanguageChanged += OnLanguageChanged;

			setFonts();
			OnLanguageChanged();

			SlidingDrawer slidingDrawer = FindViewById<SlidingDrawer>(Resource.Id.thySlidingDrawer);
			var thyLogo = FindViewById<ImageView>(Resource.Id.thyLogo);
			var thyText = FindViewById<ImageView>(Resource.Id.thyText);

			var thyBlueBack = FindViewById<LinearLayout>(Resource.Id.thyBlueBack);

			var thyTouristanbulBtn = FindViewById<RelativeLayout>(Resource.Id.thyTouristanbulBtn);
			var thyTouristanbulText = FindViewById<TextView>(Resource.Id.thyTouristanbulText);

			var thyFlyTurkishBtn = FindViewById<RelativeLayout>(Resource.Id.thyFlyTurkishBtn);
			var thyFlyTurkishText = FindViewById<TextView>(Resource.Id.thyFlyTurkishText);

			thyTouristanbulText.Typeface = StaticHelper.fontBold;
			thyFlyTurkishText.Typeface = StaticHelper.fontBold;

			turkTelekomLogo = FindViewById<ImageView>(Resource.Id.turkTelekomLogo);
			var turkTelekomText = FindViewById<ImageView>(Resource.Id.turkTelekomText);

			rotatingAdsLayout = FindViewById<RelativeLayout>(Resource.Id.rotatingAdsLayout);
			rotatingAdImage = FindViewById<ImageView>(Resource.Id.rotatingAdImage);

			// Tapping the ad's top bar dismisses it by opening the selected section.
			rlRotatingAdTopBar.Click += delegate
			{
				ShowRotatingAd(false);
			};

			thyTouristanbulBtn.Click += delegate
			{
				Insights.Track("THY_touristanbul_clicked");
				Intent webActivityIntent = new Intent(this, typeof(WebActivity));
				webActivityIntent.PutExtra("URL", "http://www.istanbulinhours.com");
				webActivityIntent.PutExtra("TITLE", "TOURISTANBUL");
				this.StartActivity(webActivityIntent);
			};

			thyFlyTurkishBtn.Click += delegate
			{
				Insights.Track("THY_fly_turkish_clicked");
				Intent webActivityIntent = new Intent(this, typeof(WebActivity));
				webActivityIntent.PutExtra("URL", "https://play.google.com/store/apps/details?id=com.thy.mobile");
				webActivityIntent.PutExtra("TITLE", "FLY TURKISH");
				this.StartActivity(webActivityIntent);
			};

			// Turkish gets one logo image and every other language the English one;
			// OnLanguageChanged repeats this choice when the language changes.
			var aveaMobileLogo = FindViewById<ImageView>(Resource.Id.aveaMobileLogo);
			if (UltIstManager.SelectedLanguage == Languages.Turkish)
			{
				aveaMobileLogo.SetImageResource(Resource.Drawable.UI_ns_mobile_logo);
			}
			else { aveaMobileLogo.SetImageResource(Resource.Drawable.UI_ns_mobile_logo_eng); }
			aveaMobileLogo.Click += delegate
			{
				Insights.Track("Avea_home_screen_ad_clicked");
				Intent webActivityIntent = new Intent(this, typeof(WebActivity));
				if (UltIstManager.SelectedLanguage == Languages.Turkish)
				{
					webActivityIntent.PutExtra("URL", "http://avea.com.tr/web/AveaWifi");
				}
				else
				{
					webActivityIntent.PutExtra("URL", "http://www.avea.com.tr/web/en/RoamingInTurkey/FreeWIFI");
				}
				webActivityIntent.PutExtra("TITLE", "AVEA");
				this.StartActivity(webActivityIntent);
			};

			// When StaticHelper.internetConnectivity is true, the ad opens its own URL in
			// WebActivity and the section follows when this screen resumes. Otherwise the ad is
			// skipped and the section opens at once.
			rotatingAdImage.Click += delegate
			{
				if (StaticHelper.internetConnectivity)
				{
					bFromWebActivity = true;
					Intent webActivityIntent = new Intent(this, typeof(WebActivity));
					webActivityIntent.PutExtra("URL", raCurrent.sUrl);
					webActivityIntent.PutExtra("TITLE", raCurrent.sName);
					this.StartActivity(webActivityIntent);
				}
				else
					OpenSelectedPage();
			};

			#region     SLIDING DRAWER STUFF
			ImageView thyBackImage = FindViewById<ImageView>(Resource.Id.thyBackImage);
			ImageView thyUpImage = FindViewById<ImageView>(Resource.Id.thyUpImage);
			// On opening, the text slides up first and the logo follows 200 ms later. The blue
			// panel and back image appear only once the text animation ends. Animations are loaded
			// anew on each event, so each AnimationEnd handler belongs to a single run.
			slidingDrawer.DrawerOpen += delegate
			{
				Insights.Track("THY_home_screen_button_clicked");
				thyUpImage.Visibility = ViewStates.Invisible;
				Animation animThyTextSlideUp = AnimationUtils.LoadAnimation(this, Resource.Animation.thyTextSlideUp);
				Animation animThyLogoSlideUp = AnimationUtils.LoadAnimation(this, Resource.Animation.thyLogoSlideUp);
				Animation fadeInAnim = AnimationUtils.LoadAnimation(this, Resource.Animation.fade_in);
				animThyLogoSlideUp.StartOffset = 200;

				animThyTextSlideUp.AnimationEnd += delegate
				{
					thyBlueBack.StartAnimation(fadeInAnim);
					thyBlueBack.Visibility = ViewStates.Visible;
					thyBackImage.Visibility = ViewStates.Visible;
				};

				thyText.StartAnimation(animThyTextSlideUp);
				thyLogo.StartAnimation(animThyLogoSlideUp);
			};


			// Closing reverses the drawer: the back image hides at once, the text plays the
			// fade_in animation after 250 ms, and the logo slides down.
			slidingDrawer.DrawerClose += delegate
			{
				thyBackImage.Visibility = ViewStates.Invisible;
				Animation fadeOutAnim = AnimationUtils.LoadAnimation(this, Resource.Animation.fade_in);
				Animation animThyTextSlideDown = AnimationUtils.LoadAnimation(this, Resource.Animation.thyTextSlideUp);
				Animation animThyLogoSlideDown = AnimationUtils.LoadAnimation(this, Resource.Animation.thyLogoSlideDown);
				fadeOutAnim.StartOffset = 250;

				thyBlueBack.StartAnimation(animThyTextSlideDown);
				thyText.StartAnimation(fadeOutAnim);
				thyLogo.StartAnimation(animThyLogoSlideDown);

				// Attached after the animation is started, which still comes before its end,
				// because the animation advances only after this handler returns on the UI thread.
				// The up arrow therefore reappears once the logo is down.
				animThyLogoSlideDown.AnimationEnd += delegate
				{
					thyUpImage.Visibility = ViewStates.Visible;
				};
			};
			#endregion
			var centerButton = FindViewById<RelativeLayout>(Resource.Id.centerButton);

			// Reads the OpenedBefore flag from private shared preferences; if the flag is absent,
			// this counts as a first launch.
			ISharedPreferences check = Android.App.Application.Context.GetSharedPreferences("DiscoverIstanbul.preferences", FileCreationMode.Private);

			if (check == null)
				bOpenedBefore = false;
			else
			{
				if (check.Contains("OpenedBefore"))
					bOpenedBefore = check.GetBoolean("OpenedBefore", false);
				else
					bOpenedBefore = false;
			}

			// On first launch this writes OpenedBefore as true with Commit, so later launches read
			// it back as true.
			if (!bOpenedBefore)
			{
				ISharedPreferencesEditor editor = check.Edit();
				editor.PutBoolean("OpenedBefore", true);
				editor.Commit();
			}

			// Applies the entry animation when this screen opens, before the await below returns to
			// the framework. OnPause sets the transition used when the screen is left.
			this.OverridePendingTransition(Resource.Animation.enter, Resource.Animation.exit);

			// Identifies the user to Insights only when a current user with a nonzero CountryID is
			// set. The country name comes from an awaited database lookup, so OnCreate returns to
			// the framework here and resumes afterwards.
			if (UltIstManager.CurrentUser != null && UltIstManager.CurrentUser.CountryID != 0)
			{
				Country userCountry = await UltIstManager.GetItem<Country>(UltIstManager.CurrentUser.CountryID);

				Dictionary<string, string> insightsUserMetaData = new Dictionary<string, string>
					{
						{ "UserId", UltIstManager.CurrentUser.Id.ToString() },
						{ "Email", UltIstManager.CurrentUser.Mail },
						{ "Country", userCountry.Name },
						{ "Language", UltIstManager.CurrentUser.Language.ToString() },
						{ "Sign-Up Date", UltIstManager.CurrentUser.SignUpDate.ToString() },
					};

				Xamarin.Insights.Identify(UltIstManager.CurrentUser.Id.ToString(), insightsUserMetaData);
			}

			// Runs after the awaited lookup completes, or straight away when no user qualifies.
			lRotatingAds = StaticHelper.lRotatingAds;
		}

		/// <summary>
		/// While an ad is shown, back dismisses it and opens the chosen section rather than leaving
		/// the home screen.
		/// </summary>
		public override void OnBackPressed()
        {
			if (isAdVisible)
			{
				ShowRotatingAd(false);
				return;
			}

            base.OnBackPressed();
            this.Finish();
        }

		/// <summary>
		/// Picks raCurrent round-robin: with three ads, iCurrentAd goes 0, 1, 2 and wraps to 0, so
		/// the ads shown are 0, 1, 2, 0 and so on. If the index is not below the list count,
		/// raCurrent and the index stay as they are.
		/// </summary>
		public void SelectRotatingAdToShow()
		{
			if (iCurrentAd < StaticHelper.lRotatingAds.Count)
			{
				raCurrent = StaticHelper.lRotatingAds[iCurrentAd];

				iCurrentAd++;
				if (iCurrentAd == StaticHelper.lRotatingAds.Count)
					iCurrentAd = 0;
			}
		}

		/// <summary>
		/// Clears the ad flag before starting the section, so a later back press on this screen
		/// finishes it normally.
		/// </summary>
		private void OpenSelectedPage()
		{
			this.isAdVisible = false;
			this.StartActivity(tSelectedActivity);
		}

		/// <summary>
		/// With bShow false, or on an odd count, this opens the selected section instead of showing
		/// an ad. With an empty ad list it resets the views to the logo and opens the section.
		/// </summary>
		public void ShowRotatingAd(bool bShow)
		{
			// With no ads, every ad view is hidden, the sponsor logo is shown and the section
			// opens, whatever bShow says.
			if (StaticHelper.lRotatingAds.Count == 0)
			{
				rlRotatingAdTopBar.Visibility = ViewStates.Gone;
				ivRotatingAdTopCloseIcon.Visibility = ViewStates.Gone;
				tvRotatingAdTopText.Visibility = ViewStates.Gone;

				rotatingAdsLayout.Visibility = ViewStates.Gone;
				rotatingAdImage.Visibility = ViewStates.Gone;
				turkTelekomLogo.Visibility = ViewStates.Visible;
				this.OpenSelectedPage();
			}
			else
			{
				if (bShow)
				{
					// Only even counts show an ad. For example, a fourth button press shows one
					// and a fifth goes straight to the section.
					if (iAdShowCount % 2 == 0)
					{
						isAdVisible = true;
						SelectRotatingAdToShow();

						// The ad replaces the sponsor logo; OnResume and the empty-list path
						// restore it.
						turkTelekomLogo.Visibility = ViewStates.Gone;

						rotatingAdsLayout.Visibility = ViewStates.Visible;
						rotatingAdImage.Visibility = ViewStates.Visible;

						rlRotatingAdTopBar.Visibility = ViewStates.Visible;
						ivRotatingAdTopCloseIcon.Visibility = ViewStates.Visible;
						tvRotatingAdTopText.Visibility = ViewStates.Visible;
						tvRotatingAdTopText.Text = raCurrent.sName;

						// The image is read from the app assets under AdImages, using the current
						// ad's image file name.
						string filePath = string.Format("AdImages/{0}", raCurrent.sAdImage);
						Bitmap b = StaticHelper.DecodeSampledBitmapFromAssets(this, filePath);
						rotatingAdImage.SetImageBitmap(b);
						b.Dispose();
					}
					else
					{
						this.OpenSelectedPage();
					}
				}
				else
				{
					this.OpenSelectedPage();
				}
			}
		}

		/// <summary>
		/// Repeats OnCreate's database check on every start, sending the user to MainActivity when
		/// the platform or file path is unset.
		/// </summary>
		protected override void OnStart()
		{
			base.OnStart();

			if (UltIstManager.SqlitePlatform == null || UltIstManager.DatabaseFilePath == null || UltIstManager.DatabaseFilePath == "")
			{
				this.StartActivity(typeof(MainActivity));
				this.Finish();
			}
		}

		protected override void OnResume()
		{
			base.OnResume();

			// A normal return hides any ad left from before and shows the sponsor logo again.
			if (!this.bFromWebActivity)
			{
				turkTelekomLogo.Visibility = ViewStates.Visible;

				rlRotatingAdTopBar.Visibility = ViewStates.Gone;
				ivRotatingAdTopCloseIcon.Visibility = ViewStates.Gone;
				tvRotatingAdTopText.Visibility = ViewStates.Gone;

				rotatingAdsLayout.Visibility = ViewStates.Gone;
				rotatingAdImage.Visibility = ViewStates.Gone;
			}
			else
			{
				// Returning from the ad's web page clears the flag and continues to the section
				// that the ad interrupted.
				bFromWebActivity = false;
				this.OpenSelectedPage();
			}
		}

		protected override void OnPause()
		{
			base.OnPause();
			this.OverridePendingTransition(Resource.Animation.exitStay, Resource.Animation.stayEnter);
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			// Unsubscribes so UltIstManager.LanguageChanged no longer calls into this activity
			// after it is destroyed.
			UltIstManager.LanguageChanged -= OnLanguageChanged;
		}

		/// <summary>
		/// Changes the fonts of the main button texts to the regular font
		/// </summary>
		void setFonts()
		{
			this.discoverText.Typeface = StaticHelper.fontRegular;
			this.liveText.Typeface = StaticHelper.fontRegular;
			this.mapText.Typeface = StaticHelper.fontRegular;
			this.transportText.Typeface = StaticHelper.fontRegular;
			this.infoText.Typeface = StaticHelper.fontRegular;
		}

		private void OnLanguageChanged()
		{
			// Each text view is checked for null before use; the texts come from Util.GetUIText
			// for the current language.
			if (discoverText != null)
			{
				discoverText.Text = Util.GetUIText(UILanguageText.HomeVC_discoverButton);
			}

			if (liveText != null)
			{
				liveText.Text = Util.GetUIText(UILanguageText.HomeVC_liveButton);
			}

			if (transportText != null)
			{
				transportText.Text = Util.GetUIText(UILanguageText.HomeVC_transportButton);
			}

			if (infoText != null)
			{
				infoText.Text = Util.GetUIText(UILanguageText.HomeVC_infoButton);
			}

			if (mapText != null)
			{
				mapText.Text = Util.GetUIText(UILanguageText.HomeVC_mapButton);
			}

			// Looked up again here rather than kept in a field; Turkish selects one logo and every
			// other language the English one.
			var aveaMobileLogo = FindViewById<ImageView>(Resource.Id.aveaMobileLogo);
			if (UltIstManager.SelectedLanguage == Languages.Turkish)
			{
				aveaMobileLogo.SetImageResource(Resource.Drawable.UI_ns_mobile_logo);
			}
			else { aveaMobileLogo.SetImageResource(Resource.Drawable.UI_ns_mobile_logo_eng); }
		}
	}
}
