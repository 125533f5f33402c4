/*
 * Exercises UltIstManager and UltIstServerConnection against the running Servers fixture, whose
 * Store is always read under a lock on it. Each test starts on a fresh local database, so server
 * loads fill empty tables. Some local writes finish after the awaited call returns, so Until polls
 * a condition before the final assertion. Tests that change the static language or the server's
 * seeded places put them back in finally blocks, because other tests in the collection rely on
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using UltimateIstanbul.Core;
using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.BL.Managers;
using UltimateIstanbul.Core.Enums;
using UltimateIstanbul.Core.SL;
using Xunit;

namespace Libraries.Tests
{
    [Collection("servers")]
    public class CoreServerTests
    {
        /// <summary>
        /// Held so tests can compare local results with the server's Store.
        /// </summary>
        readonly Servers servers;

        public CoreServerTests(Servers servers)
        {
            this.servers = servers;
            Servers.NewDatabase();
        }

        /// <summary>
        /// Until polls up to 100 times, 50 ms apart, so it returns after about 5 seconds even if
        /// done stays false; it does not fail by itself, and the assertion after it reports a
        /// timeout.
        /// </summary>
        static async Task Until(Func<Task<bool>> done)
        {
            // The condition is checked before each delay, so a condition that is already true
            // returns without waiting.
            for (var i = 0; i < 100 && !await done(); i++)
                await Task.Delay(50);
        }

        [Fact]
        public async Task ContentIsLoadedIntoTheLocalTables()
        {
            // The loads are awaited in order; the UI text and feed text loads also fill
            // StaticValues, whose counts are compared with the server's.
            await UltIstManager.GetUITextFromServer();
            await UltIstManager.GetCountriesFromServer();
            await UltIstManager.GetFeedTextsFromServer();
            await UltIstManager.GetPlacesFromServer();
            await UltIstManager.GetTransportationInfoFromServer();
            await UltIstManager.GetWifiHotspotsFromServer();
            lock (servers.Store)
            {
                Assert.Equal(servers.Store.UIText.Count, StaticValues.UITextList.Count);
                Assert.Equal(servers.Store.FeedText.Count, StaticValues.FeedTexts.Count);
            }
            Assert.NotEmpty(await UltIstManager.GetItems<Country>());
            Assert.NotEmpty(await UltIstManager.GetPlacesForPlaceType(PlaceTypes.Restaurant));
            Assert.NotEmpty(await UltIstManager.GetItems<WifiHotspot>());
            Assert.NotNull(await UltIstManager.GetTransportationText(TransportationPlaces.SultanAhmet, TransportationPlaces.Taksim));

            // a second load replaces the rows instead of failing on their Ids
            await UltIstManager.GetPlacesFromServer();
            var stored = (await UltIstManager.GetItems<PlaceNew>()).Count;
            lock (servers.Store)
                Assert.Equal(servers.Store.PlaceNew.Count, stored);
        }

        [Fact]
        public async Task PlacePropsAreCopiedIntoLocalPlaces()
        {
            await UltIstManager.GetPlacesFromServer();
            var place = (await UltIstManager.GetPlacesForPlaceType(PlaceTypes.Shop)).First();
            // The existing posts for the place are counted first, so the new post must show up as
            // exactly one more.
            var before = (await UltIstManager.GetFeedPostsForPlace(place.Id)).Count;
            await UltIstManager.SendFeedPost(new FeedPost { PlaceId = place.Id, UserId = 1, Rating = 1, SendDate = DateTime.UtcNow });
            // Loading place props copies the server's rating, which must equal the average of the
            // place's ratings to 3 decimals; for example, ratings 4, 5 and 1 give 3.333.
            await UltIstManager.GetPlacePropsFromServer(PlaceTypes.Shop);
            var rated = await UltIstManager.GetItem<PlaceNew>(place.Id);
            var ratings = (await UltIstManager.GetFeedPostsForPlace(place.Id)).Select(p => p.Rating).ToList();
            Assert.Equal(before + 1, ratings.Count);
            Assert.Equal(ratings.Average(), rated.Rating, 3);
        }

        [Fact]
        public async Task FeedPostsWithServerTimeAndUnknownPlacesDropped()
        {
            await UltIstManager.GetPlacesFromServer();
            // lastPlace + 1 is then used as a place with no local row.
            var lastPlace = (await UltIstManager.GetItems<PlaceNew>()).Last().Id;
            // The server accepts posts for unknown places; they are only filtered out when the
            // feed is read.
            Assert.True(await UltIstManager.SendFeedPost(new FeedPost { PlaceId = lastPlace + 1, UserId = 1, Rating = 3, SendDate = DateTime.UtcNow }));
            Assert.True(await UltIstManager.SendFeedPost(new FeedPost { PlaceId = 65, UserId = 1, Rating = 3, SendDate = DateTime.UtcNow }));
            Assert.True(await UltIstManager.SendFeedPost(new FeedPost { PlaceId = lastPlace, UserId = 9, Rating = 4, IsPast = true, SendDate = DateTime.UtcNow }));

            var feed = await UltIstManager.GetFeedPosts();
            // GetFeedPosts also records the server's clock, which must be within a minute of local
            // UTC.
            Assert.InRange(UltIstManager.ServerDateTime, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1));
            Assert.Contains(feed, p => p.PlaceId == lastPlace && p.UserId == 9 && p.IsPast);
            // Both posts sent above to unknown places are left out of the feed.
            Assert.DoesNotContain(feed, p => p.PlaceId > lastPlace || p.PlaceId == 65);
            Assert.All(await UltIstManager.GetFeedPostsForPlace(lastPlace), p => Assert.Equal(lastPlace, p.PlaceId));
            // The feed is also written to the local table, so the test waits until its row count
            // matches the feed.
            await Until(async () => (await UltIstManager.GetItems<FeedPost>()).Count == feed.Count);
            Assert.Equal(feed.Count, (await UltIstManager.GetItems<FeedPost>()).Count);
        }

        [Fact]
        public async Task FeedPostsNeedLocalPlaces()
        {
            // With no places loaded into the fresh database, reading the feed throws.
            await Assert.ThrowsAsync<InvalidOperationException>(() => UltIstManager.GetFeedPosts());
        }

        [Fact]
        public async Task ReservationIsStored()
        {
            // SendReservation reports success, and the server store must then hold a matching
            // reservation.
            Assert.True(await UltIstManager.SendReservation(new Reservation { Name = "Guest", Mail = "guest@example.org", PhoneNumber = "555", NumberOfPeople = 4, DateAndTime = DateTime.UtcNow, PlaceId = 5 }));
            lock (servers.Store)
                Assert.Contains(servers.Store.Reservation, r => r.Name == "Guest" && r.NumberOfPeople == 4 && r.PlaceId == 5);
        }

        [Fact]
        public async Task UserGetsAServerIdAndReplacesTheIdZeroRow()
        {
            // A user saved only locally keeps Id 0 until the server assigns one.
            await UltIstManager.SaveUserToLocal(new User { Mail = "new@example.org", Language = Languages.Turkish, CountryID = 2 });
            Assert.Equal(0, UltIstManager.CurrentUser.Id);
            await UltIstManager.SaveUserToServer(UltIstManager.CurrentUser);
            // The Id 0 row is replaced, not kept beside the new one: exactly one User row remains,
            // and it holds the server Id.
            var stored = Assert.Single(await UltIstManager.GetItems<User>());
            Assert.NotEqual(0, stored.Id);
            Assert.Equal(stored.Id, UltIstManager.CurrentUser.Id);

            // a user with a server id is updated, on the server and locally
            stored.Mail = "changed@example.org";
            await UltIstManager.SaveUserToServer(stored);
            Assert.Equal("changed@example.org", Assert.Single(await UltIstManager.GetItems<User>()).Mail);
            lock (servers.Store)
                Assert.Equal("changed@example.org", servers.Store.User.Single(u => u.Id == stored.Id).Mail);
        }

        [Fact]
        public async Task ArticlesOfTheSelectedLanguage()
        {
            // SelectedLanguage is static, so it is reset in finally for the tests that follow.
            UltIstManager.SelectedLanguage = Languages.Turkish;
            try
            {
                var articles = await UltIstManager.GetArticlesFromServer();
                Assert.NotEmpty(articles);
                Assert.All(articles, a => Assert.Equal(Languages.Turkish, a.Language));
            }
            finally
            {
                UltIstManager.SelectedLanguage = Languages.English;
            }
        }

        [Fact]
        public async Task ListsAreReadAndCached()
        {
            Assert.NotEmpty(await UltIstManager.GetPromotionsFromServer());
            Assert.NotEmpty(await UltIstManager.GetRotatingAdsFromServer());
            var currencies = await UltIstManager.GetCurrenciesFromServer();
            // At least one entry's CurrencyCode must start with DATE;.
            Assert.Contains(currencies, c => c.CurrencyCode.StartsWith("DATE;"));
            var listAds = await UltIstManager.GetListAdsFromServer();
            // Both lists are cached locally after the call returns, so the test waits for the row
            // counts to match.
            await Until(async () => (await UltIstManager.GetItems<ListAd>()).Count == listAds.Count);
            await Until(async () => (await UltIstManager.GetItems<Currency>()).Count == currencies.Count);
            Assert.Equal(currencies.Count, (await UltIstManager.GetItems<Currency>()).Count);

            // a list saved to the server comes back, and the local list ads follow it
            var ad = new ListAd { Id = listAds.Max(a => a.Id) + 1, PlaceType = PlaceTypes.Hotel, ImageName = "saved.jpg" };
            Assert.True(await UltIstManager.SaveListAdsToServer(new List<ListAd> { ad }));
            Assert.True(await UltIstManager.SaveRotatingAdsToServer(new List<RotatingAd> { new RotatingAd { Id = 77, sName = "Saved" } }));
            Assert.Contains(await UltIstManager.GetRotatingAdsFromServer(), a => a.sName == "Saved");
            // Reloading refreshes the local list ads to include the saved one, one row more than
            // before.
            await UltIstManager.GetListAdsFromServer();
            await Until(async () => (await UltIstManager.GetItems<ListAd>()).Count == listAds.Count + 1);
            Assert.Contains(await UltIstManager.GetListAdsForPlaceType(PlaceTypes.Hotel), a => a.ImageName == "saved.jpg");
        }

        [Fact]
        public async Task RatingsRecalculatedAndPlacesDeleted()
        {
            List<PlaceNew> seeded;
            // The seeded places are copied first because DeletePlacesFromServer removes them;
            // finally puts the same list back for later tests.
            lock (servers.Store)
                seeded = servers.Store.PlaceNew.ToList();
            try
            {
                // The first recalculation brings the ratings in line, and a second call straight
                // after must return 0.
                await UltIstServerConnection.RecalculateRatingsForAllPlaces();
                Assert.Equal(0, await UltIstServerConnection.RecalculateRatingsForAllPlaces());
                Assert.True(await UltIstServerConnection.DeletePlacesFromServer());
                // After the deletion a reload leaves the local table empty, so a load replaces the
                // local places rather than merging with them.
                await UltIstManager.GetPlacesFromServer();
                Assert.Empty(await UltIstManager.GetItems<PlaceNew>());
            }
            finally
            {
                lock (servers.Store)
                    servers.Store.PlaceNew = seeded;
            }
        }
    }
}
