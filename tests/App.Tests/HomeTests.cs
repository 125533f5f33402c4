/*
 * Tests the home screen's section buttons, its rotating ad and the partner links, and holds the
 * screen-scraping helpers that other test classes import with using static. Texts pulls quoted
 * values by view id, and Web builds the exact web screen the assertions look for. One tap count
 * shared by the section buttons decides when the rotating ad shows, so each test's sequence of
 * taps sets which ad, if any, appears.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UltimateIstanbul.Core.BL;
using Xunit;

namespace App.Tests
{
    public class HomeTests
    {
        /// <summary>The values shown under that id, in screen order (views and list rows).</summary>
        internal static string[] Texts(string screen, string id)
        {
            // Matches the id as a whole word, an optional type word, then a quoted value: both
            // placeName TextView "City Museum" and placeName "City Museum" give City Museum. The
            // id goes in unescaped, so a caller may pass a pattern such as \w+Text; a value cannot
            // hold a quote.
            return Regex.Matches(screen, @"\b" + id + @" (?:\w+ )?""([^""]*)""").Select(m => m.Groups[1].Value).ToArray();
        }

        /// <summary>The screen of WebActivity with that title and address.</summary>
        internal static string Web(string title, string url)
        {
            // Title and address are matched together in one Contains; pages shown without a title
            // are passed "".
            return "== WebActivity ==\ntitle: \"" + title + "\"\nwebView1 WebView url: " + url + "\n";
        }

        [Fact]
        public void EachSectionOpensARepeatedTapShowsAnAdFirstAndTheLinksOpenWebPages()
        {
            using (var app = AppRun.SignedUp())
            {
                // \w+Text catches every label ending in Text; the first five are the section
                // labels in screen order.
                Assert.Equal(new[] { "Discover", "Live", "Map", "Transport", "Info" }, Texts(app.Do("show"), @"\w+Text").Take(5));
                // Each entry is the button prefix and the activity name; these six taps bring the
                // shared count to six.
                foreach (var section in new[] { "discover Discover", "live Live", "map Map", "transport Transport", "info Info", "tfz TaxFreeZone" })
                {
                    var names = section.Split(' ');
                    Assert.Contains("== " + names[1] + "Activity ==", app.Do("tap " + names[0] + "Button"));
                    app.Do("back");
                }

                // The seventh tap of the shared count is odd and opens straight away; the eighth shows the ad.
                Assert.Contains("== DiscoverActivity ==", app.Do("tap discoverButton"));
                app.Do("back");
                // Eighth tap: the ad is shown instead of the section, the first ad being Boat
                // Tours.
                Assert.Contains("tvRotatingAdTopText TextView \"Boat Tours\"", app.Do("tap discoverButton"));
                Assert.Contains(Web("Boat Tours", "https://example.com/boat"), app.Do("tap rotatingAdImage"));
                // Leaving the ad page lands in the section whose tap showed the ad.
                Assert.Contains("== DiscoverActivity ==", app.Do("back"));
                app.Do("back");

                // Opens the partner panel whose buttons lead to fixed pages.
                app.Do("tap handleTHY");
                Assert.Contains(Web("TOURISTANBUL", "http://www.istanbulinhours.com"), app.Do("tap thyTouristanbulBtn"));
                app.Do("back");
                Assert.Contains(Web("FLY TURKISH", "https://play.google.com/store/apps/details?id=com.thy.mobile"), app.Do("tap thyFlyTurkishBtn"));
                app.Do("back");
                Assert.Contains(Web("AVEA", "http://www.avea.com.tr/web/en/RoamingInTurkey/FreeWIFI"), app.Do("tap aveaMobileLogo"));
            }
        }

        [Fact]
        public void AnAdIsSkippedByItsBarOrBackTheAdsTakeTurnsAndOfflineItsTapOpensTheSection()
        {
            using (var app = AppRun.SignedUp())
            {
                app.Do("tap discoverButton");
                app.Do("back");
                // The first tap opened the section; this second one shows the first ad.
                Assert.Contains("\"Boat Tours\"", app.Do("tap discoverButton"));
                // Tapping the ad's top bar skips it and opens the section.
                Assert.Contains("== DiscoverActivity ==", app.Do("tap rlRotatingAdTopBar"));
                app.Do("back");
                // The Live tap is the third of the shared count, so the fourth tap below shows the
                // next ad, Tea Garden.
                app.Do("tap liveButton");
                app.Do("back");
                Assert.Contains("\"Tea Garden\"", app.Do("tap discoverButton"));
                // Back from an ad also skips it into the section.
                Assert.Contains("== DiscoverActivity ==", app.Do("back"));
                app.Do("back");

                app.Do("net off");
                app.Do("tap discoverButton");
                app.Do("back");
                // Offline, the sixth tap shows the third ad, Night Cruise.
                Assert.Contains("\"Night Cruise\"", app.Do("tap discoverButton"));
                Assert.Contains("== DiscoverActivity ==", app.Do("tap rotatingAdImage"));
                // No "[web]" line in the output shows that no page was opened.
                Assert.DoesNotContain("[web]", app.Output.ToString());
            }
        }

        [Fact]
        public void WithNoAdsARepeatedTapOpensTheSection()
        {
            // The store is shared by every test, so its ads are copied and cleared under the lock
            // before sign-up and put back in the finally block.
            var store = AppRun.Servers.Store;
            RotatingAd[] ads;
            lock (store)
            {
                ads = store.RotatingAd.ToArray();
                store.RotatingAd.Clear();
            }
            try
            {
                using (var app = AppRun.SignedUp())
                {
                    app.Do("tap discoverButton");
                    app.Do("back");
                    // The second tap, which would show an ad, opens the section.
                    Assert.Contains("== DiscoverActivity ==", app.Do("tap discoverButton"));
                }
            }
            finally
            {
                lock (store)
                    store.RotatingAd.AddRange(ads);
            }
        }
    }
}
