/*
 * Pairs one device token with a user, app and platform; SetDeviceToken posts it.
 */
namespace HologramPushNotification.Core
{
    public class PushNotificationToken
    {
        public string UserId { get; set; }
        public string AppBundleIdentifier { get; set; }
        public Platform PlatformID { get; set; }
        public string Token { get; set; }
    }
}
