/*
 * Shows a fixed list of five tour itineraries with a localized heading and opens a detail activity
 * for the tapped tour. All setup happens in OnCreateView the first time the view is inflated. The
 * tap handler reads the TourTitles item from the adapter at the tapped position, records an
 * "Itinerary_clicked" event with the tour title, and passes the tour's id and title to
 * ItenaryDetailActivity as intent extras.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.BL.Managers;
using UltimateIstanbul.Core.Enums;
using Android.Content;

namespace UltimateIstanbul.AndroidApp
{
    public class InfoItenariesFragment : Fragment
    {
        public List<Article> articles;
        ListView itenariesListView;
        View view;
    
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Because the view is cached, the click handler and adapter are attached only once, so
            // a tap never fires the handler twice.
            if (view == null)
            {
                view = inflater.Inflate(Resource.Layout.info_itenaries, container, false);
                itenariesListView = view.FindViewById<ListView>(Resource.Id.wikiList);

                TextView viewInfo = view.FindViewById<TextView>(Resource.Id.itenaryListTitle);
                viewInfo.Typeface = StaticHelper.fontRegular;


                viewInfo.Text = Util.GetUIText( UILanguageText.TourVC_tourSummary);

                itenariesListView.ItemClick += (sender, e) => {
                    ItenaryAdapter ad = (ItenaryAdapter)itenariesListView.Adapter;
                    TourTitles p = ad[e.Position];
                    // Records the tapped tour's title under the "Itinerary_name" key.
                    Xamarin.Insights.Track(  "Itinerary_clicked", new Dictionary<string, string> { { "Itinerary_name", p.Title} });

                    Intent n = new Intent(Activity, typeof(ItenaryDetailActivity));
                    // The detail screen reads these two extras by the keys "TourID" and
                    // "TourName".
                    n.PutExtra("TourID", p.TourID);
                    n.PutExtra("TourName", p.Title);
                    StartActivity(n);
                };

                // The list order here is the order shown: one-day, three-day, then the Besiktas,
                // Golden Horn and Taksim tours.
                List<TourTitles> titles = new List<TourTitles>();
                titles.Add(new TourTitles(TourOptions.OneDay, Util.GetUIText(UILanguageText.TourVC_oneDayTour)));
                titles.Add(new TourTitles(TourOptions.ThreeDay, Util.GetUIText(UILanguageText.TourVC_threeDayTour)));
                titles.Add(new TourTitles(TourOptions.Besiktas, Util.GetUIText(UILanguageText.TourVC_besiktasTour)));
                titles.Add(new TourTitles(TourOptions.GoldenHorn, Util.GetUIText(UILanguageText.TourVC_goldenHornTour)));
                titles.Add(new TourTitles(TourOptions.Taksim, Util.GetUIText(UILanguageText.TourVC_taksimTour)));
                itenariesListView.Adapter = new ItenaryAdapter(base.Activity, titles);
            }
            return view;
        }

        public override void OnStart()
        {
            base.OnStart();
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();

        }
    }
}
