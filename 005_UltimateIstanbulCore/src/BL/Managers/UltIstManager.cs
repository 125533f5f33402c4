namespace UltimateIstanbul.Core.BL.Managers
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using UltimateIstanbul.Core.BL.Contracts;
    using UltimateIstanbul.Core.DAL;
    using UltimateIstanbul.Core.Enums;
    using UltimateIstanbul.Core.SL;

    /// <summary>
    /// Class ultimate istanbul manager.
    /// </summary>
    public static class UltIstManager
    {
        // sqlite platform
        static SQLite.Net.Interop.ISQLitePlatform sqlitePlatform;

        // database path(location)
        static string dbLocation;

        /// <summary>
        /// Gets sqlite platform of UWP, Android, iOS
        /// </summary>
        /// <value>The SQLite Platform Type</value>
        public static SQLite.Net.Interop.ISQLitePlatform SqlitePlatform
        {
            get { return sqlitePlatform; }
            set { sqlitePlatform = value; }
        }

        /// <summary>
        /// Gets sqlite database file path of UWP, Android, iOS
        /// </summary>
        /// <value>The PCL Database Path String</value>
        public static string DatabaseFilePath
        {
            get { return dbLocation; }
            set
            {
                dbLocation = value;
                // The repository's local database is set up as soon as the path is assigned, so
                // the path has to be valid before this setter runs.
                UltIstRepository.SetLocalDB();
            }
        }

        /// <summary>
        /// Gets the Current User
        /// </summary>
        /// <value>Current User</value>
        public static User CurrentUser { get; private set; }
        /// <summary>
        /// Gets the Server date time.
        /// </summary>
        /// <value>Server Date Time</value>
        public static DateTime ServerDateTime { get; set; }

        // event for changing language -> court: UI should be changed 
        /// <summary>
        /// Occurs when [language changed].
        /// </summary>
        public static event Action LanguageChanged;

        // property to hold selected language
        static Languages selectedLanguage = Languages.English;
        /// <summary>
        /// Gets or sets the selected language.
        /// </summary>
        /// <value>The selected language.</value>
        public static Languages SelectedLanguage
        {
            get
            {
                return selectedLanguage;
            }
            set
            {
                // LanguageChanged fires only on a real change; assigning the current language
                // again raises no event.
                if (value != selectedLanguage)
                {
                    selectedLanguage = value;
                    // Handlers run synchronously on the caller's thread. After a
                    // ConfigureAwait(false) continuation, as in CheckUser, that may not be the UI
                    // thread.
                    LanguageChanged?.Invoke();
                }
            }
        }

        /// <summary>
        /// Sets the database parameters.
        /// </summary>
        /// <param name="_sqlitePlatform">The sqlite platform.</param>
        /// <param name="_databasePath">The database path.</param>
        public static void SetDatabaseParameters(SQLite.Net.Interop.ISQLitePlatform _sqlitePlatform, string _databasePath)
        {
            // The path is assigned before the platform, so SetLocalDB runs while SqlitePlatform
            // may still hold an earlier value or null. The repository reads both only when it
            // opens a connection, so by then it sees the platform given here.
            DatabaseFilePath = _databasePath;
            SqlitePlatform = _sqlitePlatform;
        }

        /// <summary>
        /// Creates the tables in the database.
        /// </summary>
        /// <returns>Task.</returns>
        public async static Task CreateTables()
        {
            await UltIstRepository.CreateTables()
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the item by id.
        /// </summary>
        /// <typeparam name="T">Type: BusinessEntityBase</typeparam>
        /// <param name="id">The identifier.</param>
        /// <returns>Task&lt;T&gt;.</returns>
        public async static Task<T> GetItem<T>(int id) where T : BusinessEntityBase, new()
        {
            return await UltIstRepository.GetItem<T>(id)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the items from the database.
        /// </summary>
        /// <typeparam name="T">Type: BusinessEntityBase</typeparam>
        /// <returns>Task&lt;List&lt;T&gt;&gt;.</returns>
        public async static Task<List<T>> GetItems<T>() where T : BusinessEntityBase, new()
        {
            return await UltIstRepository.GetItems<T>()
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the list ads for place type.
        /// </summary>
        /// <param name="placeType">Type of the place.</param>
        /// <returns>Task&lt;List&lt;ListAd&gt;&gt;.</returns>
        public async static Task<List<ListAd>> GetListAdsForPlaceType(PlaceTypes placeType)
        {
            return await UltIstRepository.GetListAdItems(placeType)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the places for place type.
        /// </summary>
        /// <param name="placeType">Type of the place.</param>
        /// <returns>Task&lt;List&lt;PlaceNew&gt;&gt;.</returns>
        public async static Task<List<PlaceNew>> GetPlacesForPlaceType(PlaceTypes placeType)
        {
            return await UltIstRepository.GetPlaces(placeType)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Saves the item.
        /// </summary>
        /// <typeparam name="T">Type: IBusinessEntity</typeparam>
        /// <param name="item">The item.</param>
        /// <returns>Task&lt;System.Int32&gt;.</returns>
        public async static Task<int> SaveItem<T>(T item) where T : IBusinessEntity, new()
        {
            return await UltIstRepository.SaveItem<T>(item)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Saves the items in the database.
        /// </summary>
        /// <typeparam name="T">Type: IBusinessEntity</typeparam>
        /// <param name="item">The item.</param>
        /// <returns>Task.</returns>
        public async static Task SaveItems<T>(List<T> item) where T : IBusinessEntity
        {
            await UltIstRepository.SaveItems<T>(item)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Deletes the items from database.
        /// </summary>
        /// <typeparam name="T">Type: IBusinessEntity</typeparam>
        /// <returns>Task.</returns>
        public async static Task DeleteItems<T>() where T : IBusinessEntity
        {
            await UltIstRepository.DeleteItems<T>()
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the transportation text.
        /// </summary>
        /// <param name="_from">The from.</param>
        /// <param name="_to">The to.</param>
        /// <returns>Task&lt;Transportation&gt;.</returns>
        public async static Task<Transportation> GetTransportationText(
            TransportationPlaces _from,
            TransportationPlaces _to)
        {
            return await UltIstRepository.GetTransportationText(_from, _to)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the feed posts.
        /// </summary>
        /// <returns>Task&lt;List&lt;FeedPost&gt;&gt;.</returns>
        public async static Task<List<FeedPost>> GetFeedPosts()
        {
            // get server date time
            ServerDateTime = (await UltIstServerConnection.GetServerDateTime()
                .ConfigureAwait(false)).ToUniversalTime();
            // ServerDateTime is refreshed before the posts are read, so callers see a server time
            // at least as recent as the list. If the time request throws, the posts are never
            // loaded.
            return await UltIstRepository.GetFeedPosts()
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the feed posts for place.
        /// </summary>
        /// <param name="placeID">The place identifier.</param>
        /// <returns>Task&lt;List&lt;FeedPost&gt;&gt;.</returns>
        public async static Task<List<FeedPost>> GetFeedPostsForPlace(int placeID)
        {
            // get server date time
            ServerDateTime = (await UltIstServerConnection.GetServerDateTime()
                .ConfigureAwait(false)).ToUniversalTime();
            // As in GetFeedPosts, a failed server time request stops the posts for the place from
            // loading.
            return await UltIstRepository.GetFeedPostsForPlace(placeID)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Sends the feed post.
        /// </summary>
        /// <param name="post">The post.</param>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        public async static Task<bool> SendFeedPost(FeedPost post)
        {
            return await UltIstRepository.SaveFeedPost(post)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the UI text from server.
        /// </summary>
        /// <returns>Task.</returns>
        public async static Task GetUITextFromServer()
        {
            await UltIstRepository.GetUIText()
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the places from server.
        /// </summary>
        /// <returns>Task.</returns>
        public async static Task GetPlacesFromServer()
        {
            await UltIstRepository.GetPlacesFromServer()
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the place props from server.
        /// </summary>
        /// <param name="placeType">Type of the place.</param>
        /// <returns>Task.</returns>
        public async static Task GetPlacePropsFromServer(
            PlaceTypes placeType = PlaceTypes.None)
        {
            await UltIstRepository.GetPlacePropsFromServer(placeType)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the articles from server.
        /// </summary>
        /// <returns>Task&lt;List&lt;Article&gt;&gt;.</returns>
        public async static Task<List<Article>> GetArticlesFromServer()
        {
            // The articles are requested for the language selected at call time; a later language
            // change does not reload them.
            return await UltIstRepository.GetArticlesFromServer(SelectedLanguage)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the promotions from server.
        /// </summary>
        /// <returns>Task&lt;List&lt;Promotion&gt;&gt;.</returns>
        public async static Task<List<Promotion>> GetPromotionsFromServer()
        {
            return await UltIstRepository.GetPromotionsFromServer()
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the rotating ads from server.
        /// </summary>
        /// <returns>Task&lt;List&lt;RotatingAd&gt;&gt;.</returns>
        public async static Task<List<RotatingAd>> GetRotatingAdsFromServer()
        {
            return await UltIstRepository.GetRotatingAdsFromServer()
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the list ads from server.
        /// </summary>
        /// <returns>Task&lt;List&lt;ListAd&gt;&gt;.</returns>
        public async static Task<List<ListAd>> GetListAdsFromServer()
        {
            return await UltIstRepository.GetListAdsFromServer()
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the countries from server.
        /// </summary>
        /// <returns>Task.</returns>
        public async static Task GetCountriesFromServer()
        {
            await UltIstRepository.GetCountriesFromServer()
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the feed texts from server.
        /// </summary>
        /// <returns>Task.</returns>
        public async static Task GetFeedTextsFromServer()
        {
            await UltIstRepository.GetFeedTextsFromServer()
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the transportation info from server.
        /// </summary>
        /// <returns>Task.</returns>
        public async static Task GetTransportationInfoFromServer()
        {
            await UltIstRepository.GetTransportationInfoFromServer()
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the wifi hotspots from server.
        /// </summary>
        /// <returns>Task.</returns>
        public async static Task GetWifiHotspotsFromServer()
        {
            await UltIstRepository.GetWifiHotspotsFromServer()
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the currencies from server.
        /// </summary>
        /// <returns>Task&lt;List&lt;Currency&gt;&gt;.</returns>
        public async static Task<List<Currency>> GetCurrenciesFromServer()
        {
            return await UltIstRepository.GetCurrenciesFromServer()
                .ConfigureAwait(false);
        }

    #region Endpoints

        /// <summary>
        /// Sends the reservation.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        public async static Task<bool> SendReservation(Reservation item)
        {
            return await UltIstRepository.SendReservation(item)
                .ConfigureAwait(false);
        }

    #endregion

        /// <summary>
        /// Sets the current user.
        /// </summary>
        /// <param name="userInfo">The user information.</param>
        /// <returns>Task.</returns>
        public async static Task SaveUserToLocal(User userInfo)
        {
            // CurrentUser is replaced by whatever the repository returns, which may differ from
            // userInfo.
            CurrentUser = await UltIstRepository.SaveUserToLocal(userInfo)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Sets the current user.
        /// </summary>
        /// <param name="userInfo">The user information.</param>
        /// <returns>Task.</returns>
        public async static Task SaveUserToServer(User userInfo)
        {
            // CurrentUser is only assigned if the server save completes; if it throws, the
            // previous user stays in place.
            CurrentUser = await UltIstRepository.SaveUserToServer(userInfo)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Saves the list ads to server.
        /// </summary>
        /// <param name="listAds">The list ads.</param>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        public async static Task<bool> SaveListAdsToServer(List<ListAd> listAds)
        {
            // "listAds" is the collection name passed to the server call; it has to match the name
            // the server expects.
            return await UltIstServerConnection.SaveItemsToServer<bool>("listAds", listAds)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Saves the rotating ads to server.
        /// </summary>
        /// <param name="rotatingAds">The rotating ads.</param>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        public async static Task<bool> SaveRotatingAdsToServer(List<RotatingAd> rotatingAds)
        {
            // "rotatingAds" is the collection name for the server call, the same as "listAds"
            // above.
            return await UltIstServerConnection.SaveItemsToServer<bool>("rotatingAds", rotatingAds)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Checks the user and sets the language at first(att cold) start.
        /// </summary>
        /// <returns>Task.</returns>
        public async static Task CheckUser()
        {
            // This reads the local user table; it needs DatabaseFilePath and the tables to be set
            // up first.
            List<User> answer = await UltIstManager.GetItems<User>()
                .ConfigureAwait(false);
            // Only the first stored user is used. With several rows, answer[0] depends on the
            // order the repository returns them in.
            if (answer.Count != 0)
            {
                CurrentUser = answer[0];
                // This setter can raise LanguageChanged during start-up, before the UI may be
                // ready for it.
                SelectedLanguage = CurrentUser.Language;       // set language as user's language
            }
            else
                CurrentUser = null;
        }

        /// <summary>
        /// Sets the statics.
        /// </summary>
        /// <returns>Task.</returns>
        public async static Task SetStatics()
        {
            // The three lists are loaded one after another. If one load fails, the lists before it
            // are already replaced and the ones after it keep their old values.
            StaticValues.FeedTexts = await UltIstManager.GetItems<FeedText>()
                .ConfigureAwait(false);
            StaticValues.CountriesList = await UltIstManager.GetItems<Country>()
                .ConfigureAwait(false);
            StaticValues.UITextList = await UltIstManager.GetItems<UIText>()
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Sets the statics non asynchronous.
        /// </summary>
        public async static void SetStaticsNonAsync()
        {
            // As an async void method, the caller cannot await it or catch its exceptions, and the
            // static lists may still be empty right after it returns. Use SetStatics wherever
            // completion matters.
            StaticValues.FeedTexts = await UltIstManager.GetItems<FeedText>()
                .ConfigureAwait(false);
            StaticValues.CountriesList = await UltIstManager.GetItems<Country>()
                .ConfigureAwait(false);
            StaticValues.UITextList = await UltIstManager.GetItems<UIText>()
                .ConfigureAwait(false);
        }
    }
}
