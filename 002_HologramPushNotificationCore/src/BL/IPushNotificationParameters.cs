/*
 * Declares the fields that both the Apple and the Android parameter classes carry in every push
 * request.
 */
namespace HologramPushNotification.Core.BL
{
    interface IPushNotificationParameters
    {
        string AppBundleIdentifier { get; set; }
        System.Collections.Generic.List<string> DeviceTokens { get; set; }
        string Message { get; set; }
        int BadgeNumber { get; set; }
        Core.Platform PlatformID { get; set; }
    }
}
