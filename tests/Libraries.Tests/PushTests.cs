/*
 * Runs the push-notification manager against the loopback push server shared through the "servers"
 * collection fixture. The first test registers tokens and reads them back by app and platform. The
 * second sends to Android and Apple and checks what the server recorded in the store's Outbox.
 * Each test uses its own app identifier, because the server and its store live for the whole run.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using HologramPushNotification.Core;
using HologramPushNotification.Core.BL;
using HologramPushNotification.Core.BL.Managers;
using Xunit;

namespace Libraries.Tests
{
    [Collection("servers")]
    public class PushTests
    {
        readonly Servers servers;

        public PushTests(Servers servers)
        {
            this.servers = servers;
        }

        [Fact]
        public async Task RegisteredTokensAreListedByAppAndPlatform()
        {
            // Both tokens share the app but differ in platform, so the two lookups below pass only
            // if listing filters on platform as well as app.
            Assert.True(await HologramPushNotificationManager.SetDeviceToken(new PushNotificationToken { UserId = "7", AppBundleIdentifier = "push.app", PlatformID = Platform.Android, Token = "a-1" }));
            Assert.True(await HologramPushNotificationManager.SetDeviceToken(new PushNotificationToken { UserId = "8", AppBundleIdentifier = "push.app", PlatformID = Platform.iOS, Token = "i-1" }));
            Assert.Equal(new[] { "a-1" }, await HologramPushNotificationManager.GetDeviceTokens("push.app", Platform.Android));
            Assert.Equal(new[] { "i-1" }, await HologramPushNotificationManager.GetDeviceTokens("push.app", Platform.iOS));
        }

        [Fact]
        public async Task SendsToAndroidAndApple()
        {
            Assert.True(await HologramPushNotificationManager.SendPushNotificationToAndroid(new AndroidParameters { AppBundleIdentifier = "send.app", DeviceTokens = new List<string> { "a-2" }, Message = "Hi Android", BadgeNumber = 2, PlatformID = Platform.Android }));
            Assert.True(await HologramPushNotificationManager.SendPushNotificationToApple(new AppleParameters { AppBundleIdentifier = "send.app", DeviceTokens = new List<string> { "i-2" }, Message = "Hi Apple", PlatformID = Platform.iOS, AppleCert = new byte[] { 1, 2 } }));
            // Holds the shared store's lock while its Outbox is enumerated by the assertions.
            lock (servers.Store)
            {
                // The badge number sent for Android is expected to reach the recorded payload
                // unchanged.
                Assert.Contains(servers.Store.Outbox, p => p.Token == "a-2" && p.Message == "Hi Android" && p.BadgeNumber == 2);
                Assert.Contains(servers.Store.Outbox, p => p.Token == "i-2" && p.Message == "Hi Apple");
            }
            // With an empty token list the send reports false, and PlatformID is left at its
            // default.
            Assert.False(await HologramPushNotificationManager.SendPushNotificationToAndroid(new AndroidParameters { AppBundleIdentifier = "send.app", DeviceTokens = new List<string>(), Message = "Nobody" }));
        }
    }
}
