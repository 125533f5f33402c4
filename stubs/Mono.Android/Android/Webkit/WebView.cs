// Stand-in for Mono.Android's Android.Webkit.WebView: it records the address it is given and
// prints it; no page is fetched or shown. Its client hears the page start and finish.
using Android.Content;
using Android.Util;

namespace Android.Webkit
{
    public class WebView : Android.Widget.AbsoluteLayout
    {
        WebViewClient client;

        public WebView(Context context)
            : base(context)
        {
        }

        public WebView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        internal string Url;

        public void SetWebViewClient(WebViewClient client)
        {
            this.client = client;
        }

        public void LoadUrl(string url)
        {
            Url = url;
            Device.Phone.Event("web", url);
            Post(() => client?.OnPageFinished(this, url));
        }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageFinished(WebView view, string url)
        {
        }
    }
}

namespace Android.Widget
{
    public class AbsoluteLayout : Android.Views.ViewGroup
    {
        public AbsoluteLayout(Context context)
            : base(context)
        {
        }

        public AbsoluteLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }
    }
}
