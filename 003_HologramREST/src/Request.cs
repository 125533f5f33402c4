using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using Newtonsoft.Json;

namespace HologramREST
{
    /// <summary>
    /// Shared entry point; a request without its own base address uses the static BaseURI.
    /// </summary>
    public static class Request
    {
        //base URi for the api being targeted
        public static string BaseURI { set; get; }

        public async static Task<T> MakeGetRequest<T>(String _requestUri, List<KeyValuePair<string, object>> _parameters = null, String _accessToken = "", String _baseUri = null)
        {
            return await new RequestBuilder<T>(_requestUri, _parameters, _accessToken, null, _baseUri).RunAsync();
        }

        /// <summary>
        /// A null _postData makes the builder send a GET instead of a POST.
        /// </summary>
        public async static Task<T> MakePostRequest<T>(String _requestUri, Object _postData, String _accessToken = "", String _baseUri = null)
        {
            return await new RequestBuilder<T>(_requestUri, null, _accessToken, _postData, _baseUri).RunAsync();
        }
    }
}
