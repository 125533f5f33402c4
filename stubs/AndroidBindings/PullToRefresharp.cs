// Stand-in for PullToRefresharp (pull-to-refresh list views) in the project's modified form: the
// wrapper view around the list has an isEnglishProp for the language of its header. A pull (the
// device's `pull ID`) raises the list's RefreshActivated event; the list refreshes until the app
// calls OnRefreshCompleted, and a pull meanwhile does nothing. The header is not drawn.
using System;
using Android.Content;
using Android.Util;

namespace PullToRefresharp.Android.Views
{
    public interface IPullToRefresharpView
    {
        event EventHandler RefreshActivated;
        void OnRefreshCompleted();
    }

    public class ViewWrapper : global::Android.Widget.FrameLayout
    {
        public ViewWrapper(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public bool isEnglishProp { get; set; }
    }
}

namespace PullToRefresharp.Android.Widget
{
    public class ListView : global::Android.Widget.ListView, PullToRefresharp.Android.Views.IPullToRefresharpView
    {
        public ListView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public event EventHandler RefreshActivated;

        bool refreshing;

        // The user's pull on the list: the device calls this.
        public void Pull()
        {
            if (refreshing)
                return;
            refreshing = true;
            RefreshActivated?.Invoke(this, EventArgs.Empty);
        }

        public void OnRefreshCompleted()
        {
            refreshing = false;
        }
    }
}
