/*
 * Shows a fixed list of three car rental companies and opens the chosen company's website in
 * WebActivity. The view, click handler and adapter are built only on the first OnCreateView call,
 * and later calls return the cached view. Each click records an analytics event with the company
 * name before the web screen starts. The progress bar is hidden on start, since the list needs no
 * loading.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Views.Animations;
using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.BL.Managers;
using UltimateIstanbul.Core.Enums;

namespace UltimateIstanbul.AndroidApp
{
    public class RentACarFragment : Fragment
    {
		ListView rentAcarListView;
		ProgressBar progBar;

        View view;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The cached view also keeps the ItemClick handler from being attached a second time.
            if (view == null)
            {
                view = inflater.Inflate(Resource.Layout.fragment_rentacar, container, false);

				rentAcarListView = view.FindViewById<ListView>(Resource.Id.rentAcarListView);

				progBar = view.FindViewById<ProgressBar>(Resource.Id.progBar);

				rentAcarListView.ItemClick += (object sender, AdapterView.ItemClickEventArgs e) => {

					// The adapter is read back from the list view, so the click goes to whichever
					// item list it holds at that moment.
					RentACarAdapter adapter = (RentACarAdapter)rentAcarListView.Adapter;
					var item = adapter[e.Position];

					        var data = new Dictionary<string, string> 
            {{ "Company_Name", item.Title }};
            // Records the event through Xamarin Insights under "Rentacar_clicked", keyed by the
            // company title.
            Xamarin.Insights.Track ("Rentacar_clicked", data);
					var intent = new Intent(this.Activity, typeof(WebActivity));
					// The site address and company title go to WebActivity as the "URL" and
					// "TITLE" extras.
					intent.PutExtra("URL", item.URL);
					intent.PutExtra("TITLE", item.Title);
					StartActivity(intent);
				};

				var rentAcarItems = new List<RentACarItem>();
            


                // Rows appear in the order they are added here.
                rentAcarItems.Add(new RentACarItem { Title = "AVIS", Image = Resource.Drawable.avis_logo, URL = "http://www.avis.com.tr" });
                rentAcarItems.Add(new RentACarItem { Title = "BUDGET", Image = Resource.Drawable.budget_logo, URL = "https://www.budget.com.tr/" });
                rentAcarItems.Add(new RentACarItem { Title = "EUROPCAR", Image = Resource.Drawable.europcar_logo, URL = "http://www.europcar.com.tr/en/" });

				rentAcarListView.Adapter = new RentACarAdapter(this.Activity, rentAcarItems);
            }

            return view;
        }

		public override void OnStart()
		{
			base.OnStart();
			// OnCreateView runs before OnStart, so progBar has already been found here.
			progBar.Visibility = ViewStates.Gone;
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
