/*
 * Checks the transport screen against the routes seeded in the server store. The first test signs
 * up, then visits every ordered pair of distinct places by moving two spinners, each of which
 * leaves out the place chosen in the other. It asserts the English directions for each pair, then
 * opens a company from the second tab and checks the web page it shows. The second test signs up
 * in Turkish and expects the Turkish text of one route.
 */
using System.Collections.Generic;
using System.Linq;
using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.Enums;
using Xunit;

namespace App.Tests
{
    public class TransportTests
    {
        [Fact]
        public void EachFromToPairShowsItsRouteAndRentACarOpensTheCompanysPage()
        {
            using (var app = AppRun.SignedUp())
            {
                List<Transportation> routes;
                lock (AppRun.Servers.Store)
                    routes = AppRun.Servers.Store.Transportation.ToList();
                // Example for the pick helper: with places P0..P3 and the other spinner on P1,
                // picking P3 selects index 3 - 1 = 2 because P1 is missing before it, while
                // picking P0 selects index 0.
                var places = StaticValues.TransportationPlacesList;
                // Each list holds every place but the other list's choice, in the same order.
                System.Func<string, TransportationPlaces, TransportationPlaces, string> pick = (spinner, place, other) =>
                    app.Do("pick " + spinner + " " + (places.IndexOf(place) - (places.IndexOf(other) < places.IndexOf(place) ? 1 : 0)));
                app.Do("tap transportButton");
                // The tracked selection starts as places[0] to places[1], the state the screen is
                // expected to open in, and only spinners whose place changes are picked.
                TransportationPlaces from = places[0], to = places[1];
                foreach (var a in places)
                    foreach (var b in places.Where(p => p != a))
                    {
                        // If a is the current destination, moving the origin to a would clash, so
                        // the destination first moves to a place other than a and the origin; with
                        // fewer than three places First would throw.
                        if (to == a)
                            pick("spinnerTo", to = places.First(p => p != a && p != from), from);
                        if (from != a)
                            pick("spinnerFrom", from = a, to);
                        // When the destination is already b, no spinner changes, so show reads the
                        // current screen instead.
                        var screen = to != b ? pick("spinnerTo", to = b, from) : app.Do("show");
                        // Single also requires exactly one seeded route for each ordered pair.
                        Assert.Contains("transportationDirections TextView \"" + routes.Single(r => r.From == a && r.To == b).DescriptionEn + "\"", screen);
                    }

                app.Do("tab 1");
                // Tab 1 lists rental companies; tapping the entry at index 2 must open a web view
                // titled with its name and pointing at its site.
                var web = app.Do("tap companyName 2");
                Assert.Contains("title: \"EUROPCAR\"", web);
                Assert.Contains("webView1 WebView url: http://www.europcar.com.tr/en/", web);
            }
        }

        [Fact]
        public void InTurkishTheRouteIsTheTurkishText()
        {
            using (var app = AppRun.Install())
            {
                app.Do("pick LanguageSpinner 1");
                app.Do("tap btnNext");
                app.Do("type loginPageEmailText tr@example.org");
                app.Do("tap btnSave");
                string route;
                lock (AppRun.Servers.Store)
                    route = AppRun.Servers.Store.Transportation.Single(r => r.From == TransportationPlaces.SultanAhmet && r.To == TransportationPlaces.Taksim).DescriptionTr;
                Assert.Contains("transportationDirections TextView \"" + route + "\"", app.Do("tap transportButton"));
            }
        }
    }
}
