/*
 * Lets the user pick English or Turkish from a spinner and, on Next, stores the choice on the
 * shared user before moving to the user details screen, the home screen or back to settings.
 * OnCreate and OnStart both check the database setup and send the user to MainActivity when it is
 * missing. The spinner handler sets newSelectedLanguage and relabels the buttons through
 * OnLanguageChanged. The Next handler saves the user locally only when newSelectedLanguage is not
 * None, then updates UltIstManager.SelectedLanguage. The Settings intent extra decides whether
 * Cancel is shown and where Next leads when offline.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using UltimateIstanbul.Core;
using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.BL.Managers;

namespace UltimateIstanbul.AndroidApp
{
    [Activity(Label = "Language Selection", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait, Theme = "@android:style/Theme.NoTitleBar")]
    public class LanguageActivity : Activity
    {
        Button btnNext;
        Button btnCancel;
        /// <summary>
        /// Evaluated when the activity is constructed: with a current user, that same object is
        /// edited and saved; otherwise a new User is filled in.
        /// </summary>
        User loginUser = UltIstManager.CurrentUser != null ? UltIstManager.CurrentUser : new User();
        Core.Enums.Languages newSelectedLanguage;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Without a SQLite platform or database path nothing below can save, so control
            // returns to MainActivity, and the return skips the layout setup.
            if (UltIstManager.SqlitePlatform == null || UltIstManager.DatabaseFilePath == null || UltIstManager.DatabaseFilePath == "")
            {
                StartActivity(typeof(MainActivity));
                Finish();
                return;
            }
            // True when opened from settings; it shows Cancel and, offline, makes Next go back
            // instead of to the home screen.
            bool isSettings = Intent.GetBooleanExtra("Settings", false);

            SetContentView(Resource.Layout.LanguageScreen);
            Spinner spinner = FindViewById<Spinner>(Resource.Id.LanguageSpinner);
            List<string> items = new List<string> { "English", "Türkçe" };
            var adapter = new ArrayAdapter(this, Resource.Layout.simple_spinner_dropdown_item, items);

            Console.WriteLine("child count: " + spinner.ChildCount);
            btnNext = FindViewById<Button>(Resource.Id.btnNext);
            btnNext.Click += async (sender, e) =>
            {
                // None means there is nothing to save: either no choice was made yet or the chosen
                // language is the one already in use.
                if (newSelectedLanguage != Core.Enums.Languages.None)
                {
                    loginUser.Language = newSelectedLanguage;

                    // The wait overlay is visible only while the local save is awaited.
                    var loginScreen = FindViewById<RelativeLayout>(Resource.Id.loginScreenWaitLayout);
                    loginScreen.Visibility = ViewStates.Visible;

                    await UltIstManager.SaveUserToLocal(loginUser);

                    loginScreen.Visibility = ViewStates.Gone;

                    // Set only after the save. Example: with Turkish in use and English chosen,
                    // the user is saved with English and then SelectedLanguage becomes English.
                    UltIstManager.SelectedLanguage = loginUser.Language;
                }

                // Online, the user details screen follows and receives the same Settings flag.
                if (StaticHelper.internetConnectivity)
                {                    
                    Intent intent = new Intent(this, typeof(UserActivity));
                    intent.PutExtra("Settings", isSettings);
                    this.StartActivity(intent);
                }
				else if(isSettings)
				{
					// base.OnBackPressed runs the platform back handling directly, not the
					// override below.
					base.OnBackPressed();
				}
                else
                {
                    StartActivity(typeof(HomeScreenActivity));
                }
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
            
            // Must come after both buttons are found, since OnLanguageChanged sets their text.
            OnLanguageChanged(UltIstManager.SelectedLanguage);

            spinner.ItemSelected += (object sender, AdapterView.ItemSelectedEventArgs e) =>
            {
                // The choice is recognised by its display text, so any item other than "English"
                // counts as Turkish.
                if(adapter.GetItem(e.Position).ToString() == "English")
                {
                    // Choosing the language already in use sets None, so Next does not save it
                    // again; with no user stored yet, English is saved as a choice.
                    if (UltIstManager.SelectedLanguage != Core.Enums.Languages.English || UltIstManager.CurrentUser == null)
                        newSelectedLanguage = Core.Enums.Languages.English;
                    else
                        newSelectedLanguage = Core.Enums.Languages.None;
                    OnLanguageChanged(Core.Enums.Languages.English);
                }
                else
                {
                    // Unlike English, Turkish gives None whenever it is already selected, whether
                    // or not a user is stored.
                    if (UltIstManager.SelectedLanguage != Core.Enums.Languages.Turkish)
                        newSelectedLanguage = Core.Enums.Languages.Turkish;
                    else
                        newSelectedLanguage = Core.Enums.Languages.None; 
                    OnLanguageChanged(Core.Enums.Languages.Turkish);
                }
            };
            spinner.Adapter = adapter;
            // Index 1 is "Türkçe" in items; any other language, None included, selects English at
            // index 0.
            if (UltIstManager.SelectedLanguage == Core.Enums.Languages.Turkish)
                spinner.SetSelection(1);
            else
                spinner.SetSelection(0);

            OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
        }

        /// <summary>
        /// Repeats the database check each time the activity becomes visible; no return is needed
        /// because nothing follows.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();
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

        /// <summary>
        /// Clears the drawables of two image views so their images are released, then requests a
        /// managed garbage collection.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            ImageView imgBackground = FindViewById<ImageView>(Resource.Id.homeScreenIcon);
            ImageView statusBar = FindViewById<ImageView>(Resource.Id.ivHomeScreenStatusBar);
            // Both are null when OnCreate finished before setting the content view.
            imgBackground?.SetImageDrawable(null);
            statusBar?.SetImageDrawable(null);
            GC.Collect();
        }

        public void OnLanguageChanged(Core.Enums.Languages selectedLanguage)
        {
            // None is labelled as English.
            if(selectedLanguage == Core.Enums.Languages.None)
            {
                selectedLanguage = Core.Enums.Languages.English;
            }
            btnNext.Text = selectedLanguage == Core.Enums.Languages.Turkish ? "İLERİ" : "NEXT";

            btnCancel.Text = selectedLanguage == Core.Enums.Languages.Turkish ? "İPTAL" : "CANCEL";
        }
    }
}
