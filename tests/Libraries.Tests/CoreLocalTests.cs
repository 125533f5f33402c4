/*
 * Exercises UltIstManager's local storage: saving, reading and deleting rows of several types, key
 * and missing-row behaviour, the current user and its language, and loading static lists from the
 * local tables. The classes share the servers collection fixture, and each test starts on a fresh
 * database from Servers.NewDatabase in the constructor, so rows from one test are not seen by the
 * next. The test that changes the static SelectedLanguage and LanguageChanged puts them back in a
 * finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.BL.Managers;
using UltimateIstanbul.Core.Enums;
using Xunit;

namespace Libraries.Tests
{
    [Collection("servers")]
    public class CoreLocalTests
    {
        /// <summary>
        /// Taking the collection's Servers fixture ties this class to it; the new database is made
        /// per test, since xUnit builds an instance for each.
        /// </summary>
        public CoreLocalTests(Servers servers)
        {
            Servers.NewDatabase();
        }

        [Fact]
        public async Task SavesReadsAndDeletesItems()
        {
            // SaveItem returns 1 for the one row written; the Country keeps its default Id 0, so
            // it is read back with key 0 below.
            Assert.Equal(1, await UltIstManager.SaveItem(new Country { Name = "Nowhere" }));
            await UltIstManager.SaveItems(new List<PlaceNew>
            {
                new PlaceNew { Id = 1, Name = "A", PlaceType = PlaceTypes.Shop },
                new PlaceNew { Id = 2, Name = "B", PlaceType = PlaceTypes.Hotel },
                new PlaceNew { Id = 3, Name = "C", PlaceType = PlaceTypes.Shop, ExternalImageURL = "ignored" },
            });
            await UltIstManager.SaveItems(new List<ListAd> { new ListAd { Id = 1, PlaceType = PlaceTypes.Shop }, new ListAd { Id = 2, PlaceType = PlaceTypes.Hotel } });
            await UltIstManager.SaveItems(new List<Transportation> { new Transportation { Id = 1, From = TransportationPlaces.Kadikoy, To = TransportationPlaces.Taksim, DescriptionEn = "Ferry" } });

            Assert.Equal("Nowhere", (await UltIstManager.GetItem<Country>(0)).Name);
            Assert.Equal("B", (await UltIstManager.GetItem<PlaceNew>(2)).Name);
            Assert.Equal(3, (await UltIstManager.GetItems<PlaceNew>()).Count);
            // Filtering by Shop must give Ids 1 and 3; sorting makes the check independent of row
            // order.
            Assert.Equal(new[] { 1, 3 }, (await UltIstManager.GetPlacesForPlaceType(PlaceTypes.Shop)).Select(p => p.Id).OrderBy(i => i));
            Assert.Equal(2, (await UltIstManager.GetListAdsForPlaceType(PlaceTypes.Hotel)).Single().Id);
            Assert.Equal("Ferry", (await UltIstManager.GetTransportationText(TransportationPlaces.Kadikoy, TransportationPlaces.Taksim)).DescriptionEn);

            // DeleteItems clears only the PlaceNew table, so the single Country row remains.
            await UltIstManager.DeleteItems<PlaceNew>();
            Assert.Empty(await UltIstManager.GetItems<PlaceNew>());
            Assert.Single(await UltIstManager.GetItems<Country>());
        }

        [Fact]
        public async Task KeysAndMissingRows()
        {
            // A missing key or route on an empty database throws InvalidOperationException instead
            // of returning null.
            await Assert.ThrowsAsync<InvalidOperationException>(() => UltIstManager.GetItem<PlaceNew>(42));
            await Assert.ThrowsAsync<InvalidOperationException>(() => UltIstManager.GetTransportationText(TransportationPlaces.Taksim, TransportationPlaces.Kadikoy));

            // the Id is the key: a second row with the same Id fails the whole batch, and says so
            await Assert.ThrowsAsync<SQLite.SQLiteException>(() => UltIstManager.SaveItems(new List<PlaceNew> { new PlaceNew { Id = 5 }, new PlaceNew { Id = 5 } }));
            // The table is still empty, so the failed batch left none of its rows behind.
            Assert.Empty(await UltIstManager.GetItems<PlaceNew>());

            // a non-zero Id updates the row with that Id
            await UltIstManager.SaveItems(new List<PlaceNew> { new PlaceNew { Id = 5, Name = "Old" } });
            // Saving Id 5 again returns 1 and the name changes, so the second save updated the row
            // rather than adding one.
            Assert.Equal(1, await UltIstManager.SaveItem(new PlaceNew { Id = 5, Name = "New" }));
            Assert.Equal("New", (await UltIstManager.GetItem<PlaceNew>(5)).Name);
        }

        [Fact]
        public async Task CurrentUserAndItsLanguage()
        {
            // The language is set first so the test starts from a known value, and the handler
            // counts LanguageChanged raises.
            UltIstManager.SelectedLanguage = Languages.English;
            var changes = 0;
            Action count = () => changes++;
            UltIstManager.LanguageChanged += count;
            try
            {
                Assert.Null(UltIstManager.CurrentUser);
                await UltIstManager.SaveUserToLocal(new User { Mail = "first@example.org", Language = Languages.Turkish });
                // Each save replaces the earlier user: only one User row remains, and CurrentUser
                // is the later one.
                await UltIstManager.SaveUserToLocal(new User { Mail = "second@example.org", Language = Languages.Turkish });
                Assert.Equal("second@example.org", UltIstManager.CurrentUser.Mail);
                Assert.Single(await UltIstManager.GetItems<User>());

                // CheckUser takes the language from the stored user and raises LanguageChanged
                // once; setting the same language again must not raise it, so the count stays at
                // 1.
                await UltIstManager.CheckUser();
                Assert.Equal(Languages.Turkish, UltIstManager.SelectedLanguage);
                UltIstManager.SelectedLanguage = Languages.Turkish;
                Assert.Equal(1, changes);
            }
            finally
            {
                UltIstManager.LanguageChanged -= count;
                UltIstManager.SelectedLanguage = Languages.English;
            }
        }

        [Fact]
        public async Task StaticsComeFromTheLocalTables()
        {
            await UltIstManager.SaveItems(new List<UIText> { new UIText { Id = 1, Key = UILanguageText.HomeVC_mapButton, English = "Map" } });
            await UltIstManager.SaveItems(new List<Country> { new Country { Id = 1 }, new Country { Id = 2 } });
            await UltIstManager.SaveItems(new List<FeedText> { new FeedText { Id = 1, IsPast = true, Rating = 5 } });
            // SetStatics fills the StaticValues lists from the rows just saved: one UI text, two
            // countries and one feed text.
            await UltIstManager.SetStatics();
            Assert.Equal("Map", StaticValues.UITextList.Single().English);
            Assert.Equal(2, StaticValues.CountriesList.Count);
            Assert.True(StaticValues.FeedTexts.Single().IsPast);
        }
    }
}
