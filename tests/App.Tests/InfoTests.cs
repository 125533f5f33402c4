using System.Collections.Generic;
using System.Linq;
using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.Enums;
using Xunit;

namespace App.Tests
{
    public class InfoTests
    {
        /// <summary>
        /// Single fails the test if the key is missing or stored twice.
        /// </summary>
        static string English(UILanguageText key)
        {
            lock (AppRun.Servers.Store)
                return AppRun.Servers.Store.UIText.Single(t => t.Key == key).English;
        }

        [Fact]
        public void CultureAndSouvenirsExpandTheWikiSearchesAndOpensHelpHasTheRatesAndToursOpenTheirPlaces()
        {
            using (var app = AppRun.SignedUp())
            {
                app.Do("tap infoButton");
                // Picking a group expands it, and its children appear as indexed rows after the
                // group row.
                Assert.Contains("[1] infoListviewChildRow_TextView \"" + English(UILanguageText.Culture_QuickFacts) + "\"", app.Do("pick infoListview 0"));
                app.Do("tab 2");
                Assert.Contains("[2] infoListviewChildRow_TextView \"" + English(UILanguageText.Gift_EvilEyes) + "\"", app.Do("pick infoListview 1"));

                int places;
                lock (AppRun.Servers.Store)
                    places = AppRun.Servers.Store.PlaceNew.Count;
                // The wiki lists one row per stored place.
                Assert.Contains("wikiList ListView (" + places + " rows)", app.Do("tab 1"));
                var found = app.Do("type action_search MUSEUM");
                Assert.Contains("wikiList ListView (2 rows)", found);
                Assert.Contains("placeName \"Modern Art Museum\"", found);
                Assert.Contains("wiki_emptyText TextView \"Sorry, no results match your search.\"", app.Do("type action_search zzz"));
                app.Do("type action_search museum");
                Assert.Contains("title: \"City Museum\"", app.Do("pick wikiList 0"));
                app.Do("back");

                app.Do("tab 3");
                var help = app.Do("pick help_expandableListView 4");
                List<Currency> rates;
                lock (AppRun.Servers.Store)
                    rates = AppRun.Servers.Store.Currency.ToList();
                // Rows whose code starts with DATE carry the date, not a rate; every other row
                // shows as "1 CODE:\tprice TL" followed by an escaped newline in the screen text.
                Assert.All(rates.Where(c => !c.CurrencyCode.StartsWith("DATE")), c => Assert.Contains("1 " + c.CurrencyCode + ":\t" + c.BuyingPrice + " TL\\n", help));
                // The date row's code is split on ';' and its second part follows the prefix: a
                // code "DATE;x" gives the prefix, a space and x.
                Assert.Contains(English(UILanguageText.ExchangeDataPrefix) + " " + rates.Single(c => c.CurrencyCode.StartsWith("DATE")).CurrencyCode.Split(';')[1], help);

                app.Do("tab 4");
                // Tour 2 is opened last and left open, so the tap below acts on its detail screen.
                foreach (var tour in new[] { 0, 1, 3, 4, 2 })
                {
                    var detail = app.Do("pick wikiList " + tour);
                    Assert.Contains("ItenaryDayInfo TextView", detail);
                    Assert.Contains("placeName TextView", detail);
                    if (tour != 2)
                        app.Do("back");
                }
                // The first place of the Beşiktaş tour's afternoon.
                Assert.Contains("title: \"Shore Mosque\"", app.Do("tap placeName 3"));
            }
        }

        [Fact]
        public void InTurkishTheWikiSearchesTurkishNamesAndAClearedSearchListsAllWithNoMessage()
        {
            // Installs without SignedUp so Turkish, spinner index 1, can be chosen at sign-up.
            using (var app = AppRun.Install())
            {
                app.Do("pick LanguageSpinner 1");
                app.Do("tap btnNext");
                app.Do("type loginPageEmailText tr@example.org");
                app.Do("tap btnSave");
                app.Do("tap infoButton");
                var all = app.Do("tab 1");
                var found = app.Do("type action_search MÜZE");
                Assert.Contains("wikiList ListView (2 rows)", found);
                Assert.Contains("placeName \"Şehir Müzesi\"", found);
                // An English word finds nothing in Turkish, and the empty-result message is
                // Turkish too.
                Assert.Contains("wiki_emptyText TextView \"Aradığınız kriterlere uygun sonuç bulunamadı.\"", app.Do("type action_search museum"));
                // An empty search brings back the very screen shown before searching, with no
                // message.
                Assert.Equal(all, app.Do("type action_search"));
            }
        }
    }
}
