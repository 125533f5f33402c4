/*
 * Collects the user's email and country, sends the shared user record to the server when online,
 * then opens the home screen or returns to settings. OnCreate checks the database, subscribes
 * OnLanguageChanged to UltIstManager.LanguageChanged (removed again in OnDestroy) and wires the
 * buttons. It then awaits the country list before filling the spinner and preselecting the stored
 * country. Next validates the email, requires a country outside settings, and copies language,
 * email and country onto loginUser before saving. The spinner handler keeps selectedCountry, which
 * Next reads.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using UltimateIstanbul.Core;
using UltimateIstanbul.Core.BL;
using Android.Preferences;
using Android.Content;
using UltimateIstanbul.Core.BL.Managers;
using System.Collections.Generic;
using UltimateIstanbul.Core.Enums;
using Insight = Xamarin.Insights;

namespace UltimateIstanbul.AndroidApp
{
    [Activity(Label = "Login", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait, Theme = "@android:style/Theme.NoTitleBar")]
    public class UserActivity : Activity
    {
        Button btnNext;
        Button btnCancel;
        /// <summary>
        /// With a current user, that same object is edited; otherwise a new one is made.
        /// </summary>
        User loginUser = UltIstManager.CurrentUser != null ? UltIstManager.CurrentUser : new User();
        Country selectedCountry;

        /// <summary>
        /// As async void, OnCreate returns to Android at the await on the country list, so the
        /// buttons work before the spinner has an adapter. A Next tap in that window finds
        /// selectedCountry null and, outside settings, shows the country alert.
        /// </summary>
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The layout is set before the database check, so the views exist even when the check
            // ends OnCreate.
            this.SetContentView(Resource.Layout.UserInfoScreen);
            if (UltIstManager.SqlitePlatform == null || UltIstManager.DatabaseFilePath == null || UltIstManager.DatabaseFilePath == "")
            {
                StartActivity(typeof(MainActivity));
                Finish();
                return;
            }
            var isSettings = Intent.GetBooleanExtra("Settings", false);

            UltIstManager.LanguageChanged += OnLanguageChanged;
                        
            var email = FindViewById<EditText>(Resource.Id.loginPageEmailText);
            email.Text = loginUser.Mail;

            var spinner = FindViewById<Spinner>(Resource.Id.loginPageCountrySpinner);

            spinner.SetGravity(GravityFlags.CenterVertical);
            spinner.TextAlignment = TextAlignment.Gravity;

            btnNext = FindViewById<Button>(Resource.Id.btnSave);
            btnNext.Click += async (sender, e) =>
            {
                if (!EmailValidation.IsValidEmail(email.Text))
                {
                    AlertView alert = new AlertView(this, Util.GetUIText(UILanguageText.eMailAlertTitle), Util.GetUIText(UILanguageText.emailAlert), Util.GetOKText());
                    return;
                }

                // From settings a country is optional, and the user keeps the stored CountryID.
                if (selectedCountry == null && !isSettings)
                {
                    AlertView alert = new AlertView(this, Util.GetUIText(UILanguageText.CountryAlertTitle), Util.GetUIText(UILanguageText.CountryAlert), Util.GetOKText());
                    return;
                }

                // The language comes from the manager, with None stored as English.
                loginUser.Language = UltIstManager.SelectedLanguage;
                if (loginUser.Language == Core.Enums.Languages.None)
                    loginUser.Language = Core.Enums.Languages.English;
                loginUser.Mail = email.Text;
                if (selectedCountry != null)
                    loginUser.CountryID = selectedCountry.Id;
                
                var loginScreen = FindViewById<RelativeLayout>(Resource.Id.loginScreenWaitLayout);
                loginScreen.Visibility = ViewStates.Visible;
                
                // Offline, the user is not sent and the screen moves on as if saved. A failed save
                // keeps the screen, with its alert, so the user can try again.
                if (StaticHelper.internetConnectivity)
	            {
		            try{
			            await UltIstManager.SaveUserToServer(loginUser);
		            }catch{
			            AlertView alert = new AlertView(this, Util.GetUIText(UILanguageText.MemberInfoErrorTitle), Util.GetUIText(UILanguageText.MemberInfoErrorMessage), Util.GetOKText());
						loginScreen.Visibility = ViewStates.Gone;
						return;
		            }
	            }
                loginScreen.Visibility = ViewStates.Gone;
                if(isSettings)
                {
                    // base.OnBackPressed bypasses the override below; the Finish after it closes
                    // this screen.
                    base.OnBackPressed();
                }
                else
                    StartActivity(typeof(HomeScreenActivity));

                Finish();
            };

            btnCancel = FindViewById<Button>(Resource.Id.btnCancel);
            if (isSettings)
                btnCancel.Click += (sender, e) =>
                {
                    base.OnBackPressed();
                    Finish();
                };
            else
                btnCancel.Visibility = ViewStates.Gone;

            // Runs after both buttons are found and before the await, labelling them in the
            // current language.
            OnLanguageChanged();

			List<Country> countries =  null;
            try
            {
	            countries = await UltIstManager.GetItems<Country>();
            }
            catch (Exception)
            {
				// On failure the spinner never gets an adapter, so no country can be chosen on
				// this screen.
				AlertView alert = new AlertView(this, Util.GetUIText(UILanguageText.MemberInfoErrorTitle), UltIstManager.SelectedLanguage == Core.Enums.Languages.Turkish ? "Beklenmeyen bir hata oluştu. Lütfen uygulamayı baştan başlatınız." : "Unexpected error occured. Please re-open the app and try again.", Util.GetOKText());
                return;
            }

            CountryAdapter adapter = new CountryAdapter(this, countries);
            spinner.ItemSelected += (object sender, AdapterView.ItemSelectedEventArgs e) =>
            {
                selectedCountry = adapter[e.Position];
            };
            spinner.Adapter = adapter;
            //Pre fill data if user was logged in before
            if (loginUser.CountryID != 0)
            {
                // When no country matches, index ends at countries.Count and the spinner keeps
                // its first entry.
                int index = 0;
                // Example: countries with Ids 5, 9 and 12 and a CountryID of 9 stop the loop at
                // index 1, which is then selected.
                for (index = 0; index < countries.Count; index++)
                    if (countries[index].Id == loginUser.CountryID)
                        break;
                if (index < countries.Count)
                    spinner.SetSelection(index);
            }
            OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
            
        }

        protected override void OnStart()
        {
            base.OnStart();
            // Repeats the database check each time the activity becomes visible.
            if (UltIstManager.SqlitePlatform == null || UltIstManager.DatabaseFilePath == null || UltIstManager.DatabaseFilePath == "")
            {
                StartActivity(typeof(MainActivity));
                Finish();
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            OverridePendingTransition(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            this.Finish();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            ImageView imgBackground = FindViewById<ImageView>(Resource.Id.homeScreenIcon);
            ImageView statusBar = FindViewById<ImageView>(Resource.Id.ivHomeScreenStatusBar);
            // Both are null when OnCreate finished before setting the content view.
            imgBackground?.SetImageDrawable(null);
            statusBar?.SetImageDrawable(null);
            // The event is static on UltIstManager; unsubscribing stops it from holding this
            // destroyed activity and updating its buttons.
            UltIstManager.LanguageChanged -= OnLanguageChanged;
            GC.Collect();
        }

        public void OnLanguageChanged()
        {
            // The labels follow UltIstManager.SelectedLanguage, and any language other than
            // Turkish is shown in English.
            btnNext.Text = UltIstManager.SelectedLanguage == Core.Enums.Languages.Turkish ? "GİRİŞ" : "ENTER";
            btnCancel.Text = UltIstManager.SelectedLanguage == Core.Enums.Languages.Turkish ? "İPTAL" : "CANCEL";
        }
    }
}
