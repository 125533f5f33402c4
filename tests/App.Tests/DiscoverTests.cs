using System.Linq;
using System.Text.RegularExpressions;
using UltimateIstanbul.Core.Enums;
using Xunit;
using static App.Tests.HomeTests;

namespace App.Tests
{
    public class DiscoverTests
    {
        /// <summary>
        /// Device location for the tests that sort by distance, as latitude,longitude text; the ad
        /// test runs without one.
        /// </summary>
        const string Location = "41.0086,28.9802";

        /// <summary>
        /// Keeps screen order, so a caller checking only membership sorts the result first.
        /// </summary>
        static string[] Names(string screen) => Texts(screen, "placeName");

        static string[] StoredNames(PlaceTypes type, params PlaceInnerTypes[] innerTypes)
        {
            // An empty innerTypes counts every inner type of that place type, so
            // StoredNames(PlaceTypes.Hotel) gives every hotel, sorted by name.
            lock (AppRun.Servers.Store)
                return AppRun.Servers.Store.PlaceNew.Where(p => p.PlaceType == type && (innerTypes.Length == 0 || innerTypes.Contains(p.PlaceInnerType)))
                    .Select(p => p.Name).OrderBy(n => n).ToArray();
        }

        // Opens the filter dialog, taps those views, and closes it with Done.
        static string Filter(AppRun app, params string[] taps)
        {
            app.Do("menu filterOptions");
            foreach (var tap in taps)
                app.Do("tap " + tap);
            return app.Do("tap btnDone");
        }

        [Fact]
        public void EachTabListsItsPlacesAndAdsAFilterAndEachSortChangeTheListAndAPlaceOpens()
        {
            using (var app = AppRun.SignedUp(Location))
            {
                app.Do("tap discoverButton");
                var types = new[] { PlaceTypes.Attractions, PlaceTypes.Restaurant, PlaceTypes.Shop, PlaceTypes.NightLife, PlaceTypes.Hotel };
                // Walks the tabs from 4 down to 0 so the loop ends on tab 0, where the filter
                // steps below act.
                for (int tab = types.Length - 1; tab >= 0; tab--)
                {
                    var list = app.Do("tab " + tab);
                    Assert.Equal(StoredNames(types[tab]), Names(list).OrderBy(n => n));
                    lock (AppRun.Servers.Store)
                        Assert.Equal(AppRun.Servers.Store.ListAd.Count(a => a.PlaceType == types[tab]), Regex.Matches(list, @"\] adImage").Count);
                    Assert.Contains("[0] adImage", list);
                }

                // The checkbox stays on across later dialogs: the two calls below tap only a sort
                // and still list just these two places.
                Assert.Equal(new[] { "Harbour Palace", "Shore Palace" }, Names(Filter(app, "filter_checkbox 0")));
                Assert.Equal(new[] { "Shore Palace", "Harbour Palace" }, Names(Filter(app, "radioRating")));
                Assert.Equal(new[] { "Harbour Palace", "Shore Palace" }, Names(Filter(app, "radioDistance")));
                // Row 1 is Harbour Palace because the distance sort is in effect.
                Assert.Contains("title: \"Harbour Palace\"", app.Do("pick listView1 1"));
            }
        }

        [Fact]
        public void FiltersAddUpAreClearedAndEndWithTheTabAndHotelsOnlySort()
        {
            using (var app = AppRun.SignedUp(Location))
            {
                // The unfiltered tab 0 list is the baseline for the clear and tab-switch checks.
                var all = Names(app.Do("tap discoverButton"));
                // Two checkboxes add up: places of either inner type are listed, and both[0]
                // checks which one the current sort puts first.
                var both = Names(Filter(app, "filter_checkbox 1", "filter_checkbox 3"));
                Assert.Equal(StoredNames(PlaceTypes.Attractions, PlaceInnerTypes.MosqueChurch, PlaceInnerTypes.Museum), both.OrderBy(n => n));
                Assert.Equal("City Museum", both[0]);
                Assert.Equal(all, Names(Filter(app, "btnClear")));

                // The filter leaves two rows, then a switch to tab 1 and back drops it, so tab 0
                // again lists everything.
                Assert.Equal(2, Names(Filter(app, "filter_checkbox 0")).Length);
                app.Do("tab 1");
                Assert.Equal(all, Names(app.Do("tab 0")));

                app.Do("tab 4");
                // The hotel tab's dialog has no checkbox list, only the sorts.
                Assert.DoesNotContain("checkList", app.Do("menu filterOptions"));
                app.Do("tap radioRating");
                Assert.Equal("Bosphorus Suites", Names(app.Do("tap btnDone"))[0]);
            }
        }

        [Fact]
        public void AdsOpenTheirPlaceOrTheirAddressAndStayListedOffline()
        {
            using (var app = AppRun.SignedUp())
            {
                app.Do("tap discoverButton");
                // Row 0 of tab 0 is an ad that opens its place.
                Assert.Contains("title: \"Bosphorus Boat Trip\"", app.Do("pick listView1 0"));
                app.Do("back");
                // Offline, tab 3 still lists its ad, and picking it opens the ad's address in an
                // untitled web page instead of a place.
                app.Do("net off");
                Assert.Contains("[0] adImage", app.Do("tab 3"));
                Assert.Contains(Web("", "https://example.com/nights"), app.Do("pick listView1 0"));
            }
        }
    }
}
