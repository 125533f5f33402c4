/*
 * Runs once at launch as a splash screen. It starts install tracking and push registration,
 * prepares the local SQLite database and the offline map tiles, refreshes content from the server
 * when online, and then sends the user to the language, user or home screen before closing itself.
 * The database step carries over the user row from any older-version database file, deletes that
 * file, and copies the bundled database out of the app's assets. OnCreate is one async chain, so
 * each awaited step finishes before the next begins, and HandleLogin runs last because it reads
 * state set by the earlier steps.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.BL.Managers;
using System;
using System.IO;
using System.IO.Compression.Zip;
using System.Threading.Tasks;
using SQLite.Net.Platform.XamarinAndroid;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Locations;
using Android.Provider;
using MobileAppTracking;
using Android.Gms.Ads.Identifier;
using Xamarin;
using Xamarin.Facebook;
using Xamarin.Facebook.AppEvents;


namespace UltimateIstanbul.AndroidApp
{
    /// <summary>
    /// NoHistory keeps this splash off the back stack, so pressing Back on the next screen does not
    /// return here.
    /// </summary>
    [Activity(Theme = "@style/Theme.Splash", MainLauncher = true, NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainActivity : Activity
    {
        private string MATAdvertiserID = "YOUR_MAT_ADVERTISER_ID";
        private string MATConversionKey = "YOUR_MAT_CONVERSION_KEY";
        /// <summary>
        /// Holds the first User row read from an older database file. It stays null when no older
        /// file exists or none yields a user, and it is saved into the current database once that
        /// file is in place.
        /// </summary>
        private User oldUserInfo;

        protected async override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            MobileAppTracker.Init(this.ApplicationContext, MATAdvertiserID, MATConversionKey);
            // Reads the advertising id on a worker task that is not awaited, so it may finish
            // before or after the tracking session is measured.
            Task.Factory.StartNew(GetIdThread);

            // A null preferences object or a missing "OpenedBefore" key leaves existingUser false,
            // so only a stored true marks the user as returning.
            var prefs = Android.App.Application.Context.GetSharedPreferences("DiscoverIstanbul.preferences", FileCreationMode.Private);
            bool existingUser = false;
            if (prefs != null)
            {
                if (prefs.Contains("OpenedBefore"))
                {
                    existingUser = prefs.GetBoolean("OpenedBefore", false);
                }
                else
                {
                    existingUser = false;
                }
            }
            if (existingUser)
            {
                MobileAppTracker.Instance.ExistingUser = true;
            }

            SetContentView(UltimateIstanbul.AndroidApp.Resource.Layout.Main);
            var pbLoad = FindViewById<ProgressBar>(Resource.Id.progressBar1);
            pbLoad.Visibility = ViewStates.Visible;

            String SENDER_ID = "YOUR_GCM_SENDER_ID"; // Project number

            // The registration request is sent as a service intent: the PendingIntent under "app"
            // lets the receiving service identify this package, and "sender" carries the project
            // number.
            Intent registrationIntent = new Intent("com.google.android.c2dm.intent.REGISTER");
            registrationIntent.SetPackage("com.google.android.gsf");
            registrationIntent.PutExtra("app", PendingIntent.GetBroadcast(Android.App.Application.Context, 0, new Intent(), 0));
            registrationIntent.PutExtra("sender", SENDER_ID);
            Android.App.Application.Context.StartService(registrationIntent);

            Xamarin.Insights.Initialize(Resources.GetString(Resource.String.XamarinMobileInsightsDSN), Android.App.Application.Context, false);

            // The platform must be set before any manager call below opens a database.
            UltIstManager.SqlitePlatform = new SQLitePlatformAndroid();
            // Runs only when the current-version file is missing; an existing file is kept
            // untouched.
            if (!System.IO.File.Exists(Util.CurrentDatabaseFile))
            {
                #region Copy database file from older version.

                // Every listed old version is checked. Each file found is read and then deleted,
                // so if several exist, oldUserInfo ends up holding the user from the last file in
                // array order that yielded one.
                for (int temporaryDatabaseVersionCounter = 0; temporaryDatabaseVersionCounter < Util.OldDatabaseVersionNumbers.Length; temporaryDatabaseVersionCounter++)
                {
                    string temporaryDatabaseName = Util.dbName + Util.OldDatabaseVersionNumbers[temporaryDatabaseVersionCounter] + Util.dbExtension;
                    string temporaryDatabaseFilePath = System.IO.Path.Combine(Util.documentsFolder, temporaryDatabaseName);
                    if (File.Exists(temporaryDatabaseFilePath))
                    {
                        // The manager reads whatever path is set, so it points at the old file for
                        // this read and is reset to the current file after the copy.
                        UltIstManager.DatabaseFilePath = temporaryDatabaseFilePath;
                        try
                        {
                            var users = await UltIstManager.GetItems<User>();
                            // If the read or the index throws, the catch keeps any value already
                            // taken from an earlier file.
                            oldUserInfo = users[0];
                        }
                        catch
                        {
                            //User info not present.
                        }
                        // The file is deleted whether or not a user was read, so each old file is
                        // migrated only once.
                        System.IO.File.Delete(temporaryDatabaseFilePath);
                    }
                }

                #endregion

                // Streams the bundled asset to disk in 2048-byte chunks, and FileMode.Create
                // truncates any partial file. Read returns 0 at the end, so a 5000-byte asset is
                // written as 2048, 2048 and 904 bytes.
                using (BinaryReader br = new BinaryReader(this.Assets.Open(Util.CurrentDatabaseName)))
                {
                    using (BinaryWriter bw = new BinaryWriter(new FileStream(Util.CurrentDatabaseFile, FileMode.Create)))
                    {
                        byte[] buffer = new byte[2048];
                        int read = 0;
                        while ((read = br.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            bw.Write(buffer, 0, read);
                        }
                    }
                }
            }
            // Set after the copy so that every later manager call uses the current file.
            UltIstManager.DatabaseFilePath = Util.CurrentDatabaseFile;

            if (oldUserInfo != null)
            {
                // Puts the carried-over user into the fresh database before CheckUser runs further
                // down.
                await UltIstManager.SaveUserToLocal(oldUserInfo);
            }

            var mbTilesFileName = "map.MBTiles";
            var mbTilesFileLocation = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            var mbTilesFilePath = System.IO.Path.Combine(mbTilesFileLocation, mbTilesFileName);
            // The tiles are unpacked only once. A failed unpack removes its partial file, so the
            // next launch tries again.
            if (!System.IO.File.Exists(mbTilesFilePath))
            {
                try
                {
                    // Asks for main expansion version 2 with patch version 0. Only the first entry
                    // is used as the tiles file, and a missing or empty archive throws into the
                    // catch below.
                    ExpansionZipFile expansionZipFile = ApkExpansionSupport.GetApkExpansionZipFile(Android.App.Application.Context, 2, 0);
                    ZipFileEntry[] expansionEntries = expansionZipFile.GetAllEntries();
                    ZipFileEntry mbTilesEntry = expansionEntries[0];
                    Android.OS.ParcelFileDescriptor descriptor = Android.OS.ParcelFileDescriptor.Open(new Java.IO.File(mbTilesEntry.ZipFileName), Android.OS.ParcelFileMode.ReadOnly);
                    // The descriptor covers FileSize bytes starting at FileOffset within the
                    // archive file, so the entry is read in place without unpacking the rest of
                    // the archive.
                    Android.Content.Res.AssetFileDescriptor mbTilesDescriptor = new Android.Content.Res.AssetFileDescriptor(descriptor, mbTilesEntry.FileOffset, mbTilesEntry.FileSize);
                    using (BinaryReader br = new BinaryReader(mbTilesDescriptor.CreateInputStream()))
                    {
                        using (BinaryWriter bw = new BinaryWriter(new FileStream(mbTilesFilePath, FileMode.Create)))
                        {
                            byte[] buffer = new byte[2048];
                            int read = 0;
                            while ((read = br.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                bw.Write(buffer, 0, read);
                            }
                        }
                    }
                }
                catch
                {
                    //on error proceed to rest of the code.
                    System.IO.File.Delete(mbTilesFilePath);
                }

            }
            // These steps run in this order: tables first, then the user check, then the server
            // content when online, then the statics. HandleLogin reads UltIstManager.CurrentUser
            // and StaticHelper.internetConnectivity, so both must be set before it runs.
            await UltIstManager.CreateTables();
            await UltIstManager.CheckUser();
            // Connectivity is checked only once, and both the server fetch and HandleLogin use
            // this snapshot.
            StaticHelper.internetConnectivity = StaticHelper.CheckInternetConnection(this);
            // Loads the stored ads first, so the list is filled even offline or when the fetch
            // fails. GetDataFromServer replaces it when the fetch succeeds.
            StaticHelper.lRotatingAds = await UltIstManager.GetItems<RotatingAd>();
            if (StaticHelper.internetConnectivity)
            {
                try
                {
                    // Any exception here stops the remaining fetches but not startup.
                    await GetDataFromServer();
                }
                catch
                {
                    //server not reachable: the stored content is used.
                }
            }
            await UltIstManager.SetStatics();
            HandleLogin();
            MobileAppTracker.Instance.MeasureSession();
            StaticHelper.networkStatusMonitor = new NetworkStatusMonitor();
            // Closes the splash on every route, including the login routes, which do not finish it
            // themselves.
            Finish();
        }


        protected override void OnResume()
        {
            base.OnResume();
            // Paired with DeactivateApp in OnPause so that app events are logged per visible
            // session.
            Xamarin.Facebook.AppEvents.AppEventsLogger.ActivateApp (this);
        }
        
        protected override void OnPause()
        {
            base.OnPause();
            // Sets the transition animation used as this screen leaves.
            this.OverridePendingTransition(UltimateIstanbul.AndroidApp.Resource.Animation.anim_slide_in_from_top, UltimateIstanbul.AndroidApp.Resource.Animation.anim_slide_left_out);

            Xamarin.Facebook.AppEvents.AppEventsLogger.DeactivateApp (this);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // Clears the image drawables so the views no longer hold their images, then asks for a
            // collection.
            var image_mapImage = FindViewById<ImageView>(UltimateIstanbul.AndroidApp.Resource.Id.image_mapImage);
            image_mapImage.SetImageDrawable(null);
            image_mapImage = null;
            var back_backImage = FindViewById<ImageView>(UltimateIstanbul.AndroidApp.Resource.Id.back_backImage);
            back_backImage.SetImageDrawable(null);
            back_backImage = null;
            var refresh_refreshImage = FindViewById<ImageView>(UltimateIstanbul.AndroidApp.Resource.Id.refresh_refreshImage);
            refresh_refreshImage.SetImageDrawable(null);
            refresh_refreshImage = null;
            var bottombar_bottomBarProgress = FindViewById<ProgressBar>(UltimateIstanbul.AndroidApp.Resource.Id.bottombar_bottomBarProgress);
            bottombar_bottomBarProgress = null;
            System.GC.Collect();
        }

        /// <summary>
        /// Runs through Task.Factory.StartNew because fetching the advertising id blocks.
        /// Exceptions are logged or swallowed so the task never faults.
        /// </summary>
        public void GetIdThread() 
        {
            try 
            {
                AdvertisingIdClient.Info adInfo = AdvertisingIdClient.GetAdvertisingIdInfo(this.ApplicationContext);
                MobileAppTracker.Instance.SetGoogleAdvertisingId(adInfo.Id, adInfo.IsLimitAdTrackingEnabled);
            } catch (Java.Lang.Exception e) 
            {
                System.Console.WriteLine(e.Message);
            } catch 
            {
                
            }

        }

        /// <summary>
        /// Each fetch is awaited before the next one starts. The first failure ends the chain, so
        /// earlier categories are updated while later ones keep their stored data.
        /// </summary>
        async private Task GetDataFromServer()
        {
            await UltIstManager.GetCountriesFromServer();
            await UltIstManager.GetFeedTextsFromServer();
            await UltIstManager.GetUITextFromServer();
            await UltIstManager.GetPlacesFromServer();
            await UltIstManager.GetTransportationInfoFromServer();
            await UltIstManager.GetWifiHotspotsFromServer();
            StaticHelper.lRotatingAds = await UltIstManager.GetRotatingAdsFromServer();
        }

       

        /// <summary>
        /// Hides the progress bar and then routes the user. A null user goes to language choice. A
        /// user with Id 0 goes to the user screen when online and home when offline. Any other Id
        /// goes home, so a user with Id 0 who is offline still reaches the home screen.
        /// </summary>
        private void HandleLogin()
        {
            ProgressBar pbLoad = FindViewById<ProgressBar>(Resource.Id.progressBar1);
            pbLoad.Visibility = ViewStates.Invisible;
            if (UltIstManager.CurrentUser == null)
            {
                OpenLoginScreen(false);
                return;
            }
            else if (UltIstManager.CurrentUser.Id == 0)
            {
                if (StaticHelper.internetConnectivity)
                {
                    OpenLoginScreen(true);
                    return;
                }
                else
                {
                    OpenHomeScreen();
                    return;
                }
            }
            else
            {
                OpenHomeScreen();
                return;
            }
        }

        private void OpenHomeScreen()
        {
            StartActivity(typeof(HomeScreenActivity));
            Finish();
        }

        /// <summary>
        /// The value true skips language choice and opens UserActivity, which goes on to the home
        /// screen after saving. The value false starts at LanguageActivity.
        /// </summary>
        private void OpenLoginScreen(bool languageSelected)
        {
            if (languageSelected)
            {
                Intent intent = new Intent(this, typeof(UserActivity));
                StartActivity(intent);
                return;
            }
            // Neither branch finishes this activity; the Finish call at the end of OnCreate does
            // that.
            StartActivity(typeof(LanguageActivity));
        }
    }
}
