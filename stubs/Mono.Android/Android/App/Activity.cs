// Stand-in for Mono.Android's Android.App.Activity and Application. The device creates the
// activity, calls its lifecycle methods in Android's order and keeps it on its back stack; the
// content view, action bar, options menu and fragments belong to the activity.
using System;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    /// <summary>
    /// This stub defines only Ok, while Mono.Android's Result also has Canceled and FirstUser.
    /// </summary>
    public enum Result
    {
        Ok = -1,
    }

    public class Application : ContextWrapper
    {
        public static Context Context
        {
            get { return Device.Phone.Current?.App; }
        }
    }

    public class Activity : ContextThemeWrapper
    {
        /// <summary>
        /// Android passes the saved state to OnCreate when the activity is recreated, but this stub
        /// always passes null.
        /// </summary>
        internal Device.ActivityRecord Record;
        internal readonly Android.Widget.FrameLayout Content;
        internal ActionBar Bar;
        internal FragmentManager Fragments;

        public Activity()
        {
            Content = new Android.Widget.FrameLayout(this) { Id = Device.AndroidIds.Content };
            Fragments = new FragmentManager(this);
        }

        public Intent Intent { get; set; }

        public ActionBar ActionBar
        {
            get { return Bar; }
        }

        public FragmentManager FragmentManager
        {
            get { return Fragments; }
        }

        public LayoutInflater LayoutInflater
        {
            get { return new LayoutInflater(this); }
        }

        public MenuInflater MenuInflater
        {
            get { return new MenuInflater(this); }
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnRestart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        internal void PerformCreate() { OnCreate(null); }
        internal void PerformStart() { OnStart(); }
        internal void PerformRestart() { OnRestart(); }
        internal void PerformResume() { OnResume(); }
        internal void PerformPause() { OnPause(); }
        internal void PerformStop() { OnStop(); }
        internal void PerformDestroy() { OnDestroy(); }

        // Back leaves the activity.
        public virtual void OnBackPressed()
        {
            // Android first pops the fragment back stack and finishes only when that stack is
            // empty, but this stub finishes at once.
            Finish();
        }

        public virtual bool OnCreateOptionsMenu(IMenu menu)
        {
            return true;
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }

        public void InvalidateOptionsMenu()
        {
            Device.Phone.Current.InvalidateOptionsMenu(this);
        }

        public void SetContentView(int layoutResID)
        {
            Content.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, Content, true);
        }

        public void SetContentView(View view)
        {
            Content.RemoveAllViews();
            Content.AddView(view);
        }

        public View FindViewById(int id)
        {
            return Content.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return Content.FindViewById<T>(id);
        }

        public void Finish()
        {
            Device.Phone.Current.Finish(this);
        }

        // Screen transitions are not animated here.
        public void OverridePendingTransition(int enterAnim, int exitAnim)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }
        public string[] Categories { get; set; }
    }
}
