/*
 * Moves app data between a local SQLite store and a remote server, using static methods over one
 * shared instance. The instance's UltIstLocalDatabase handles all local reads and writes, and
 * UltIstServerConnection handles all server calls. Most "FromServer" methods clear a local table
 * and fill it with the server's list. Some await that refresh; others return the server list at
 * once and refresh the table on a background task that is not awaited. The user methods decide
 * whether to insert or update the locally stored user by checking UltIstManager.CurrentUser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using UltimateIstanbul.Core.DL;
using SQLite.Net;
using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.Enums;
using UltimateIstanbul.Core.BL.Managers;
using UltimateIstanbul.Core.SL;
using UltimateIstanbul.Core.BL.Contracts;

namespace UltimateIstanbul.Core.DAL
{
    public class UltIstRepository
    {
    	/// <summary>
    	/// Local store used by every static method; SetLocalDB can replace it, and later calls use
    	/// the replacement.
    	/// </summary>
    	private UltIstLocalDatabase localDb;
    	
    	/// <summary>
    	/// Single instance, created by the static constructor, whose localDb the static methods
    	/// use.
    	/// </summary>
    	protected static UltIstRepository me;
    	
    	/// <summary>
    	/// Reads UltIstManager.SqlitePlatform and DatabaseFilePath each time it is invoked, not
    	/// when assigned, so the path in effect at connection time is used. storeDateTimeAsTicks
    	/// false makes SQLite.Net store DateTime values as text.
    	/// </summary>
    	static Func<SQLiteConnectionWithLock> connectionFactory = () => new SQLiteConnectionWithLock(
    		UltIstManager.SqlitePlatform,
    		new SQLiteConnectionString(UltIstManager.DatabaseFilePath, storeDateTimeAsTicks: false));
    	
    	/// <summary>
    	/// Runs before any static member is first used, so me and its localDb exist before the
    	/// first repository call.
    	/// </summary>
    	static UltIstRepository()
    	{
    		me = new UltIstRepository();
    	}
    	
    	protected UltIstRepository() {
			localDb = new UltIstLocalDatabase(connectionFactory);
    	}
    	
    	public static void SetLocalDB()
    	{
			connectionFactory = () => new SQLiteConnectionWithLock(
    		UltIstManager.SqlitePlatform,
    		new SQLiteConnectionString(UltIstManager.DatabaseFilePath, storeDateTimeAsTicks: false));
    		
			// Builds a new UltIstLocalDatabase from the current manager settings; work already
			// running on the previous instance keeps using that one.
			me.localDb = new UltIstLocalDatabase(connectionFactory);
    	}
    	
    	#region General
   
    	/// <summary>
    	/// Each call opens a new connection from the current manager settings, separate from
    	/// connectionFactory and localDb.
    	/// </summary>
    	static SQLiteConnectionWithLock Connection()
    	{
    		return new SQLiteConnectionWithLock(
				UltIstManager.SqlitePlatform, 
				new SQLiteConnectionString(UltIstManager.DatabaseFilePath, storeDateTimeAsTicks: false));
    	}

		static SQLiteConnectionWithLock Connection2()
    	{
    		return new SQLiteConnectionWithLock(
				UltIstManager.SqlitePlatform, 
				new SQLiteConnectionString(UltIstManager.DatabaseFilePath, storeDateTimeAsTicks: false));
    	}
    	
    	public static async Task CreateTables()
    	{
    		await me.localDb.CreateTables().ConfigureAwait(false);
    	}
    	
		public static async Task<T> GetItem<T>(int id)
	     	where T : BusinessEntityBase, new() {
			return await me.localDb.GetItem<T>(id).ConfigureAwait(false);
		}
     	
		public static async Task<List<T>> GetItems<T>()
	     	where T : BusinessEntityBase, new() {
			return await me.localDb.GetItems<T>().ConfigureAwait(false);
		}
     	
     	public static async Task<List<ListAd>> GetListAdItems(PlaceTypes placeType) {
     		return await me.localDb.GetListAdItems(placeType).ConfigureAwait(false);
     	}
     	
     	/// <summary>
     	/// Uses the GetItems overload that filters by place type.
     	/// </summary>
     	public static async Task<List<PlaceNew>> GetPlaces(PlaceTypes placeType) {
     		return await me.localDb.GetItems<PlaceNew>(placeType).ConfigureAwait(false);
     	}
     	
     	/// <summary>
     	/// Looks up the single Transportation entry for a from/to pair.
     	/// </summary>
     	public static async Task<Transportation> GetTransportationText(TransportationPlaces _from, TransportationPlaces _to) {
     		return await me.localDb.GetItem<Transportation>(_from, _to).ConfigureAwait(false);
     	}
		 
		/// <summary>
		/// Returns the int result of the local save.
		/// </summary>
		public static async Task<int> SaveItem<T>(T item)
	        where T : IBusinessEntity {
			return await me.localDb.SaveItem(item).ConfigureAwait(false);
		}
		
		public static async Task SaveItems<T>(List<T> items)
	        where T : IBusinessEntity {
			await me.localDb.SaveItems(items).ConfigureAwait(false);
		}
	    
    	public static async Task DeleteItems<T>() where T: IBusinessEntity {
    		await me.localDb.DeleteItems<T>().ConfigureAwait(false);
    	}
    	
    	#endregion
    	
    	#region Feed post
    	
	    /// <summary>
	    /// Fetches all feed posts, drops unwanted ones, caches them in the background and returns
	    /// them. For example, if the last place in the local list has Id 120, a post with PlaceId
	    /// 121 is dropped. Last() takes the final list element, not the largest Id, and throws if
	    /// no places are stored.
	    /// </summary>
	    public static async Task<List<FeedPost>> GetFeedPosts()
     	 {
     		var feedListFromServer = await UltIstServerConnection.GetItemsFromServer<FeedPost>("feeds").ConfigureAwait(false);
     		var deletedPlacesIDs = new int[] { 65 };
     		for (int i = 0; i < deletedPlacesIDs.Length; i++) {
     			// The lambda captures i, but RemoveAll finishes before i changes, so each pass
     			// compares against the current id.
     			feedListFromServer.RemoveAll(feed => feed.PlaceId == deletedPlacesIDs[i]);
     		}
     		
            var allPlaces = await UltIstManager.GetItems<PlaceNew>().ConfigureAwait(false);
            
            var lastPlaceId = allPlaces.Last().Id;
            feedListFromServer.RemoveAll(x => x.PlaceId > lastPlaceId);
			
			// Not awaited: the method returns the filtered list before the old FeedPost rows are
			// deleted and the new ones saved.
			Task.Run(async () => {
				await DeleteItems<FeedPost>().ConfigureAwait(false);
				await SaveItems(feedListFromServer).ConfigureAwait(false);
			});
			return feedListFromServer;
			
         }
    	
    	public static async Task<List<FeedPost>> GetFeedPostsForPlace(int placeID) {
    		
    		// Get the server list and retutn it. There is no caching.
    		var postParam = new List<KeyValuePair<string, object>>();
			// The server filters posts by the "placeId" key.
			postParam.Add(new KeyValuePair<string, object>("placeId", placeID));
			return await UltIstServerConnection.GetItemsFromServer<FeedPost>("feeds", postParam ).ConfigureAwait(false);

    	}
    	
     	public static async Task<bool> SaveFeedPost(FeedPost post)
        {
        	// Returns the server's bool reply to the posted item.
        	return await UltIstServerConnection.SaveItemToServer<bool>("feeds", post).ConfigureAwait(false);
        }
    	
    	#endregion
    	
    	#region UI Text
    	
    	  /// <summary>
    	  /// Deletes first, then fetches and saves, then reloads. If the fetch fails after the
    	  /// delete, the UIText table is left empty.
    	  /// </summary>
    	  public static async Task GetUIText() {
         	// Cleaned the current UIText List
         	await DeleteItems<UIText>().ConfigureAwait(false);
         
     		// The inner await finishes the server fetch before SaveItems receives the list.
     		await SaveItems(await UltIstServerConnection
     			.GetItemsFromServer<UIText>("uitexts")
     			.ConfigureAwait(false))
     			.ConfigureAwait(false);
     		
    		// Reads the rows back from the local store, so StaticValues.UITextList holds what was
    		// actually saved.
    		StaticValues.UITextList = await me.localDb.GetItems<UIText>().ConfigureAwait(false);
     	}
     	
     	/// <summary>
     	/// Same delete-then-replace order as GetUIText, but nothing is copied into StaticValues.
     	/// </summary>
     	public static async Task GetCountriesFromServer() {
     		await DeleteItems<Country>().ConfigureAwait(false);
     		await SaveItems(await UltIstServerConnection
     			.GetItemsFromServer<Country>("countries")
     			.ConfigureAwait(false))
     			.ConfigureAwait(false);
     	}
     	
     	#endregion
     	
     	#region Places
     	
     	/// <summary>
     	/// Replaces the FeedText table from the server, then loads the saved rows into
     	/// StaticValues.FeedTexts.
     	/// </summary>
     	public static async Task GetFeedTextsFromServer() {
     		await DeleteItems<FeedText>().ConfigureAwait(false);
     		await SaveItems(await UltIstServerConnection
     			.GetItemsFromServer<FeedText>("feedtexts")
     			.ConfigureAwait(false))
     			.ConfigureAwait(false);
     			
     		StaticValues.FeedTexts = await me.localDb.GetItems<FeedText>().ConfigureAwait(false);
     	}
     	
     	public static async Task GetPlacesFromServer() {
     		await DeleteItems<PlaceNew>().ConfigureAwait(false);
     		await SaveItems(await UltIstServerConnection
     			.GetItemsFromServer<PlaceNew>("places")
     			.ConfigureAwait(false))
     			.ConfigureAwait(false);
     	}
     	
    	/// <summary>
    	/// Updates only Rating, IsPremium and IsPromo on places that are already stored, one
    	/// awaited update at a time. Props whose PlaceID has no local place are skipped.
    	/// </summary>
    	public static async Task GetPlacePropsFromServer(PlaceTypes placeType) {
    		var postParam = new List<KeyValuePair<string, object>>();
			postParam.Add(new KeyValuePair<string, object>("placeType", placeType));
    		var placeList = await UltIstServerConnection
     			.GetItemsFromServer<PlaceProp>("places/props", postParam)
     			.ConfigureAwait(false);
     		foreach (var item in placeList) {
     			PlaceNew place = null;
				// A failing lookup counts the same as a missing place, so one bad id does not stop
				// the loop.
				try {
					place = await UltIstRepository.GetItem<PlaceNew>(item.PlaceID).ConfigureAwait(false);
				} catch {
					place =  null;
				}
				
				if (place != null)
				{
					place.Rating = item.Rating;
					place.IsPremium = item.IsPremium;
					place.IsPromo = item.IsPromo;
					await me.localDb.UpdateAsync(place).ConfigureAwait(false);
				}
     		}
     	}
     	
     	#endregion
     	
     	#region Articles
     	
     	/// <summary>
     	/// The language is sent as the "language" parameter. The caller gets the server list while
     	/// the local Article table is replaced in the background.
     	/// </summary>
     	public static async Task<List<Article>> GetArticlesFromServer(Languages language) {
     		var postParam = new List<KeyValuePair<string, object>>();
			postParam.Add(new KeyValuePair<string, object>("language", language));
     		var listFromServer = await UltIstServerConnection
     		.GetItemsFromServer<Article>("articles", postParam)
     		.ConfigureAwait(false);
     		
     		Task.Run(async () => {
     			await DeleteItems<Article>().ConfigureAwait(false);
				await SaveItems(listFromServer).ConfigureAwait(false);
     		});
     		
     		return listFromServer;
     	}
     	
     	#endregion
     	
     	#region Promotions
     	
     	/// <summary>
     	/// Same return-then-cache-in-background pattern as GetArticlesFromServer, with no
     	/// parameters.
     	/// </summary>
     	public static async Task<List<Promotion>> GetPromotionsFromServer() {
     		var listFromServer = await UltIstServerConnection
     			.GetItemsFromServer<Promotion>("promotions")
     			.ConfigureAwait(false);
     		
     		Task.Run(async () => {
     			await DeleteItems<Promotion>().ConfigureAwait(false);
				await SaveItems(listFromServer).ConfigureAwait(false);
     		});
     			
     		return listFromServer;
     			
     	}
     	
     	
     	#endregion
     	
     	#region Rotating Ads
     	
     	/// <summary>
     	/// Same background replacement as GetPromotionsFromServer, for RotatingAd.
     	/// </summary>
     	public static async Task<List<RotatingAd>> GetRotatingAdsFromServer() {
     		var listFromServer = await UltIstServerConnection
     			.GetItemsFromServer<RotatingAd>("rotatingAds")
     			.ConfigureAwait(false);
     		
     		Task.Run(async () => {
     			await DeleteItems<RotatingAd>().ConfigureAwait(false);
				await SaveItems(listFromServer).ConfigureAwait(false);
     		});
     		
     		return listFromServer;
     			
     	}
     	
     	#endregion
     	
     	#region List Ads
     	
     	/// <summary>
     	/// Same background replacement, for ListAd; GetListAdItems later reads these rows from the
     	/// local store.
     	/// </summary>
     	public static async Task<List<ListAd>> GetListAdsFromServer() {
     		var listAdsFromServer = await UltIstServerConnection
     		.GetItemsFromServer<ListAd>("listAds")
     		.ConfigureAwait(false);
     		
     		Task.Run(async () => {
     			await DeleteItems<ListAd>().ConfigureAwait(false);
				await SaveItems(listAdsFromServer).ConfigureAwait(false);
     		});
     		
     		return listAdsFromServer;
     		
     		
     	}
     	
     	#endregion
     	
     	#region Transportation
     	
     	/// <summary>
     	/// Awaited replacement: the method completes only after the new Transportation rows are
     	/// saved.
     	/// </summary>
     	public static async Task GetTransportationInfoFromServer() {
     		await DeleteItems<Transportation>().ConfigureAwait(false);
     		// Save from the server
			await SaveItems(await UltIstServerConnection
     			.GetItemsFromServer<Transportation>("transportationInfo")
     			.ConfigureAwait(false))
     			.ConfigureAwait(false);
     	}
     	
     	#endregion
     	
     	#region Wifi
     	
     	 /// <summary>
     	 /// Same awaited delete-then-save as the transportation refresh, for WifiHotspot.
     	 /// </summary>
     	 public static async Task GetWifiHotspotsFromServer() {
     		await DeleteItems<WifiHotspot>().ConfigureAwait(false);
     		// Save from the server
			await SaveItems(await UltIstServerConnection
     			.GetItemsFromServer<WifiHotspot>("wifihotspots")
     			.ConfigureAwait(false))
     			.ConfigureAwait(false);
     	}
     	
     	#endregion
     	
     	#region Currency
     	
     	/// <summary>
     	/// Background replacement; until it finishes, local reads may still return the previous
     	/// currencies.
     	/// </summary>
     	public static async Task<List<Currency>> GetCurrenciesFromServer() {
     		var listFromServer = await UltIstServerConnection
     		.GetItemsFromServer<Currency>("currencies")
     		.ConfigureAwait(false);
     		
     		Task.Run(async () => {
     			await DeleteItems<Currency>().ConfigureAwait(false);
     			// Save from the server
				await SaveItems(listFromServer).ConfigureAwait(false);
     		});
     		
     		return listFromServer;
     	}
     	
     	#endregion
     	
     	#region Reservation
		
		public static async Task<bool> SendReservation(Reservation item) {
			// Returns the server's bool reply to the posted reservation.
			return await UltIstServerConnection.SaveItemToServer<bool>("reservation", item).ConfigureAwait(false);
		}
		
		#endregion
		
		#region User
		
		/// <summary>
		/// When CurrentUser exists with a nonzero Id, nothing is written and the stored user is
		/// returned unchanged.
		/// </summary>
		public static async Task<User> SaveUserToLocal(User userInfo) {
			
			// If there is no user saved, save a new one from given user info
			if (UltIstManager.CurrentUser == null) {
    			await me.localDb.InsertAsync(userInfo).ConfigureAwait(false);
    		}
    		// If there is a user, but the ID is Zero, update it
    		else {
    			if (UltIstManager.CurrentUser.Id == 0) {
    				await me.localDb.UpdateAsync(userInfo).ConfigureAwait(false);
    			}
    		}
    		
    		// Returns the first stored User whatever branch ran; First() throws if the table is
    		// empty.
    		return (await me.localDb.GetItems<User>().ConfigureAwait(false)).First();
    					
		}
		
		/// <summary>
		/// Posts the user to the server and stores the copy the server returns rather than the
		/// argument.
		/// </summary>
		public async static Task<User> SaveUserToServer(User userInfo) {
			
			var user = await UltIstServerConnection.SaveItemToServer<User>("user", userInfo).ConfigureAwait(false);
			
			// If there is no user saved, or its ID is Zero, save the returned one and delete the one with the Id = 0
			if (UltIstManager.CurrentUser == null || UltIstManager.CurrentUser.Id == 0) {
    			// Inserting before deleting the Id 0 row keeps at least one User row at every
    			// step. For example, a local user with Id 0 whose server copy comes back with Id
    			// 57 ends as a single row with Id 57.
    			await me.localDb.InsertAsync(user).ConfigureAwait(false);
    			await me.localDb.DeleteItem<User>(0).ConfigureAwait(false);
    		}
    		else {
    			await me.localDb.UpdateAsync(user).ConfigureAwait(false);
    		}
    		
    		// With more than one User row, which one First() returns depends on the order GetItems
    		// yields.
    		return (await me.localDb.GetItems<User>().ConfigureAwait(false)).First();
		}
		
		#endregion
				
    } 

}
