/*
 * Numbers the push target platforms. None, zero, is also an unset field's default.
 */
namespace HologramPushNotification.Core
{
    public enum Platform
    {
        None = 0,
        iOS = 1,
        Android = 2,
        Windows = 3
    }
}
