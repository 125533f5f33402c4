/*
 * Carries an Apple push request: the shared parameter fields, plus certificate bytes, the
 * certificate's password and a production flag.
 */
namespace HologramPushNotification.Core.BL
{
    public class AppleParameters : IPushNotificationParameters
    {
        public string AppBundleIdentifier { get; set; }
        public System.Collections.Generic.List<string> DeviceTokens { get; set; }
        public string Message { get; set; }
        public int BadgeNumber { get; set; }
        public Core.Platform PlatformID { get; set; }
        /// <summary>
        /// Raw certificate contents, posted along with the password below.
        /// </summary>
        public byte[] AppleCert { get; set; }
        public string AppleCertPassword { get; set; }
        public bool IsProduction { get; set; }
    }
}
