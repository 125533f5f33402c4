/*
 * Lists places in a searchable list sorted by their name in the selected language, and opens a
 * place's detail screen when one is tapped. On each start, a fresh adapter is attached and the
 * places are loaded asynchronously, then sorted and shown, and the progress bar is hidden. The
 * search view in the options menu filters the stored list on every text change and pushes the
 * result into the same adapter. The places field always keeps the full sorted list, so clearing
 * the query restores it.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Media;
using Android.Net;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.OS;
using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.BL.Managers;
using System.Threading.Tasks;
using System.Net.NetworkInformation;
using UltimateIstanbul.Core.BL.Contracts;
using UltimateIstanbul.Core.Enums;
using System.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Locations;
using ModernHttpClient;
using System.Net.Http;
using Android.Content.Res;

namespace UltimateIstanbul.AndroidApp
{
    public class InfoWikiFragment : Fragment
    {
        /// <summary>
        /// Holds the full sorted list; filtered results go only to the adapter, never back into
        /// this field.
        /// </summary>
        List<PlaceNew> places;
        PlaceListAdapter adapter;
        ListView wikiListView;
        ProgressBar progBar;
        View view;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Needed so the fragment's OnCreateOptionsMenu is called and the search view is added.
            SetHasOptionsMenu(true);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (view == null)
            {
                view = inflater.Inflate(Resource.Layout.info_wiki, container, false);
                wikiListView = view.FindViewById<ListView>(Resource.Id.wikiList);
                progBar = view.FindViewById<ProgressBar>(Resource.Id.infoWikiProgBar);
            }
            return view;
        }
        /// <summary>
        /// async void, so the list stays empty behind the progress bar until the load finishes.
        /// </summary>
        public async override void OnStart()
        {
            base.OnStart();
            // A new adapter on each start replaces the one from the previous start.
            adapter = new PlaceListAdapter(Activity);
            wikiListView.Adapter = adapter;
            // Subscribed on each start before the load, and removed in OnStop, so each tap opens
            // only one detail screen even when the fragment stops during the load.
            wikiListView.ItemClick += OnItemClick;

            places = await UltIstManager.GetItems<PlaceNew>();

            // Turkish sorts by NameTr; every other language sorts by Name, using string.CompareTo.
            if (UltIstManager.SelectedLanguage == Languages.Turkish)
                places.Sort((c1, c2) => c1.NameTr.CompareTo(c2.NameTr));
            else
                places.Sort((c1, c2) => c1.Name.CompareTo(c2.Name));

            adapter.ChangeData(places);

            progBar.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// The item is taken from the adapter's current data, so after a search a position maps to
        /// the filtered item, not to the full list.
        /// </summary>
        public void OnItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            PlaceListAdapter ad = (PlaceListAdapter)wikiListView.Adapter;
            PlaceNew p = ad[e.Position];

            Intent n = new Intent(Activity, typeof(PlaceDetailActivity));
            // PlaceDetailActivity receives the place's Id under the "PlaceID" key.
            n.PutExtra("PlaceID", p.Id);
            StartActivity(n);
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
            wikiListView.ItemClick -= OnItemClick;
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.search_menu, menu);


            SearchView searchView = (SearchView)menu.FindItem(Resource.Id.action_search).ActionView;

            // The list is filtered live on each keystroke rather than on submit.
            searchView.QueryTextChange += (sender, e) =>
            {
                RefineSearchItems(e.NewText);
            };
            searchView.QueryTextSubmit += (sender, e) =>
            {
                // handle submit button here :)
                e.Handled = true;
            };

            base.OnCreateOptionsMenu(menu, inflater);
        }

        private void RefineSearchItems(string text)
        {
            // Searches made before OnStart has built the adapter and loaded the places are
            // ignored.
            if (adapter == null || places == null)
                return;

            // An empty or null query shows the full sorted list again, without the empty-result text.
            if (text == "" || text == string.Empty || text == null)
            {
                view.FindViewById<TextView>(Resource.Id.wiki_emptyText).Visibility = ViewStates.Gone;
                adapter.ChangeData(places);
                return;
            }

            // Matching ignores case and accepts any substring. For example, "gal" matches a name
            // containing "Galata".
            List<PlaceNew> f = new List<PlaceNew>();
            if (UltIstManager.SelectedLanguage == Languages.English)
                f = places.Where(p => p.Name.ToLower().Contains(text.ToLower())).ToList();
            else
                f = places.Where(p => p.NameTr.ToLower().Contains(text.ToLower())).ToList();

            // With no matches, the list is emptied and a message is shown in Turkish or English.
            if (f.Count == 0)
            {
                var fb = view.FindViewById<TextView>(Resource.Id.wiki_emptyText);
                fb.Text = UltIstManager.SelectedLanguage == Languages.Turkish ?
                    "Aradığınız kriterlere uygun sonuç bulunamadı." :
                    "Sorry, no results match your search.";

                fb.Visibility = ViewStates.Visible;
            }
            else
            {
                TextView fb = view.FindViewById<TextView>(Resource.Id.wiki_emptyText);
                fb.Visibility = ViewStates.Gone;
                fb.Text = "";
            }

            // Only the adapter's data changes; places keeps the full list.
            adapter.ChangeData(f);
        }

        /// <summary>
        /// Runs on a task and maps six lowercase Turkish letters to ASCII, for example "çay" to
        /// "cay". Uppercase letters such as 'Ç' or 'İ' are left unchanged.
        /// </summary>
        async Task<string> ReplaceTurkishCharacters(string word)
        {
            return await Task.Factory.StartNew(() =>
            {
                word = word.Replace('ç', 'c');
                word = word.Replace('ğ', 'g');
                word = word.Replace('ı', 'i');
                word = word.Replace('ö', 'o');
                word = word.Replace('ş', 's');
                word = word.Replace('ü', 'u');
                return word;
            });
        }

        /// <summary>
        /// Menu selections are passed to the base class unchanged.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            return base.OnOptionsItemSelected(item);
        }
    }
}
