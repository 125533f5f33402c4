/*
 * Tests the language switch from the settings screens and how those screens cope with a country
 * not listed, a failed save and a blank database path. Some steps change the app directly on the
 * phone's UI thread through the manager's statics, and one plants a null user in the shared store,
 * removed in a finally block so later tests get the store back.
 */
using System.Linq;
using UltimateIstanbul.Core.BL.Managers;
using UltimateIstanbul.Core.Enums;
using Xunit;

namespace App.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void TaxFreeZoneOpensAndTheCultureMenusLanguageChangesTheOpenScreens()
        {
            using (var app = AppRun.SignedUp())
            {
                Assert.Contains("== TaxFreeZoneActivity ==\ntitle: \"TAX FREE ZONE\"", app.Do("tap tfzButton"));
                app.Do("back");
                app.Do("tap infoButton");
                // Builds the tours and culture tabs in English first, so the switch has to change
                // screens already shown.
                app.Do("tab 4");
                app.Do("tab 0");
                app.Do("menu action_settings");
                app.Do("pick LanguageSpinner 1");
                app.Do("tap btnNext");
                // Saving returns to Info, now with Turkish tab titles and list texts.
                var info = app.Do("tap btnSave");
                Assert.Contains("title: \"Bilgi\"\ntabs: [0 \"Kültür\"] | 1 \"Viki\" | 2 \"Hediyelik\" | 3 \"Yardım\" | 4 \"Turlar\"", info);
                Assert.Contains("infoListviewParentRow_TitleView \"Kısa bilgiler\"", info);
                Assert.Contains("[0] item_name \"Bir günlük tur\"", app.Do("tab 4"));
                Assert.Contains("discoverText TextView \"Keşfet\"", app.Do("back"));

                // The current user is read on the UI thread, then the server's copy must hold
                // Turkish.
                int id = app.Phone.OnUiThread(() => UltIstManager.CurrentUser.Id);
                lock (AppRun.Servers.Store)
                    Assert.Equal(Languages.Turkish, AppRun.Servers.Store.User.Single(u => u.Id == id).Language);
            }
        }

        [Fact]
        public void TheSettingsScreensStandAStoredCountryNoLongerListedAFailedSaveAndALostDatabase()
        {
            var store = AppRun.Servers.Store;
            using (var app = AppRun.SignedUp())
            {
                // 999 is a country id the settings list does not hold; the screens must still
                // open.
                app.Phone.OnUiThread(() => UltIstManager.CurrentUser.CountryID = 999);
                app.Do("tap infoButton");
                app.Do("menu action_settings");
                Assert.Contains("== UserActivity ==", app.Do("tap btnNext"));

                lock (store)
                    store.User.Insert(0, null); // the server fails on every known user
                try
                {
                    var failed = app.Do("tap btnSave");
                    Assert.Contains("== UserActivity ==", failed);
                    Assert.Contains("-- dialog", failed);
                }
                finally
                {
                    lock (store)
                        store.User.Remove(null);
                }
                // button1 closes the failure dialog; with the null user gone the next save reaches
                // Info.
                app.Do("tap button1");
                Assert.Contains("== InfoActivity ==", app.Do("tap btnSave"));

                // With the database path blanked, the settings menu ends on the home screen.
                app.Phone.OnUiThread(() => UltIstManager.DatabaseFilePath = "");
                Assert.Contains("== HomeScreenActivity ==", app.Do("menu action_settings"));
            }
        }
    }
}
