// Stand-in for the two backend servers the clients call: the app's API (port 666 of the fixed
// address, used by 005's UltIstServerConnection) and the push API (port 667, used by 002's
// HologramPushNotificationManager). Both answer from one in-memory store seeded from seed.json.
// Google's and Apple's push services are not here, so a sent push is recorded in an outbox.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using HologramPushNotification.Core;
using HologramPushNotification.Core.BL;
using UltimateIstanbul.Core;
using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.BL.Contracts;
using UltimateIstanbul.Core.Enums;

namespace StandIn.Servers
{
    /// <summary>One (token, message, badge) a push request asked to send.</summary>
    public class PushSent
    {
        public Platform Platform { get; set; }
        public string AppBundleIdentifier { get; set; }
        public string Token { get; set; }
        public string Message { get; set; }
        public int BadgeNumber { get; set; }
    }

    /// <summary>
    /// The servers' data, one list per entity, named as the keys of seed.json. The handlers lock
    /// this object while they read or change it; do the same when reading it during a run.
    /// </summary>
    public class StandInStore
    {
        public List<UIText> UIText { get; set; } = new List<UIText>();
        public List<Country> Country { get; set; } = new List<Country>();
        public List<FeedText> FeedText { get; set; } = new List<FeedText>();
        public List<PlaceNew> PlaceNew { get; set; } = new List<PlaceNew>();
        public List<Transportation> Transportation { get; set; } = new List<Transportation>();
        public List<WifiHotspot> WifiHotspot { get; set; } = new List<WifiHotspot>();
        public List<RotatingAd> RotatingAd { get; set; } = new List<RotatingAd>();
        public List<ListAd> ListAd { get; set; } = new List<ListAd>();
        public List<Currency> Currency { get; set; } = new List<Currency>();
        public List<Article> Article { get; set; } = new List<Article>();
        public List<Promotion> Promotion { get; set; } = new List<Promotion>();
        public List<FeedPost> FeedPost { get; set; } = new List<FeedPost>();
        public List<Reservation> Reservation { get; set; } = new List<Reservation>();
        public List<User> User { get; set; } = new List<User>();
        public List<PushNotificationToken> PushNotificationToken { get; set; } = new List<PushNotificationToken>();
        public List<PushSent> Outbox { get; set; } = new List<PushSent>();

        public static StandInStore Load(string seedFile)
        {
            var options = new JsonSerializerOptions(JsonSerializerDefaults.Web);
            StandInServers.SetJson(options);
            return JsonSerializer.Deserialize<StandInStore>(File.ReadAllText(seedFile), options);
        }
    }

    public static class StandInServers
    {
        /// <summary>
        /// Starts both servers (a port of 0 takes a free one) with a fresh store read from
        /// seedFile, by default seed.json beside this assembly.
        /// </summary>
        public static Running Start(string apiUrl, string pushUrl, string seedFile = null)
        {
            var store = StandInStore.Load(seedFile ?? Path.Combine(AppContext.BaseDirectory, "seed.json"));
            var api = Build(apiUrl);
            MapApi(api.MapGroup("/api"), store);
            var push = Build(pushUrl);
            MapPush(push.MapGroup("/api"), store);
            api.StartAsync().GetAwaiter().GetResult();
            push.StartAsync().GetAwaiter().GetResult();
            return new Running(api, push, store);
        }

        public sealed class Running : IAsyncDisposable
        {
            readonly WebApplication api, push;

            internal Running(WebApplication api, WebApplication push, StandInStore store)
            {
                this.api = api;
                this.push = push;
                Store = store;
            }

            public StandInStore Store { get; }

            /// <summary>Bound address of the app's API, e.g. http://127.0.0.1:5666</summary>
            public string ApiAddress => api.Urls.First().TrimEnd('/');

            /// <summary>Bound address of the push API, e.g. http://127.0.0.1:5667</summary>
            public string PushAddress => push.Urls.First().TrimEnd('/');

            /// <summary>The value for ULTIST_API_URL.</summary>
            public string ApiUrl => ApiAddress + "/api/";

            /// <summary>The value for HOLOGRAM_PUSH_URL.</summary>
            public string PushUrl => PushAddress + "/api/";

            internal Task WaitForShutdownAsync() => Task.WhenAny(api.WaitForShutdownAsync(), push.WaitForShutdownAsync());

            public async ValueTask DisposeAsync()
            {
                await api.StopAsync();
                await push.StopAsync();
                await api.DisposeAsync();
                await push.DisposeAsync();
            }
        }

        static WebApplication Build(string url)
        {
            var builder = WebApplication.CreateSlimBuilder();
            builder.WebHost.UseUrls(url);
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.Services.ConfigureHttpJsonOptions(o => SetJson(o.SerializerOptions));
            return builder.Build();
        }

        // PascalCase names, enums read as ints or names and written as names, DateTimes in UTC with Z.
        internal static void SetJson(JsonSerializerOptions options)
        {
            options.PropertyNamingPolicy = null;
            options.PropertyNameCaseInsensitive = true;
            options.IncludeFields = true; // PlaceProp is a struct of fields
            options.Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping;
            options.Converters.Add(new JsonStringEnumConverter());
            options.Converters.Add(new UtcDateTimeConverter());
        }

        class UtcDateTimeConverter : JsonConverter<DateTime>
        {
            public override DateTime Read(ref Utf8JsonReader reader, Type type, JsonSerializerOptions options)
            {
                var value = reader.GetDateTime();
                return value.Kind == DateTimeKind.Local ? value.ToUniversalTime() : DateTime.SpecifyKind(value, DateTimeKind.Utc);
            }

            public override void Write(Utf8JsonWriter writer, DateTime value, JsonSerializerOptions options)
            {
                var utc = value.Kind == DateTimeKind.Local ? value.ToUniversalTime() : value;
                writer.WriteStringValue(utc.ToString("yyyy-MM-dd'T'HH:mm:ss.FFFFFFF'Z'", CultureInfo.InvariantCulture));
            }
        }

        static void MapApi(RouteGroupBuilder api, StandInStore s)
        {
            api.MapGet("serverdatetime", () => DateTime.UtcNow);

            api.MapGet("feeds", (HttpRequest r) =>
            {
                string placeId = r.Query["placeId"];
                lock (s) return s.FeedPost.Where(p => placeId == null || p.PlaceId.ToString() == placeId).ToList();
            });
            api.MapPost("feeds", (FeedPost post) => { lock (s) return Add(s.FeedPost, post); });

            api.MapGet("uitexts", () => { lock (s) return s.UIText.ToList(); });
            api.MapGet("countries", () => { lock (s) return s.Country.ToList(); });
            api.MapGet("feedtexts", () => { lock (s) return s.FeedText.ToList(); });
            api.MapGet("places", () => { lock (s) return s.PlaceNew.ToList(); });
            api.MapGet("promotions", () => { lock (s) return s.Promotion.ToList(); });
            api.MapGet("currencies", () => { lock (s) return s.Currency.ToList(); });
            api.MapGet("transportationInfo", () => { lock (s) return s.Transportation.ToList(); });
            api.MapGet("wifihotspots", () => { lock (s) return s.WifiHotspot.ToList(); });
            api.MapGet("rotatingAds", () => { lock (s) return s.RotatingAd.ToList(); });
            api.MapGet("listAds", () => { lock (s) return s.ListAd.ToList(); });
            api.MapPost("rotatingAds", (List<RotatingAd> ads) => { lock (s) ads.ForEach(a => Upsert(s.RotatingAd, a)); return true; });
            api.MapPost("listAds", (List<ListAd> ads) => { lock (s) ads.ForEach(a => Upsert(s.ListAd, a)); return true; });

            api.MapGet("articles", (HttpRequest r) =>
            {
                var language = Parse<Languages>(r.Query["language"]);
                lock (s) return s.Article.Where(a => language == Languages.None || a.Language == language).ToList();
            });

            api.MapPost("reservation", (Reservation reservation) => { lock (s) return Add(s.Reservation, reservation); });

            api.MapPost("user", (User user) =>
            {
                lock (s)
                {
                    // A new user signs up now; a known one keeps the date stored for it.
                    user.SignUpDate = user.Id == 0 ? DateTime.UtcNow : s.User.Find(u => u.Id == user.Id)?.SignUpDate ?? user.SignUpDate;
                    Upsert(s.User, user);
                    return user;
                }
            });

            api.MapGet("places/props", (HttpRequest r) =>
            {
                var type = Parse<PlaceTypes>(r.Query["placeType"]);
                lock (s)
                    return s.PlaceNew.Where(p => type == PlaceTypes.None || p.PlaceType == type)
                        .Select(p => new PlaceProp { PlaceID = p.Id, Rating = Rating(s, p), IsPromo = p.IsPromo, IsPremium = p.IsPremium })
                        .ToList();
            });

            api.MapGet("places/recalculate", () =>
            {
                int changed = 0;
                lock (s)
                    foreach (var place in s.PlaceNew)
                    {
                        var rating = Rating(s, place);
                        if (rating != place.Rating)
                        {
                            place.Rating = rating;
                            changed++;
                        }
                    }
                return changed;
            });

            // "Unnecessary" places are taken to be those of no type, which no list of the app shows.
            api.MapGet("places/deleteUnnecessary", () => { lock (s) s.PlaceNew.RemoveAll(p => p.PlaceType == PlaceTypes.None); return true; });
            api.MapGet("places/deleteAll", () => { lock (s) s.PlaceNew.Clear(); return true; });
        }

        static void MapPush(RouteGroupBuilder api, StandInStore s)
        {
            api.MapPost("tokens", (PushNotificationToken token) =>
            {
                lock (s)
                {
                    int i = s.PushNotificationToken.FindIndex(t => t.AppBundleIdentifier == token.AppBundleIdentifier && t.PlatformID == token.PlatformID && t.Token == token.Token);
                    if (i < 0) s.PushNotificationToken.Add(token); else s.PushNotificationToken[i] = token;
                }
                return true;
            });

            api.MapGet("tokens", (HttpRequest r) =>
            {
                string bundle = r.Query["appBundleID"];
                var platform = Parse<Platform>(r.Query["platformID"]);
                lock (s) return s.PushNotificationToken.Where(t => t.AppBundleIdentifier == bundle && t.PlatformID == platform).Select(t => t.Token).ToList();
            });

            api.MapPost("pns/sendToAndroid", (AndroidParameters p) => Send(s, Platform.Android, p.AppBundleIdentifier, p.DeviceTokens, p.Message, p.BadgeNumber));
            api.MapPost("pns/sendToApple", (AppleParameters p) => Send(s, Platform.iOS, p.AppBundleIdentifier, p.DeviceTokens, p.Message, p.BadgeNumber));
        }

        static bool Send(StandInStore s, Platform platform, string bundle, List<string> tokens, string message, int badge)
        {
            if (tokens == null || tokens.Count == 0 || string.IsNullOrEmpty(message))
                return false;
            lock (s)
                foreach (var token in tokens)
                    s.Outbox.Add(new PushSent { Platform = platform, AppBundleIdentifier = bundle, Token = token, Message = message, BadgeNumber = badge });
            return true;
        }

        // The average of the place's feed post ratings, or its stored rating when it has none.
        static double Rating(StandInStore s, PlaceNew place)
        {
            var ratings = s.FeedPost.Where(f => f.PlaceId == place.Id).Select(f => (double)f.Rating).ToList();
            return ratings.Count == 0 ? place.Rating : ratings.Average();
        }

        static int NextId<T>(List<T> list) where T : BusinessEntityBase => list.Select(x => x.Id).DefaultIfEmpty().Max() + 1;

        static bool Add<T>(List<T> list, T item) where T : BusinessEntityBase
        {
            item.Id = NextId(list);
            list.Add(item);
            return true;
        }

        // Id 0 gets a new Id; any other Id replaces the row with that Id or adds it.
        static void Upsert<T>(List<T> list, T item) where T : BusinessEntityBase
        {
            if (item.Id == 0)
                item.Id = NextId(list);
            int i = list.FindIndex(x => x.Id == item.Id);
            if (i < 0) list.Add(item); else list[i] = item;
        }

        static T Parse<T>(string value) where T : struct, Enum => Enum.TryParse(value, true, out T result) ? result : default;
    }
}
