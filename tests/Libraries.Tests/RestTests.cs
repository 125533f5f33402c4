/*
 * Checks the generic Request helper and the app's server connection against the loopback API
 * server. It covers query parameters, posted bodies and how a failed status is reported. It also
 * checks that each client keeps its own address. Request.BaseURI is static, so each test sets it
 * before using Request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using HologramPushNotification.Core;
using HologramPushNotification.Core.BL.Managers;
using HologramREST;
using UltimateIstanbul.Core;
using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.Enums;
using UltimateIstanbul.Core.SL;
using Xunit;

namespace Libraries.Tests
{
    [Collection("servers")]
    public class RestTests
    {
        readonly Servers servers;

        public RestTests(Servers servers)
        {
            this.servers = servers;
        }

        [Fact]
        public async Task GetWithParametersAndPostWithBody()
        {
            Request.BaseURI = Servers.Running.ApiUrl;
            var articles = await Request.MakeGetRequest<List<Article>>("articles",
                new List<KeyValuePair<string, object>> { new KeyValuePair<string, object>("language", Languages.Turkish) });
            Assert.NotEmpty(articles);
            // Every returned article must carry the requested language, which shows the query
            // parameter was applied.
            Assert.All(articles, a => Assert.Equal(Languages.Turkish, a.Language));

            Assert.True(await Request.MakePostRequest<bool>("reservation", new Reservation { Name = "Posted", NumberOfPeople = 3, PlaceId = 2 }));
            lock (servers.Store)
                Assert.Contains(servers.Store.Reservation, r => r.Name == "Posted" && r.NumberOfPeople == 3);
        }

        [Fact]
        public async Task FailedStatusThrowsWithTheStatus()
        {
            Request.BaseURI = Servers.Running.ApiUrl;
            // A 404 surfaces as a plain Exception whose message names the status.
            var error = await Assert.ThrowsAsync<Exception>(() => Request.MakeGetRequest<List<string>>("nothing-here"));
            Assert.Equal("Request failed: NotFound", error.Message);
        }

        [Fact]
        public async Task EachClientReachesItsOwnServerWhateverTheOrder()
        {
            // Both clients are used once before Request.BaseURI is pointed at an unusable port.
            await UltIstServerConnection.GetServerDateTime();
            await HologramPushNotificationManager.GetDeviceTokens("order.app", Platform.Android);
            Request.BaseURI = "http://127.0.0.1:1/";
            // These calls still succeed afterwards, so neither client takes its address from
            // Request.BaseURI. The token list is empty because nothing was registered for
            // "order.app".
            Assert.NotEqual(default(DateTime), await UltIstServerConnection.GetServerDateTime());
            Assert.Empty(await HologramPushNotificationManager.GetDeviceTokens("order.app", Platform.Android));
            Assert.NotEmpty(await UltIstServerConnection.GetItemsFromServer<Country>("countries"));
        }
    }
}
