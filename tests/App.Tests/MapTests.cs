/*
 * Tests the map screen: markers for places and wifi hotspots, their popups, the filter that hides
 * hotspots, and tiles read from an MBTiles database the app unpacks from its expansion file at
 * start. The first test builds that database with SQLite, zips it to the expansion path and
 * restarts the app so the unpacking runs. The second runs with no expansion file and no location,
 * so no tiles show.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using SQLite;
using Xunit;

namespace App.Tests
{
    public class MapTests
    {
        [Fact]
        public void MarkersOpenTheirPlaceTheFilterHidesAKindAndTilesComeFromTheExpansionFile()
        {
            using (var app = AppRun.SignedUp("41.0086,28.9802"))
            {
                // One 3x2 PNG tile at zoom 14 under the device's location: column 9510, row 6142
                // from the top, which MBTiles counts from the bottom.
                var tiles = Path.Combine(app.Phone.DataDir, "made.MBTiles");
                // Creates the database in the phone's data folder with an empty metadata table and
                // the tiles table MBTiles defines.
                using (var db = new SQLiteConnection(tiles))
                {
                    db.Execute("CREATE TABLE metadata (name TEXT, value TEXT)");
                    db.Execute("CREATE TABLE tiles (zoom_level INTEGER, tile_column INTEGER, tile_row INTEGER, tile_data BLOB)");
                    // Row flipped to bottom-up counting: (1 << 14) - 1 - 6142 = 16383 - 6142 =
                    // 10241.
                    db.Execute("INSERT INTO tiles VALUES (?, ?, ?, ?)", 14, 9510, (1 << 14) - 1 - 6142,
                        Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAMAAAACCAIAAAASFvFNAAAAC0lEQVR4nGNgwAQAABQAAX3+Hu4AAAAASUVORK5CYII="));
                }
                // The app unpacks the map from its expansion file when it starts.
                var obb = Path.Combine(app.Phone.DataDir, "obb", "main.2." + app.Phone.OnUiThread(() => Android.App.Application.Context.PackageName) + ".obb");
                Directory.CreateDirectory(Path.GetDirectoryName(obb));
                using (var zip = ZipFile.Open(obb, ZipArchiveMode.Create))
                    zip.CreateEntryFromFile(tiles, "map.MBTiles", CompressionLevel.NoCompression);
                app.Start(location: "41.0086,28.9802");

                var map = app.Do("tap mapButton");
                // Tiles are listed as zoom/column/row with the row back in top-down counting, then
                // the location marker.
                Assert.Contains("tile 14/9510/6142: bitmap 3x2\n  my location 41.00860,28.98020 (followed)", map);
                string[] places, hotspots;
                lock (AppRun.Servers.Store)
                {
                    // Marker rows end "] name" and a newline, so the bracket and newline make each
                    // match a whole name.
                    places = AppRun.Servers.Store.PlaceNew.Select(p => "] " + p.Name + "\n").ToArray();
                    hotspots = AppRun.Servers.Store.WifiHotspot.Select(h => "] " + h.Name + "\n").ToArray();
                }
                Assert.All(places.Concat(hotspots), marker => Assert.Contains(marker, map));

                var popup = app.Do("pick mapview 0");
                Assert.Contains("popupText TextView \"Harbour Palace\"", popup);
                // Only one tile was stored, so the next column, 9511, has none.
                Assert.Contains("tile 14/9511/6142: none", popup);
                Assert.Contains("title: \"Harbour Palace\"", app.Do("tap popupLayout"));

                app.Do("back");
                app.Do("menu filterOptions");
                // The stations choice hides the hotspot markers while every place marker stays.
                app.Do("tap mapFilterStations");
                var filtered = app.Do("tap filterButtonDone");
                Assert.All(places, marker => Assert.Contains(marker, filtered));
                Assert.All(hotspots, marker => Assert.DoesNotContain(marker, filtered));
            }
        }

        [Fact]
        public void OnePopupIsOpenAtATimeEachTapTogglesItAndAHotspotsOpensNothing()
        {
            using (var app = AppRun.SignedUp())
            {
                // The hotspots' markers come after every place's.
                int hotspot;
                // The place count is the index of the first hotspot marker.
                lock (AppRun.Servers.Store)
                    hotspot = AppRun.Servers.Store.PlaceNew.Count;
                Assert.DoesNotContain("tile ", app.Do("tap mapButton"));
                // Each pick of the same marker toggles its popup: open, closed, open.
                app.Do("pick mapview 0");
                Assert.DoesNotContain("popupText", app.Do("pick mapview 0"));
                app.Do("pick mapview 0");
                // Picking a hotspot replaces the open place popup, and tapping that popup leaves
                // the map on screen.
                var wifi = app.Do("pick mapview " + hotspot);
                Assert.Contains("popupText TextView \"Square Wifi\"", wifi);
                Assert.DoesNotContain("Harbour Palace\"", wifi);
                Assert.Contains("== MapActivity ==", app.Do("tap popupLayout"));
                Assert.Contains("popupText TextView \"Harbour Palace\"", app.Do("pick mapview 0"));
                app.Do("menu filterOptions");
                // Opening and closing the filter closes the popup.
                Assert.DoesNotContain("popupText", app.Do("tap filterButtonDone"));
            }
        }
    }
}
