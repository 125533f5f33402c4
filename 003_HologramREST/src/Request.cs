using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using Newtonsoft.Json;

namespace HologramREST
{
    /// <summary>
    /// Shared entry point; every request uses the static BaseURI, so changing it affects all later
    /// calls.
    /// </summary>
    public static class Request
    {
        //base URi for the api being targeted
        public static string BaseURI { set; get; }

        public async static Task<T> MakeGetRequest<T>(String _requestUri, List<KeyValuePair<string, object>> _parameters = null, String _accessToken = "")
        {
            return await new RequestBuilder<T>(_requestUri, _parameters, _accessToken).RunAsync();
        }

        /// <summary>
        /// A null _postData makes the builder send a GET instead of a POST.
        /// </summary>
        public async static Task<T> MakePostRequest<T>(String _requestUri, Object _postData, String _accessToken = "")
        {
            return await new RequestBuilder<T>(_requestUri, null, _accessToken, _postData).RunAsync();
        }
    }
}
