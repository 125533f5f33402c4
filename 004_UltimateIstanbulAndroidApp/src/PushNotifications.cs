/*
 * Receives cloud push broadcasts and the boot broadcast and processes them in a background
 * service. Both receivers hand their intent to MyIntentService.RunIntentInService, which takes a
 * shared partial wake lock and starts the service. OnHandleIntent then handles a registration or a
 * message and releases the lock in its finally block, which balances the acquire. A new
 * registration id is saved to shared preferences and uploaded, and a message is saved as text and
 * shown as a notification.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using HologramPushNotification.Core.BL.Managers;
using Xamarin;
using UltimateIstanbul.Core.BL.Managers;
using UltimateIstanbul.Core.Enums;

namespace UltimateIstanbul.AndroidApp
{
    /// <summary>
    /// After boot the same intent reaches the service, but its action matches neither push branch,
    /// so the only effect is taking and then releasing the wake lock.
    /// </summary>
    [BroadcastReceiver]
    [IntentFilter(new[] { Android.Content.Intent.ActionBootCompleted })]
    public class PushBootReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            MyIntentService.RunIntentInService(context, intent);
            SetResult(Result.Ok, null, null);
        }
    }

    [Service]
    public class MyIntentService : IntentService
    {
        /// <summary>
        /// LOCK guards the creation and release of the single static wake lock that every intent
        /// shares.
        /// </summary>
        static object LOCK = new object();
        private static PowerManager.WakeLock sWakeLock;
        const string TAG = "GCMBaseIntentService";
        HologramPushNotification.Core.PushNotificationToken token;

        public static void RunIntentInService(Context context, Intent intent)
        {
            lock (LOCK)
            {
                // The lock is created once, on first use, and reused after that; creating it
                // inside the lock keeps two callers from each making one.
                if (sWakeLock == null)
                {
                    // This is called from BroadcastReceiver, there is no init.
                    var pm = PowerManager.FromContext(context);
                    sWakeLock = pm.NewWakeLock(WakeLockFlags.Partial, "ServisimWakeLock");

                }
            }

            // The lock is acquired before the service starts, so the device stays awake between
            // the broadcast returning and OnHandleIntent running.
            sWakeLock.Acquire();

            // Start the service, keeping the wake lock.
            intent.SetClass(context, typeof(MyIntentService));
            context.StartService(intent);
        }

        protected override void OnHandleIntent(Intent intent)
        {
            try
            {
                Context context = this.ApplicationContext;
                string action = intent.Action;
                Console.WriteLine("HAndling intent action is : " + action);
                // The action picks the path: a registration result, a message, or, for any other
                // action such as RETRY or boot, nothing beyond releasing the wake lock.
                if (action.Equals("com.google.android.c2dm.intent.REGISTRATION"))
                {
                    HandleRegistration(context, intent);
                }
                else if (action.Equals(("com.google.android.c2dm.intent.RECEIVE")))
                {
                    // checks for special messages
                    string messageType = intent.GetStringExtra("message_type");
                    // Intents that carry a message_type are service notices; only intents without
                    // one reach HandleMessage.
                    if (messageType != null)
                    {
                        if (messageType.Equals("deleted_messages"))
                        {

                            String sTotal = intent.GetStringExtra("total_deleted");
                            // A missing or empty total is not logged at all, and a total that is
                            // not a number is logged as an error.
                            if (!string.IsNullOrEmpty(sTotal))
                            {
                                int nTotal = 0;
                                if (int.TryParse(sTotal, out nTotal))
                                {
                                    Android.Util.Log.Verbose(TAG, "Received deleted messages notification: " + nTotal);
                                }
                                else
                                {
                                    Android.Util.Log.Error(TAG, "GCM returned invalid number of deleted messages: " + sTotal);
                                }
                            }
                        }
                        else
                        {
                            // application-specific error. Don't retry.
                            Android.Util.Log.Error(TAG, "Received unknown special message: " + messageType);
                        }
                    }
                    else
                    {
                        this.HandleMessage(context, intent);
                    }
                }
            }
            finally
            {
                // Release the power lock, so phone can get back to sleep.
                // The lock is reference-counted by default, so multiple 
                // messages are ok.

                // If onMessage() needs to spawn a thread or do something else,
                // it should use its own lock.
                lock (LOCK)
                {
                    //Sanity check for null as this is a public method
                    if (sWakeLock != null)
                        sWakeLock.Release();
                }
            }
        }

        /// <summary>
        /// Because this is async void, OnHandleIntent does not wait for it; an intent without a
        /// registration id changes nothing.
        /// </summary>
        private async void HandleRegistration(Context context, Intent intent)
        {
            string registrationId = intent.GetStringExtra("registration_id");
            string error = intent.GetStringExtra("error");
            string unregistration = intent.GetStringExtra("unregistered");

            // registration succeeded
            if (registrationId != null)
            {
                ISharedPreferences pref = Android.App.Application.Context.GetSharedPreferences("DiscoverIstanbul.preferences", FileCreationMode.Private);
                if (pref != null)
                {
                    if (pref.Contains("RegistrationID"))
                    {
                        String oldRegistrationId = pref.GetString("RegistrationID", null);
                    }
                }
                ISharedPreferencesEditor editor = pref.Edit();
                editor.PutString("RegistrationID", registrationId);
                // Commit writes the id synchronously and replaces any earlier id before the upload
                // starts.
                editor.Commit();

                token = new HologramPushNotification.Core.PushNotificationToken();
                token.AppBundleIdentifier = "com.tellalia.discoveristanbul";
                token.PlatformID = HologramPushNotification.Core.Platform.Android;
                token.Token = registrationId;
                // The upload runs on a thread-pool task that nothing awaits, so its failures never
                // reach OnHandleIntent and are reported as warnings instead.
                Task.Run(async () =>
                {
                    try
                    {
                        await HologramPushNotificationManager.SetDeviceToken(token);
                    }
                    catch (Exception ex)
                    {
                        Insights.Report(ex, Insights.Severity.Warning);
                    }
                });
            }
        }

        private void HandleMessage(Context context, Intent intent)
        {
            // Each extra is written as one key=value line; with no intent or no extras, the text
            // is empty.
            StringBuilder params_sb = new StringBuilder();
            if (intent != null && intent.Extras != null)
            {
                var extras = intent.Extras;
                foreach (string k in extras.KeySet())
                {
                    params_sb.AppendLine(k + "=" + extras.Get(k).ToString());
                }
            }

            ISharedPreferences pref = Android.App.Application.Context.GetSharedPreferences("DiscoverIstanbul.preferences", FileCreationMode.Private);
            ISharedPreferencesEditor editor = pref.Edit();
            // Only the latest message is kept, because each one overwrites last_msg.
            editor.PutString("last_msg", params_sb.ToString());
            editor.Commit();

            string alert = intent.GetStringExtra("alert");
            // The alert extra becomes the notification text, and the title is fixed.
            CreateNotification("Discover Istanbul", alert);
        }

        private void CreateNotification(string title, string desc)
        {

            NotificationManager notifManager = GetSystemService(Context.NotificationService) as NotificationManager;
            Intent intent = new Intent(this, typeof(HomeScreenActivity));

            // Tapping the notification opens HomeScreenActivity.
            PendingIntent pIntent = PendingIntent.GetActivity(this, 0, intent, 0);

            Notification.Builder builder = new Notification.Builder(this);
            builder.SetContentTitle(title);
            builder.SetContentText(desc);
            builder.SetSmallIcon(Resource.Drawable.notification_icon);
            // All defaults means the system's sound, vibration and lights; BigTextStyle shows the
            // full alert when the notification is expanded.
            builder.SetDefaults(NotificationDefaults.All);
            builder.SetStyle(new Notification.BigTextStyle().BigText(desc));

            builder.SetContentIntent(pIntent);
            Notification notif = builder.Build();

            // The fixed id 0 makes each new notification replace the previous one instead of
            // adding another.
            notifManager.Notify(0, notif);
        }

    }

    /// <summary>
    /// The SEND permission limits which senders can deliver these broadcasts, and the category ties
    /// each filter to this app; every intent that is accepted goes straight to the service.
    /// </summary>
    [BroadcastReceiver(Permission = "com.google.android.c2dm.permission.SEND")]
    [IntentFilter(new[] { "com.google.android.c2dm.intent.REGISTRATION" }, Categories = new[] { "com.tellalia.discoveristanbul" })]
    [IntentFilter(new[] { "com.google.android.gcm.intent.RETRY" }, Categories = new[] { "com.tellalia.discoveristanbul" })]
    [IntentFilter(new[] { "com.google.android.c2dm.intent.RECEIVE" }, Categories = new[] { "com.tellalia.discoveristanbul" })]
    public class PushNotificationReceiver : BroadcastReceiver
    {
        const string TAG = "PushHandlerBroadcastReceiver";

        public override void OnReceive(Context context, Intent intent)
        {
            MyIntentService.RunIntentInService(context, intent);
        }
    }


}
