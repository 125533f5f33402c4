using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using ModernHttpClient;

namespace HologramREST
{
    class RequestBuilder<T>
    {
        String URL;
        String baseURI;
        Object postData;
        String access_token;
        List<KeyValuePair<string, object>> parameters;

        //create a new request
        public RequestBuilder
            (
            String _url,
            List<KeyValuePair<string, object>> _parameters = null,
            string _accessToken = "",
            Object _postData = null,
            String _baseUri = null
            )
        {
            URL = _url;
            access_token = _accessToken;
            postData = _postData;
            parameters = _parameters;
            baseURI = _baseUri ?? Request.BaseURI;
        }

        /*
         * Creates and post / get request to send to the api
         * @return request
         */
        private HttpRequestMessage CreateRequest()
        {
            var request = new HttpRequestMessage();

            //if thenre is a payload this is a post request
            if (postData != null)
            {
                request.Method = HttpMethod.Post;

                // The address is plain concatenation, so the base and the request path must supply
                // exactly one slash between them.
                request.RequestUri = new Uri(baseURI + URL);
                request.Content = new StringContent(JsonConvert.SerializeObject(postData), Encoding.UTF8, "application/json");
            }
            //otherwise this is a get request
            else
            {
                request.Method = HttpMethod.Get;

                //create a uri builder for the get request
                StringBuilder uriBuilder = new StringBuilder(128);
                uriBuilder.Append(baseURI);
                uriBuilder.Append(URL);

                //add all the parameters
                if (this.parameters != null)
                {
                    // A non-null but empty list still appends a bare "?" to the address.
                    uriBuilder.Append("?");
                    for (var i = 0; i < parameters.Count; i++)
                    {
                        // Keys and values are URL-encoded, so "&", "=" or a space stay inside
                        // their value. Values use their ToString form, so a null value gives "key=".
                        uriBuilder.AppendFormat("{0}={1}", Uri.EscapeDataString(parameters[i].Key), Uri.EscapeDataString(Convert.ToString(parameters[i].Value)));
                        // A separator is added after every pair but the last, e.g. three pairs
                        // give "a=1&b=2&c=3".
                        if(i != parameters.Count - 1)
                        {
                            uriBuilder.Append("&");
                        }
                        
                    }
                }

                request.RequestUri = new Uri(uriBuilder.ToString());
            }

            return request;
        }

        /*
         * Send the request to the specifed URI asynchronously
         */
        public async Task<T> RunAsync()
        {
            //initial response object
            T response;

            // A new client is created and disposed for every call, so no connection or header
            // state carries over.
            using (var client = new HttpClient(new NativeMessageHandler()))
            {
                //add access token to http request headers
                client.DefaultRequestHeaders.Add("Authorization", "Bearer " + access_token);

                //disable the client timeout
                client.Timeout = TimeSpan.FromMilliseconds(-1);

                //create a new http request ussing modernhttpclient request is native to whatever platform you are using (UWP ,Android ,iOS)
                var request = CreateRequest();

                using (var _response = await client.SendAsync(request).ConfigureAwait(false))
                {
                    if (_response.IsSuccessStatusCode)
                    {
                        var payload = await _response.Content.ReadAsStringAsync().ConfigureAwait(false);

                        //set return object to desearilzed payload
                        response = JsonConvert.DeserializeObject<T>(payload);

                        //finally return it
                        return response;
                    }
                    else
                    {
                        // Any non-success status becomes a plain Exception carrying only the
                        // status code; the response body is not read.
                        throw new Exception("Request failed: " + _response.StatusCode.ToString());
                    }
                }
            }
        }
        
        //synchronous mwthod
        public T Run()
        {
            // Blocking on Result wraps failures in an AggregateException instead of the exception
            // thrown above.
            return RunAsync().Result;
        }

       
    }
}
