using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace UltimateIstanbul.AndroidApp
{
    /// <summary>
    /// Shows the page of the "URL" extra with the "TITLE" extra in the action bar. Back closes it,
    /// so the screen that opened it resumes.
    /// </summary>
    [Activity(Label = "Web", Theme = "@style/Theme.Discover", ScreenOrientation = ScreenOrientation.Portrait)]
    public class WebActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.WebViewLayout);
            ActionBar.SetDisplayHomeAsUpEnabled(false);
            ActionBar.Title = Intent.GetStringExtra("TITLE");

            var webView = FindViewById<WebView>(Resource.Id.webView1);
            var progressBar = FindViewById<ProgressBar>(Resource.Id.webProgressBar);

            // The progress bar stays up until the page has finished loading.
            webView.SetWebViewClient(new WebActivityClient(progressBar));
            webView.LoadUrl(Intent.GetStringExtra("URL"));
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            this.Finish();
        }
    }

    class WebActivityClient : WebViewClient
    {
        ProgressBar progressBar;

        public WebActivityClient(ProgressBar progressBar)
        {
            this.progressBar = progressBar;
        }

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
            progressBar.Visibility = ViewStates.Gone;
        }
    }
}
