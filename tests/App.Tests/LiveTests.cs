/*
 * Tests the Live section's three tabs: the promotion pager, the articles and the feed with its
 * country filter, online, after a reload and offline. Helpers count the expected rows in the
 * shared store under its lock, and tests add feed posts before a pull to check that a reload
 * fetches them. CountryFilter taps the one checkbox, so each call flips the filter on or off.
 */
using System;
using System.Linq;
using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.Enums;
using Xunit;
using static App.Tests.HomeTests;

namespace App.Tests
{
    public class LiveTests
    {
        /// <summary>
        /// Same object as AppRun.Servers.Store, so these locks guard the same data as the other
        /// tests'.
        /// </summary>
        static readonly StandIn.Servers.StandInStore Store = AppRun.Servers.Store;

        static Promotion[] Promotions()
        {
            lock (Store)
                return Store.Promotion.Where(p => p.IsActive && p.Language == Languages.English).ToArray();
        }

        static string[] Titles()
        {
            lock (Store)
                return Store.Article.Where(a => a.Language == Languages.English).Select(a => a.Title).ToArray();
        }

        // The feed rows of the posts with that country, or of all posts.
        static int Posts(int country = 0)
        {
            // Posts(2) counts country 2, the country SignedUp gives the user; 0 counts every post.
            lock (Store)
                return Store.FeedPost.Count(p => country == 0 || p.CountryId == country);
        }

        static string CountryFilter(AppRun app)
        {
            app.Do("menu filterOptions");
            app.Do("tap filter_checkbox");
            return app.Do("tap btnDone");
        }

        [Fact]
        public void PromotionsPageAndOpenArticlesOpenAndTheFeedFiltersOpensAndReloads()
        {
            using (var app = AppRun.SignedUp())
            {
                app.Do("tap liveButton");
                var promotions = Promotions();
                // Runs one page past the end: with 4 promotions pages 0 to 4 are picked and page 4
                // must still show the fourth image.
                for (int i = 0; i <= promotions.Length; i++) // the last page again past the end
                    Assert.Contains("galleryImage ImageView (url " + promotions[Math.Min(i, promotions.Length - 1)].ImageUrl + ")", app.Do("pick pager " + i));
                app.Do("pick pager 0");
                // Page 0 opens a place, page 2 a web page and page 3 a store link handed outside
                // the app, logged as "[view]".
                Assert.Contains("title: \"Kebab House\"", app.Do("tap galleryImage"));
                app.Do("back");
                app.Do("pick pager 2");
                Assert.Contains(Web("", "https://example.com/promo/museum-pass"), app.Do("tap galleryImage"));
                app.Do("back");
                app.Do("pick pager 3");
                app.Do("tap galleryImage");
                Assert.Contains("[view] https://play.google.com/store/apps/details?id=com.example.ferry", app.Output.ToString());

                Assert.Equal(Titles(), Texts(app.Do("tab 1"), "listTitle"));
                var article = app.Do("pick PullToRefreshListView 0");
                Assert.Contains("textItem TextView \"A day by the water\"", article);
                Assert.Contains("textdescription TextView \"Start early at the pier", article);
                app.Do("back");

                // Unfiltered the feed has a row per stored post; filtered, a row per country 2
                // post.
                Assert.Equal(Posts(), Texts(app.Do("tab 2"), "feedComment").Length);
                Assert.Equal(Posts(2), Texts(CountryFilter(app), "feedComment").Length);
                lock (Store)
                {
                    // Two posts with the next free ids, one from country 2 and one from country 3.
                    int id = Store.FeedPost.Max(p => p.Id);
                    Store.FeedPost.Add(new FeedPost { Id = id + 1, PlaceId = 33, UserId = 90, CountryId = 2, IsPast = true, Rating = 3, SendDate = DateTime.UtcNow });
                    Store.FeedPost.Add(new FeedPost { Id = id + 2, PlaceId = 31, UserId = 91, CountryId = 3, IsPast = false, Rating = 2, SendDate = DateTime.UtcNow });
                }
                var feed = Texts(app.Do("pull listView1"), "feedComment");
                // The filter still holds after the pull, so only the new country 2 post is added;
                // its rating 3 at place 33 reads as the last row below.
                Assert.Equal(Posts(2), feed.Length);
                Assert.Equal("I was at Blue Bead Shop. It was all right.", feed.Last());
                Assert.Contains("title: \"Harbour Palace\"", app.Do("pick listView1 0"));
            }
        }

        [Fact]
        public void TheCountryFilterOutlastsATabSwitchAndTurnsOffAgain()
        {
            using (var app = AppRun.SignedUp())
            {
                app.Do("tap liveButton");
                app.Do("tab 2");
                Assert.Equal(Posts(2), Texts(CountryFilter(app), "feedComment").Length);
                // The filter outlasts a switch to tab 0 and back; the next call turns it off.
                app.Do("tab 0");
                Assert.Equal(Posts(2), Texts(app.Do("tab 2"), "feedComment").Length);
                Assert.Equal(Posts(), Texts(CountryFilter(app), "feedComment").Length);

                // a post that came with a reload made while the filter was off
                lock (Store)
                    Store.FeedPost.Add(new FeedPost { Id = Store.FeedPost.Max(p => p.Id) + 1, PlaceId = 33, UserId = 92, CountryId = 2, IsPast = true, Rating = 4, SendDate = DateTime.UtcNow });
                // The pull happens while the filter is off, yet turning it on still counts the new
                // country 2 post.
                app.Do("pull listView1");
                Assert.Equal(Posts(2), Texts(CountryFilter(app), "feedComment").Length);
                // Turns the filter off again before the user's country changes.
                CountryFilter(app);

                // a country with no posts: its message shows while filtered, and goes with the filter
                app.Phone.OnUiThread(() => UltimateIstanbul.Core.BL.Managers.UltIstManager.CurrentUser.CountryID = 999);
                Assert.Contains("noEntryText TextView \"There are currently no comments from your fellow countrymen.", CountryFilter(app));
                // Turning the filter off lists every post and removes the message.
                var all = CountryFilter(app);
                Assert.Equal(Posts(), Texts(all, "feedComment").Length);
                Assert.DoesNotContain("noEntryText", all);
            }
        }

        [Fact]
        public void OfflineLiveShowsWhatWasStoredAndTheFeedAlert()
        {
            using (var app = AppRun.SignedUp())
            {
                app.Do("tap liveButton");
                app.Do("tab 1");
                var online = Texts(app.Do("tab 2"), "feedComment");
                // Restarts offline on the same phone and data folder, so Live can only show what
                // the online visit stored.
                app.Start(online: false);

                app.Do("tap liveButton");
                Assert.Contains("(url " + Promotions()[0].ImageUrl + ")", app.Do("show"));
                Assert.Equal(Titles(), Texts(app.Do("tab 1"), "listTitle"));
                var feed = app.Do("tab 2");
                // Offline the stored feed comes back in reverse order of the online one.
                Assert.Equal(online.Reverse(), Texts(feed, "feedComment"));
                Assert.Contains("-- dialog \"No connection\" --\n\"Connect to the internet to see the latest comments.\"", feed);
            }
        }
    }
}
