// Stand-in for the Android Support library's pager (Android.Support.V4.View): a ViewPager shows
// one page at a time through the app's PagerAdapter, which adds the page's view to the pager and
// removes it again when the pager moves to another page.
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public abstract bool IsViewFromObject(global::Android.Views.View view, Java.Lang.Object @object);
        public abstract Java.Lang.Object InstantiateItem(ViewGroup container, int position);
        public abstract void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object);
    }

    public class ViewPager : ViewGroup
    {
        PagerAdapter adapter;
        Java.Lang.Object page;
        int currentItem;

        public ViewPager(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public PagerAdapter Adapter
        {
            get { return adapter; }
            set
            {
                if (page != null)
                    adapter.DestroyItem(this, currentItem, page);
                page = null;
                adapter = value;
                currentItem = 0;
                if (adapter != null && adapter.Count > 0)
                    page = adapter.InstantiateItem(this, 0);
            }
        }

        // The device's `pick ID N` sets this to show page N; a page past either end shows that end.
        public int CurrentItem
        {
            get { return currentItem; }
            set
            {
                if (adapter == null || adapter.Count == 0)
                    return;
                value = System.Math.Max(0, System.Math.Min(value, adapter.Count - 1));
                if (value == currentItem)
                    return;
                adapter.DestroyItem(this, currentItem, page);
                currentItem = value;
                page = adapter.InstantiateItem(this, value);
            }
        }
    }
}
