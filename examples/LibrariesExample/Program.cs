// Example: the REST client, the push client and the core's jobs against the stand-in servers
// (start them first: see README). ULTIST_API_URL and HOLOGRAM_PUSH_URL say where they are.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using HologramPushNotification.Core;
using HologramPushNotification.Core.BL;
using HologramPushNotification.Core.BL.Managers;
using HologramREST;
using SQLite.Net.Platform.XamarinAndroid;
using UltimateIstanbul.Core;
using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.BL.Managers;
using UltimateIstanbul.Core.Enums;

class Program
{
    /// <summary>
    /// An async Main, so this needs C# 7.1 or later; each step awaits the one before, and an
    /// exception from any call is not caught and ends the run.
    /// </summary>
    static async Task Main()
    {
        // REST: a GET with query parameters and a POST with a JSON body
        Request.BaseURI = Environment.GetEnvironmentVariable("ULTIST_API_URL");
        // Query parameters go as name and object pairs, with the enum value Languages.Turkish
        // passed as it is; the reply is asked for as a list of Article.
        var articles = await Request.MakeGetRequest<List<Article>>("articles",
            new List<KeyValuePair<string, object>> { new KeyValuePair<string, object>("language", Languages.Turkish) });
        Console.WriteLine($"REST GET articles?language=Turkish: {articles.Count} articles");
        // The reservation object is the POST body, and the reply is asked for as a bool.
        var sent = await Request.MakePostRequest<bool>("reservation", new Reservation { Name = "Ada", PlaceId = 1 });
        Console.WriteLine($"REST POST reservation: {sent}");

        // Push: register a token, list the tokens, send to Android and Apple
        var token = new PushNotificationToken { UserId = "1", AppBundleIdentifier = "example.app", PlatformID = Platform.Android, Token = "token-1" };
        Console.WriteLine($"SetDeviceToken: {await HologramPushNotificationManager.SetDeviceToken(token)}");
        // The tokens returned here become the Android recipients, while the Apple send names its
        // own fixed token.
        var tokens = await HologramPushNotificationManager.GetDeviceTokens("example.app", Platform.Android);
        Console.WriteLine($"GetDeviceTokens: {string.Join(", ", tokens)}");
        Console.WriteLine($"SendPushNotificationToAndroid: {await HologramPushNotificationManager.SendPushNotificationToAndroid(new AndroidParameters { AppBundleIdentifier = "example.app", DeviceTokens = tokens, Message = "Hello", PlatformID = Platform.Android })}");
        Console.WriteLine($"SendPushNotificationToApple: {await HologramPushNotificationManager.SendPushNotificationToApple(new AppleParameters { AppBundleIdentifier = "example.app", DeviceTokens = new List<string> { "apple-1" }, Message = "Hello", PlatformID = Platform.iOS })}");

        // Core: a local database filled from the server
        var dbPath = Path.Combine(Path.GetTempPath(), "ultist-example.db3");
        // File.Delete does not throw when the file is missing, so every run starts without an old
        // database file.
        File.Delete(dbPath);
        // Set ahead of CreateTables and the downloads after it.
        UltIstManager.SetDatabaseParameters(new SQLitePlatformAndroid(), dbPath);
        await UltIstManager.CreateTables();
        await UltIstManager.GetUITextFromServer();
        await UltIstManager.GetCountriesFromServer();
        await UltIstManager.GetFeedTextsFromServer();
        await UltIstManager.GetPlacesFromServer();
        await UltIstManager.GetTransportationInfoFromServer();
        await UltIstManager.GetWifiHotspotsFromServer();
        await UltIstManager.GetPlacePropsFromServer();
        // SetStatics runs after all the downloads, and the counts printed next read the
        // StaticValues lists.
        await UltIstManager.SetStatics();
        Console.WriteLine($"Local: {StaticValues.UITextList.Count} UI texts, {StaticValues.CountriesList.Count} countries, {StaticValues.FeedTexts.Count} feed texts, {(await UltIstManager.GetItems<PlaceNew>()).Count} places, {(await UltIstManager.GetItems<WifiHotspot>()).Count} wifi hotspots");
        foreach (var place in await UltIstManager.GetPlacesForPlaceType(PlaceTypes.Restaurant))
            Console.WriteLine($"  restaurant {place.Id} {place.Name} rating {place.Rating}");
        // Asks for the route text from SultanAhmet to Taksim and prints its English description.
        var route = await UltIstManager.GetTransportationText(TransportationPlaces.SultanAhmet, TransportationPlaces.Taksim);
        Console.WriteLine($"Route SultanAhmet -> Taksim: {route.DescriptionEn}");

        // The user: saved locally with Id 0, then given a server id
        await UltIstManager.CheckUser();
        // SaveUserToServer is then given CurrentUser, and CheckUser runs again before the id and
        // language are printed.
        await UltIstManager.SaveUserToLocal(new User { Mail = "ada@example.org", CountryID = 1, Language = Languages.Turkish, SignUpDate = DateTime.UtcNow });
        await UltIstManager.SaveUserToServer(UltIstManager.CurrentUser);
        await UltIstManager.CheckUser();
        Console.WriteLine($"User: id {UltIstManager.CurrentUser.Id}, language {UltIstManager.SelectedLanguage}");

        // Feed, articles, promotions, ads, currencies
        var feed = await UltIstManager.GetFeedPosts();
        Console.WriteLine($"Feed: {feed.Count} posts, server time {UltIstManager.ServerDateTime:u}");
        // First throws InvalidOperationException if no place was stored, which ends the run;
        // otherwise the first place is the target of both the feed post and the reservation.
        var place1 = (await UltIstManager.GetItems<PlaceNew>()).First();
        // The post names that place and the current user's id, with rating 5 and the present UTC
        // time.
        var post = new FeedPost { PlaceId = place1.Id, UserId = UltIstManager.CurrentUser.Id, CountryId = 1, Rating = 5, SendDate = DateTime.UtcNow };
        Console.WriteLine($"SendFeedPost: {await UltIstManager.SendFeedPost(post)}; feed of place {place1.Id}: {(await UltIstManager.GetFeedPostsForPlace(place1.Id)).Count} posts");
        Console.WriteLine($"Articles ({UltIstManager.SelectedLanguage}): {string.Join(" | ", (await UltIstManager.GetArticlesFromServer()).Select(a => a.Title))}");
        Console.WriteLine($"Promotions: {(await UltIstManager.GetPromotionsFromServer()).Count}, rotating ads: {(await UltIstManager.GetRotatingAdsFromServer()).Count}, list ads: {(await UltIstManager.GetListAdsFromServer()).Count}");
        Console.WriteLine($"Currencies: {string.Join(", ", (await UltIstManager.GetCurrenciesFromServer()).Select(c => c.CurrencyCode + "=" + c.SellingPrice))}");
        // The reservation is for two people, one day after now in UTC, at that same first place.
        Console.WriteLine($"Reservation: {await UltIstManager.SendReservation(new Reservation { Name = "Ada", Mail = "ada@example.org", PhoneNumber = "555", NumberOfPeople = 2, DateAndTime = DateTime.UtcNow.AddDays(1), PlaceId = place1.Id })}");
    }
}
