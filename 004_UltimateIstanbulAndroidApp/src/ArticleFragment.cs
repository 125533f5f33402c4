/*
 * Shows a pull-to-refresh list of articles in the selected language, loaded from the server when
 * the device is online and from saved items otherwise. OnCreateView builds the view and wires the
 * click and refresh handlers. OnStart then attaches the adapter and runs the first load. Both that
 * load and every pull gesture go through RefreshArticles, which filters by language and hands the
 * list to the adapter read back from the list view, so it needs OnCreateView and then OnStart to
 * have run first.
 */
namespace UltimateIstanbul.AndroidApp {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using Android.App;
    using Android.Content;
    using Android.OS;
    using Android.Runtime;
    using Android.Views;
    using Android.Widget;

    using UltimateIstanbul.Core.BL;
    using UltimateIstanbul.Core.BL.Managers;
    using UltimateIstanbul.Core.Enums;

    using Xamarin;

    using PullToRefresharp.Android.Views;

    public class ArticleFragment : Fragment {
        /// <summary>
        /// Last list given to the adapter, already filtered to the selected language; null until
        /// the first load.
        /// </summary>
        public List<Article> articles;
        private ListView articleListView;
        private ProgressBar progBar;
        private IPullToRefresharpView ptr_view;
        private View view;
        private ArticleAdapter adapter;
        private TextView noEntryText;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        #region EVENT HANDLERS

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
            // The inflated view is cached in the field, so a later call returns the same hierarchy
            // without inflating it or subscribing the handlers again.
            if(view == null) {
                view = inflater.Inflate(Resource.Layout.Fragment_Block_Content, container, false);
                articleListView = view.FindViewById<ListView>(Resource.Id.PullToRefreshListView);
                progBar = view.FindViewById<ProgressBar>(Resource.Id.progBar);
                noEntryText = view.FindViewById<TextView>(Resource.Id.noEntryText);
                // A tap takes the article at the tapped position from the adapter, tracks an
                // "Article_clicked" event with its title and language, and opens
                // ArticleDetailActivity with the article's Id as the "ArticleID" extra.
                articleListView.ItemClick += (sender, e) => {
                    var adapter = ((ArticleAdapter)this.articleListView.Adapter);
                    var article = adapter[e.Position];
                    var currLang = article.Language;
                    var eventName = "Article_clicked";
                    var trackData = new Dictionary<string, string>();
                    trackData.Add("Title", article.Title);
                    trackData.Add("Language", currLang.ToString());
                    Insights.Track(eventName, trackData);
                    var intent = new Intent(this.Activity, typeof(ArticleDetailActivity));
                    intent.PutExtra("ArticleID", article.Id);
                    StartActivity(intent);
                };

                if(this.articleListView is IPullToRefresharpView) {
                    this.ptr_view = (IPullToRefresharpView)this.articleListView;
                }

                var wrapper = view.FindViewById<PullToRefresharp.Android.Views.ViewWrapper>(Resource.Id.PullToRefreshListView_WrapperView);
                // The wrapper is told whether the selected language is English only when the view
                // is first built.
                wrapper.isEnglishProp = UltIstManager.SelectedLanguage == Languages.English ? true : false;

                this.ptr_view.RefreshActivated += (sender, e) => {                    
                    
                    // The load starts 2000 ms after the pull, and OnRefreshCompleted is called
                    // only once RefreshArticles has finished, so the pull indicator stays up for
                    // the whole load.
                    this.articleListView.PostDelayed(
                        async () => {
                            await this.RefreshArticles();
                            this.ptr_view.OnRefreshCompleted();
                    }, 2000);           
                };
            }
            return view;
        }

        #endregion



        public async override void OnStart() {
            base.OnStart();
            // The adapter is created only on the first start, so the initial load and hiding of
            // the progress bar happen once; later starts keep the current list.
            if(this.adapter == null) {
                this.adapter = new ArticleAdapter(this.Activity);
                ((ListView)this.view.FindViewById(Resource.Id.PullToRefreshListView)).Adapter = this.adapter;

                await this.RefreshArticles();

                this.progBar.Visibility = ViewStates.Gone;
            }
        }

        public override void OnResume() {            

            base.OnResume();
        }

        public override void OnPause() {
            base.OnPause();
        }

        public override void OnStop() {
            base.OnStop();           
        }

        async Task RefreshArticles() {
            // If there is no internet, load saved data
            if(!StaticHelper.internetConnectivity) {
                // Offline, saved items are read only when no list is held yet; otherwise the list
                // from the previous load, online or offline, is rebound unchanged.
                if(this.articles == null) {
                    this.articles = await UltIstManager.GetItems<Article>();
                    this.articles = this.articles.FindAll(a => a.Language == UltIstManager.SelectedLanguage);
                    if(this.articles == null || this.articles.Count <= 0) {
                        this.noEntryText.Text = Util.GetUIText(UILanguageText.NO_ITEMS);
                        noEntryText.Visibility = ViewStates.Visible;
                    } else {
                        noEntryText.Visibility = ViewStates.Gone;
                    }
                }
                var adapter = ((ArticleAdapter)this.articleListView.Adapter);
                adapter.ChangeData(this.articles);
            } else {
                this.articles = await UltIstManager.GetArticlesFromServer();
                // The empty check runs after the language filter, so the empty message is shown
                // when no article is in the selected language.
                this.articles = this.articles.FindAll(a => a.Language == UltIstManager.SelectedLanguage);
                if(this.articles.Count <= 0) {
                    this.noEntryText.Text = Util.GetUIText(UILanguageText.NO_ITEMS);
                }
                else {
                    // Unlike the offline branch, this branch never changes the empty text's
                    // visibility; it only sets or clears its text.
                    this.noEntryText.Text = "";
                }
                var adapter = ((ArticleAdapter)this.articleListView.Adapter);
                adapter.ChangeData(this.articles);
            }
        }       
    }
}
