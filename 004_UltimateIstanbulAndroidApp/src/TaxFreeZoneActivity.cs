/*
 * A portrait-only activity that shows one fixed layout under the title TAX FREE ZONE, with the
 * action bar's up arrow turned off; it has no logic beyond OnCreate.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Util;

namespace UltimateIstanbul.AndroidApp
{
    [Activity(Label = "TaxFreeZoneActivity", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Discover")]
    public class TaxFreeZoneActivity : Android.App.Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.activity_tax_free_zone);
            ActionBar.SetDisplayHomeAsUpEnabled(false);
            ActionBar.Title = "TAX FREE ZONE";
        }

    }
}
