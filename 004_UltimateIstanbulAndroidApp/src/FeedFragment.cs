/*
 * Shows visitors' comments on places as a list, optionally narrowed to posts whose CountryID
 * matches the current user's. RefreshFeeds loads posts through UltIstManager.GetFeedPosts when
 * StaticHelper.internetConnectivity is true, or from UltIstManager.GetItems<FeedPost> otherwise.
 * It converts them into `feeds`, builds `countryFeeds` when a filter option is active, binds one
 * list to the FeedAdapter and sets the no-entry message. OnStart runs it on first start and
 * otherwise rebinds the cached lists, while the filter dialog's callback swaps the adapter between
 * the two lists. ArticleAdapter and ArticleHolder separately bind Article rows with recycled
 * views.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Android.App;
using Android.OS;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Android.Text;
using Android.Text.Method;

using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.BL.Managers;
using UltimateIstanbul.Core.BL.Contracts;
using Android.Locations;
using PullToRefresharp.Android.Views;
using Android.Util;
using UltimateIstanbul.Core.Enums;

namespace UltimateIstanbul.AndroidApp
{
    /// <summary>
    /// Screen listing visitors' comments on places. `feeds` holds the full list and
    /// `countryFeeds` holds the subset from the current user's country. The adapter shows
    /// whichever one matches `activeFilterOptions`.
    /// </summary>
    public class FeedFragment : Fragment
    {
        /// <summary>
        /// Stays null until the first successful load; OnStart, the options menu and the offline
        /// branch of RefreshFeeds all treat null as "not loaded yet".
        /// </summary>
        List<FeedItem> feeds;
        /// <summary>
        /// Rebuilt from `feeds` on every refresh while a filter option is active and every time the
        /// filter is switched on, so it never outlives a reload.
        /// </summary>
        List<FeedItem> countryFeeds;
        ListView feedListView;
        ProgressBar progBar;
        /// <summary>
        /// The list view itself, seen through the pull-to-refresh interface when it implements it.
        /// </summary>
        IPullToRefresharpView ptr_view;
        /// <summary>
        /// Cached so that inflation and handler wiring in OnCreateView happen once; later calls
        /// return the same view without adding the click and refresh handlers again.
        /// </summary>
        View view;
        /// <summary>
        /// Records whether the adapter is currently showing `countryFeeds`. The filter callback
        /// uses it to skip rebinding when the requested state is already shown.
        /// </summary>
        bool bFiltered;
        /// <summary>
        /// Handed to FilterBuilder; this class only reads its Count, and any entry means the
        /// country filter is on.
        /// </summary>
        List<PlaceInnerTypes> activeFilterOptions = new List<PlaceInnerTypes>();
        TextView noEntryText;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Without this call Android would not invoke OnCreateOptionsMenu or
            // OnOptionsItemSelected for this fragment.
            SetHasOptionsMenu(true);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (view == null)
            {
                view = inflater.Inflate(Resource.Layout.FeedFragment, container, false);
                feedListView = view.FindViewById<ListView>(Resource.Id.listView1);
                feedListView.DividerHeight = 3;
                progBar = view.FindViewById<ProgressBar>(Resource.Id.simpleProgressBar);

                noEntryText = view.FindViewById<TextView>(Resource.Id.noEntryText);

                // Reads the row from whatever list the adapter currently holds, so a click works
                // the same for the full and the filtered list.
                feedListView.ItemClick += delegate(object sender, AdapterView.ItemClickEventArgs e)
                {
                    var adapter = (FeedAdapter)feedListView.Adapter;
                    var item = adapter[e.Position];
                    var intent = new Intent(this.Activity, typeof(PlaceDetailActivity));
                    intent.PutExtra("PlaceID", item.PlaceID);

                    StartActivity(intent);
                };

                if (feedListView is IPullToRefresharpView)
                    ptr_view = (IPullToRefresharpView)feedListView;

                var viewwrapper = view.FindViewById<PullToRefresharp.Android.Views.ViewWrapper>(Resource.Id.view_wrapper);
                // Tells the wrapper whether English is the selected language.
                viewwrapper.isEnglishProp = UltIstManager.SelectedLanguage == Languages.English;

                ptr_view.RefreshActivated += delegate
                {
                    // The reload starts 2000 ms after the pull, and OnRefreshCompleted runs only
                    // after RefreshFeeds has finished, so the indicator stays up for the whole
                    // load.
                    feedListView.PostDelayed(async () =>
                    {
                        await RefreshFeeds();
                        ptr_view.OnRefreshCompleted();

                    }, 2000);
                };
            }

            return view;
        }

        /// <summary>
        /// Every start binds a fresh adapter. The first start loads data, and later starts rebind
        /// the cached list that matches the filter state. Being async void, the caller does not
        /// wait for the load.
        /// </summary>
        public override async void OnStart()
        {
            base.OnStart();
            feedListView.Adapter = new FeedAdapter(this.Activity);
            if (feeds == null)
                await RefreshFeeds();
            else
            {
                var adapter = (FeedAdapter)feedListView.Adapter;

                // Mirrors the choice RefreshFeeds makes, so returning to the screen keeps the
                // filtered view if the filter was on.
                if (activeFilterOptions.Count > 0)
                    adapter.ChangeData(countryFeeds);
                else
                    adapter.ChangeData(feeds);
            }

            // Runs after the awaited load or the rebind, so the spinner disappears only once the
            // list has data to show.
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

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.ActionMenu, menu);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // A user with Id 0 and a connection is sent to UserActivity with the "Settings" extra
            // instead of any menu action; returning true marks the item handled.
            if (UltIstManager.CurrentUser.Id == 0 && StaticHelper.internetConnectivity)
            {
                Intent intent = new Intent(this.Activity, typeof(UserActivity));
                intent.PutExtra("Settings", true);
                StartActivity(intent);
                return true;
            }
            else if (feeds == null)
            {
                // Before the first load there is nothing to filter, so the selection is consumed
                // without doing anything.
                return true;
            }

            if (item.ItemId == Resource.Id.filterOptions)
            {
                var popupDialogView = Activity.LayoutInflater.Inflate(Resource.Layout.FilterOptionsDialog, null);

                var myLocationLayout = popupDialogView.FindViewById<LinearLayout>(Resource.Id.myLocationLayout);
                var orderByLayout = popupDialogView.FindViewById<RelativeLayout>(Resource.Id.orderByLayout);
                // Only the country option is offered here; the location and ordering sections of
                // the shared dialog are hidden.
                myLocationLayout.Visibility = ViewStates.Gone;
                orderByLayout.Visibility = ViewStates.Gone;

                Action<List<PlaceInnerTypes>, SortOptions> fillAdapterCommand = (List<PlaceInnerTypes> filterOptionsList, SortOptions sortOption) =>
                {
                    var adapter = (FeedAdapter)feedListView.Adapter;

                    // Skips rebinding when the request matches what is shown. For example, one
                    // option selected while bFiltered is true returns at once, and no options
                    // while bFiltered is false also returns.
                    if (filterOptionsList.Count == 1 && bFiltered == true)
                        return;

                    if (filterOptionsList.Count == 0 && bFiltered == false)
                        return;

                    if (filterOptionsList != null && filterOptionsList.Count > 0)
                    {
                        // The country subset is taken from the current `feeds`, so a reload made
                        // with the filter off is reflected too.
                        countryFeeds = feeds.FindAll(a => a.CountryID == UltIstManager.CurrentUser.CountryID);

                        bFiltered = true;
                        adapter.ChangeData(countryFeeds);

                        if (countryFeeds.Count == 0)
                        {
                            noEntryText.Text = UltIstManager.SelectedLanguage == Languages.English ? "There are currently no comments from your fellow countrymen. Be the first to leave feedback." : "Şu anda ülkeniz için herhangi bir yorum yok. Yorum bırakan ilk siz olun.";
                            noEntryText.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            noEntryText.Text = "";
                            noEntryText.Visibility = ViewStates.Gone;
                        }
                    }
                    else
                    {
                        // The full list is shown again; the message is hidden only if `feeds` has
                        // entries, otherwise the current text and visibility are left as they are.
                        bFiltered = false;
                        adapter.ChangeData(feeds);
                        // The filter's own message does not apply to the full list.
                        if (feeds.Count > 0)
                            noEntryText.Visibility = ViewStates.Gone;
                    }
                };

                List<FilterItem> filterItems = new List<FilterItem>();
                // The single filter entry starts unselected and carries PlaceInnerTypes.None.
                filterItems.Add(new FilterItem(Resource.Drawable.MyCountryFilterOption, Util.GetUIText(UILanguageText.FeedFilter_myCountry), false, PlaceInnerTypes.None));

                // The builder receives the dialog view, the callback and the live
                // activeFilterOptions list, and later calls fillAdapterCommand with the chosen
                // options.
                var filterBuilder = new FilterBuilder(this.Activity, filterItems, popupDialogView, fillAdapterCommand, activeFilterOptions, SortOptions.SortByDistance);

                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Loads posts, converts them into `feeds`, binds either `feeds` or `countryFeeds` to the
        /// current adapter and sets noEntryText to match. Offline, it does nothing once `feeds` is
        /// already loaded.
        /// </summary>
        async Task RefreshFeeds()
        {
            StaticHelper.ShowConnectionAlertIfNecessary(this.Activity, Util.GetUIText(UILanguageText.FeedAlert));
            // Looks the message view up again from the cached root view before it is used below.
            noEntryText = view.FindViewById<TextView>(Resource.Id.noEntryText);
            FeedAdapter adapter = (FeedAdapter)feedListView.Adapter;

            if (StaticHelper.internetConnectivity == false)
            {
                // With no connection and data already loaded, the cached lists and the current
                // binding are kept unchanged.
                if (feeds == null)
                {
                    List<FeedPost> storedPosts = await UltIstManager.GetItems<FeedPost>();

                    // Empties the list first, so nothing old stays on screen while stored posts
                    // are checked and converted.
                    adapter.ChangeData(new List<FeedItem>());

                    if (storedPosts == null || storedPosts.Count == 0)
                    {
                        noEntryText.Text = Util.GetUIText(UILanguageText.FeedAlert);
                        noEntryText.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        noEntryText.Visibility = ViewStates.Gone;
                        // Reverses the stored order in place before conversion, so rows appear in
                        // the opposite order to the one GetItems returned.
                        storedPosts.Reverse();
                        this.feeds = await StaticHelper.ConvertFeedPostsToFeedItems(storedPosts);

                        if (activeFilterOptions.Count > 0)
                        {
                            this.countryFeeds = this.feeds.FindAll(a => a.CountryID == UltIstManager.CurrentUser.CountryID);
                            adapter.ChangeData(countryFeeds);

                            if (countryFeeds.Count == 0)
                            {
                                noEntryText.Text = UltIstManager.SelectedLanguage == Languages.English ? "There are currently no comments from your fellow countrymen. Be the first to leave feedback." : "Şu anda ülkeniz için herhangi bir yorum yok. Yorum bırakan ilk siz olun.";
                                noEntryText.Visibility = ViewStates.Visible;
                            }
                            else
                                noEntryText.Visibility = ViewStates.Gone;
                        }
                        else
                            adapter.ChangeData(feeds);
                    }
                }
            }
            else
            {
                // With a connection the list is always fetched again and `feeds` is replaced, even
                // if it was already loaded.
                List<FeedPost> feedPosts = await UltIstManager.GetFeedPosts();

                // The empty message is set here, but conversion and binding still run, so an empty
                // result binds an empty list.
                if (feedPosts.Count <= 0)
                {
                    noEntryText.Text = UltIstManager.SelectedLanguage == Languages.English ? "There are currently no comments. Be the first to leave a comment." : "Şu anda herhangi bir yorum yok. İlk yorum yapan siz olun.";
                    noEntryText.Visibility = ViewStates.Visible;
                }
                else
                    noEntryText.Visibility = ViewStates.Gone;

                this.feeds = await StaticHelper.ConvertFeedPostsToFeedItems(feedPosts);

                if (activeFilterOptions.Count > 0)
                {
                    // When the filter is on, this branch may replace the general message with the
                    // country-specific one, or hide it if the subset has entries.
                    this.countryFeeds = this.feeds.FindAll(a => a.CountryID == UltIstManager.CurrentUser.CountryID);
                    adapter.ChangeData(countryFeeds);

                    if (countryFeeds.Count == 0)
                    {
                        noEntryText.Text = UltIstManager.SelectedLanguage == Languages.English ? "There are currently no comments from your fellow countrymen. Be the first to leave feedback." : "Şu anda ülkeniz için herhangi bir yorum yok. Yorum bırakan ilk siz olun.";
                        noEntryText.Visibility = ViewStates.Visible;
                    }
                    else
                        noEntryText.Visibility = ViewStates.Gone;
                }
                else
                    adapter.ChangeData(feeds);
            }
        }
    }

    /// <summary>
    /// List adapter over a List&lt;Article&gt;; it reads the list it was given and does not copy
    /// it.
    /// </summary>
    public class ArticleAdapter : BaseAdapter<Article>
    {

        public List<Article> items;
        LayoutInflater inflater;

        public ArticleAdapter(Context context, List<Article> articles)
        {
            items = articles;
            this.inflater = LayoutInflater.FromContext(context);
        }

        public ArticleAdapter(Context context)
        {
            items = new List<Article>();
            this.inflater = LayoutInflater.FromContext(context);
        }

        /// <summary>
        /// Swaps in the caller's list and calls NotifyDataSetChanged so the ListView queries Count
        /// and GetView again.
        /// </summary>
        public void ChangeData(List<Article> items)
        {
            this.items = items;
            this.NotifyDataSetChanged();
        }

        public List<Article> GetData()
        {
            return items;
        }

        /// <summary>
        /// Ids follow position, not article identity, so an id changes when the list is reordered.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Reuses a row when convertView carries an ArticleHolder in its Tag. Otherwise it inflates
        /// ArticleItem, looks up the views once and stores the holder in the Tag. Either way it
        /// fills the row from items[position].
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            ArticleHolder holder = null;
            View view = convertView;
            if (view != null) holder = view.Tag as ArticleHolder;

            if (holder == null)
            {
                holder = new ArticleHolder();
                view = inflater.Inflate(Resource.Layout.ArticleItem, null);
                holder.articleImage = view.FindViewById<ImageView>(Resource.Id.listImage);
                holder.articleTitle = view.FindViewById<TextView>(Resource.Id.listTitle);
                holder.articleText = view.FindViewById<TextView>(Resource.Id.listText);
                holder.progressBar = view.FindViewById<ProgressBar>(Resource.Id.simpleProgressBar);
                setFonts(holder);
                view.Tag = holder;
            }

            var article = items[position];

            holder.articleTitle.Text = article.Title;
            holder.articleText.Text = article.Text;
            // Always hidden, because the row shows no load progress.
            holder.progressBar.Visibility = ViewStates.Gone;
            // Clears any image left on a reused row before SetUrlDrawable loads article.ListImage
            // into the same view.
            holder.articleImage.SetImageDrawable(null);

            Koush.UrlImageViewHelper.SetUrlDrawable(holder.articleImage, article.ListImage);

            return view;
        }

        private void setFonts(ArticleHolder holder)
        {
            holder.articleTitle.Typeface = StaticHelper.fontBold;
            holder.articleText.Typeface = StaticHelper.fontRegular;
        }

        /// <summary>
        /// Read from the current `items`, which ChangeData may have replaced.
        /// </summary>
        public override int Count
        {
            get { return items.Count; }
        }

        public override Article this[int index]
        {
            get { return items[index]; }
        }
    }
    /// <summary>
    /// Derives from Java.Lang.Object because View.Tag only accepts Java objects; it holds a row's
    /// looked-up child views so GetView can skip FindViewById on reuse.
    /// </summary>
    class ArticleHolder : Java.Lang.Object
    {
        public ImageView articleImage;
        public TextView articleTitle;
        public TextView articleText;
        public ProgressBar progressBar;
    }
}
