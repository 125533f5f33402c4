// Stand-in for PullToRefresharp (pull-to-refresh list views) in the project's modified form: the
// wrapper view around the list has an isEnglishProp for the language of its header. A pull raises
// the list's RefreshActivated event, and the list shows it is refreshing until the app calls
// OnRefreshCompleted. The header is not drawn.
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

        public bool IsRefreshing { get; private set; }

        // The user's pull on the list: the device calls this.
        public void Pull()
        {
            if (IsRefreshing)
                return;
            IsRefreshing = true;
            RefreshActivated?.Invoke(this, EventArgs.Empty);
        }

        public void OnRefreshCompleted()
        {
            IsRefreshing = false;
        }
    }
}
