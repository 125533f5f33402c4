// Stand-in for Mono.Android's Android.App services, pending intents and notifications. An intent
// service handles its intents one at a time on its own worker thread and stops when none are left;
// a notification is printed when posted, with the intent a tap on it opens.
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Content;

namespace Android.App
{
    public class Service : ContextWrapper
    {
        public virtual void OnCreate()
        {
        }

        public virtual void OnDestroy()
        {
        }

        internal virtual void Start(Intent intent)
        {
        }
    }

    public abstract class IntentService : Service
    {
        readonly Queue<Intent> pending = new Queue<Intent>();
        Thread worker;

        protected abstract void OnHandleIntent(Intent intent);

        // Called on the UI thread; the worker takes the intents in order.
        internal override void Start(Intent intent)
        {
            var phone = Device.Phone.Current;
            lock (pending)
            {
                pending.Enqueue(intent);
                phone.Ui.BeginWork();
                if (worker != null)
                    return;
                worker = new Thread(() => Work(phone)) { IsBackground = true, Name = "IntentService[" + GetType().Name + "]" };
            }
            worker.Start();
        }

        void Work(Device.Phone phone)
        {
            while (true)
            {
                Intent intent;
                lock (pending)
                {
                    if (pending.Count == 0)
                    {
                        worker = null;
                        phone.Ui.Post(() => phone.StopService(this));
                        return;
                    }
                    intent = pending.Dequeue();
                }
                try
                {
                    OnHandleIntent(intent);
                }
                catch (Exception e)
                {
                    phone.Crash(e);
                }
                finally
                {
                    phone.Ui.EndWork();
                }
            }
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
    }

    public sealed class PendingIntent : Java.Lang.Object, Android.OS.IParcelable
    {
        internal Intent Intent;

        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            // Each call makes a new PendingIntent, and the request code and flags are ignored; on
            // Android an equal intent with the same request code gives back the existing one, and
            // the flags decide whether its extras are updated.
            return new PendingIntent { Intent = intent };
        }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent { Intent = intent };
        }
    }

    [Flags]
    public enum NotificationDefaults
    {
        All = -1,
    }

    public sealed class Notification : Java.Lang.Object
    {
        internal string Title, Text;
        internal PendingIntent ContentIntent;

        public class Builder : Java.Lang.Object
        {
            readonly Notification notification = new Notification();

            public Builder(Context context)
            {
            }

            public Builder SetContentTitle(string title)
            {
                notification.Title = title;
                return this;
            }

            public Builder SetContentText(string text)
            {
                notification.Text = text;
                return this;
            }

            public Builder SetSmallIcon(int icon)
            {
                return this;
            }

            public Builder SetDefaults(NotificationDefaults defaults)
            {
                return this;
            }

            public Builder SetStyle(Style style)
            {
                return this;
            }

            public Builder SetContentIntent(PendingIntent intent)
            {
                notification.ContentIntent = intent;
                return this;
            }

            public Notification Build()
            {
                return notification;
            }
        }

        public abstract class Style : Java.Lang.Object
        {
        }

        public class BigTextStyle : Style
        {
            public BigTextStyle BigText(string cs)
            {
                // The text is ignored; on Android it is kept as the notification's expanded text.
                return this;
            }
        }
    }

    public class NotificationManager : Java.Lang.Object
    {
        internal NotificationManager()
        {
        }

        public void Notify(int id, Notification notification)
        {
            Device.Phone.Event("notification " + id, notification.Title + ": " + notification.Text + (notification.ContentIntent != null ? ", opens " + notification.ContentIntent.Intent : ""));
        }
    }
}
