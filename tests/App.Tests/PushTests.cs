/*
 * Drives the installed app through push broadcasts and checks their effects on the shared server
 * store and on the app's output. The first test sends a registration broadcast and waits for the
 * token to reach the store. It then signs up and sends a message broadcast, and expects a
 * notification entry that opens the home screen. The second test sends an error registration and
 * three control messages, then checks their log lines, that no notification appears and that the
 * token count is unchanged. Every read of AppRun.Servers.Store is taken under a lock on the store.
 */
using System.Linq;
using System.Threading;
using HologramPushNotification.Core;
using Xunit;

namespace App.Tests
{
    public class PushTests
    {
        /// <summary>
        /// Both prefixes end in a space so the extras can be appended directly as key=value pairs,
        /// and a quoted pair such as "alert=Two new offers" keeps its inner spaces.
        /// </summary>
        const string Registration = "broadcast com.google.android.c2dm.intent.REGISTRATION ", Message = "broadcast com.google.android.c2dm.intent.RECEIVE ";

        [Fact]
        public void ARegistrationStoresTheTokenTheAppServerStillAnswersAndAMessageNotifiesWithTheHomeScreen()
        {
            using (var app = AppRun.Install())
            {
                app.Do(Registration + "registration_id=device-token-1");
                // The token goes up on a task of its own, after the broadcast is handled.
                Assert.True(SpinWait.SpinUntil(() =>
                {
                    // The lock is taken inside the lambda so it is released between polls;
                    // SpinUntil gives up after 10000 ms and returns false, which fails the assert.
                    lock (AppRun.Servers.Store)
                        return AppRun.Servers.Store.PushNotificationToken.Any(t => t.Token == "device-token-1" && t.PlatformID == Platform.Android && t.AppBundleIdentifier == "com.tellalia.discoveristanbul");
                }, 10000));

                // Tapping next and then saving an address is the sign-up path, and the stored user
                // must come back with a non-zero Id from the server.
                app.Do("tap btnNext");
                app.Do("type loginPageEmailText push@example.org");
                Assert.Contains("== HomeScreenActivity ==", app.Do("tap btnSave"));
                lock (AppRun.Servers.Store)
                    Assert.Contains(AppRun.Servers.Store.User, u => u.Mail == "push@example.org" && u.Id != 0);

                // The expected line joins the app title with the alert extra, and the notification
                // must open the home screen reached by the sign-up above.
                app.Do(Message + "\"alert=Two new offers\" badge=1");
                Assert.Contains("[notification 0] Discover Istanbul: Two new offers, opens Intent { cmp=HomeScreenActivity }", app.Output.ToString());
            }
        }

        [Fact]
        public void ARegistrationErrorAndControlMessagesStoreNoTokenAndShowNoNotification()
        {
            using (var app = AppRun.Install())
            {
                // The count is read before the broadcasts, so the test checks that the count did
                // not grow rather than that the store has no tokens.
                int tokens;
                lock (AppRun.Servers.Store)
                    tokens = AppRun.Servers.Store.PushNotificationToken.Count;
                app.Do(Registration + "error=SERVICE_NOT_AVAILABLE");
                app.Do(Message + "message_type=deleted_messages total_deleted=3");
                // A non-numeric total_deleted is logged as invalid rather than stopping the run,
                // so the broadcast after it is still handled.
                app.Do(Message + "message_type=deleted_messages total_deleted=many");
                app.Do(Message + "message_type=send_error");
                var output = app.Output.ToString();
                Assert.Contains("Received deleted messages notification: 3", output);
                Assert.Contains("GCM returned invalid number of deleted messages: many", output);
                Assert.Contains("Received unknown special message: send_error", output);
                Assert.DoesNotContain("[notification", output);
                lock (AppRun.Servers.Store)
                    Assert.Equal(tokens, AppRun.Servers.Store.PushNotificationToken.Count);
            }
        }
    }
}
