/*
 * Wraps HTTP calls to one REST server through HologramREST's Request helpers, passing a relative
 * endpoint path together with a shared base URI. The static constructor sets that base once,
 * before the first call, from the ULTIST_API_URL environment variable or a fixed fallback. Each
 * method that calls Request passes an empty string as the third argument and awaits with
 * ConfigureAwait(false), so continuations need not resume on the caller's context.
 */
using HologramREST;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace UltimateIstanbul.Core.SL
{
    public static class UltIstServerConnection
    {
        static string baseURI;

        static UltIstServerConnection()
        {
            // The null-coalescing fallback applies only when the variable is not set; any set
            // value, even a malformed one, is used unchanged.
            baseURI = Environment.GetEnvironmentVariable("ULTIST_API_URL") ?? "http://203.0.113.10:666/api/";
        }

        public async static Task<List<T>> GetItemsFromServer<T>(string uri, List<KeyValuePair<string, Object>> parameters=null)
        {
            return await Request.MakeGetRequest<List<T>>(uri, parameters, "", baseURI).ConfigureAwait(false);
        }

        public async static Task<bool> DeleteItemsFromServer<T>()
        {
            return false;
        }

        public async static Task<bool> DeletePlacesFromServer(bool deleteUnnecessary= false)
        {
            // Passing true calls places/deleteUnnecessary, the default false calls
            // places/deleteAll; the server's boolean reply is returned.
            if (deleteUnnecessary)
                return await Request.MakeGetRequest<bool>("places/deleteUnnecessary", null, "", baseURI).ConfigureAwait(false);
            else
                return await Request.MakeGetRequest<bool>("places/deleteAll", null, "", baseURI).ConfigureAwait(false);
        }

        public async static Task<T> SaveItemToServer<T>(string uri, object item)
        {
            return await Request.MakePostRequest<T>(uri, item, "", baseURI).ConfigureAwait(false);
        }

        public async static Task<T> SaveItemsToServer<T>(string uri, object item)
        {
            return await Request.MakePostRequest<T>(uri, item, "", baseURI).ConfigureAwait(false);
        }

        public async static Task<int> RecalculateRatingsForAllPlaces()
        { 
            return await Request.MakeGetRequest<int>("places/recalculate", null, "", baseURI).ConfigureAwait(false);
        }

        public async static Task DeleteIdSeqForPlaces()
        {
        }

        public async static Task<DateTime> GetServerDateTime()
        {
            return await Request.MakeGetRequest<DateTime>("serverdatetime", null, "", baseURI).ConfigureAwait(false);
        }
    }
}
