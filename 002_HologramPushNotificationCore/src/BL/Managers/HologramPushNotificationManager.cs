/*
 * Wraps the push service's REST endpoints for sending Apple or Android notifications and for
 * reading or storing device tokens. A static constructor sets the base URI once, and every call
 * passes it to the Request helper.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using HologramREST;
using HologramPushNotification.Core;
using HologramPushNotification.Core.BL;

namespace HologramPushNotification.Core.BL.Managers
{
    public static class HologramPushNotificationManager
    {
        static string baseURI;

        static HologramPushNotificationManager()
        {
            // The base URI comes from HOLOGRAM_PUSH_URL or falls back to a fixed URI. It is read
            // once per process, so changing the variable later has no effect.
            baseURI = Environment.GetEnvironmentVariable("HOLOGRAM_PUSH_URL") ?? "http://203.0.113.10:667/api/";
        }

        public static async Task<bool> SendPushNotificationToApple(AppleParameters parameters)
        {
            return await Request.MakePostRequest<bool>("pns/sendToApple", parameters, "", baseURI);
        } 

        public static async Task<bool> SendPushNotificationToAndroid(AndroidParameters parameters)
        {
            return await Request.MakePostRequest<bool>("pns/sendToAndroid", parameters, "", baseURI);
        }

        public static async Task<List<string>> GetDeviceTokens(string appBundleID, Platform platformID)
        {
            var urlParams = new List<KeyValuePair<string, object>>();
            urlParams.Add(new KeyValuePair<string, object>("appBundleID", appBundleID));
            urlParams.Add(new KeyValuePair<string, object>("platformID", platformID));
            // Both pairs go along as URL parameters on a GET to the same tokens path.
            return await Request.MakeGetRequest<List<String>>("tokens", urlParams, "", baseURI);
        }

        public static async Task<bool> SetDeviceToken(PushNotificationToken token)
        {
            // Uses the same tokens path as GetDeviceTokens, but as a POST with the token object as
            // the body.
            return await Request.MakePostRequest<bool>("tokens", token, "", baseURI);
        }
    }
}
