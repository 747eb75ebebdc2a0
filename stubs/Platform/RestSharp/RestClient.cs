// Replacement for RestSharp.Portable (not served): the members the app calls, doing real HTTP
// with HttpClient and reading JSON answers with Newtonsoft.Json.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace RestSharp.Portable
{
    public enum Method { GET, POST, PUT, DELETE, HEAD, OPTIONS, PATCH }

    public interface IRestResponse<T>
    {
        T Data { get; }
        HttpStatusCode StatusCode { get; }
        bool IsSuccess { get; }
        string Content { get; }
    }

    public class RestRequest
    {
        public RestRequest(string resource, Method method = Method.GET) { Resource = resource; Method = method; }
        public string Resource { get; private set; }
        public Method Method { get; }
        /// <summary>Replaces {name} in the resource; a name that is not there changes nothing.</summary>
        public RestRequest AddUrlSegment(string name, object value)
        {
            Resource = Resource.Replace("{" + name + "}", Uri.EscapeDataString(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)));
            return this;
        }
    }
}

namespace RestSharp.Portable.HttpClient
{
    public class RestClient : IDisposable
    {
        readonly System.Net.Http.HttpClient http = new System.Net.Http.HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        public RestClient(string baseUrl) { BaseUrl = new Uri(baseUrl); }
        public Uri BaseUrl { get; }
        public bool IgnoreResponseStatusCode { get; set; }

        class Response<T> : IRestResponse<T>
        {
            public T Data { get; set; }
            public HttpStatusCode StatusCode { get; set; }
            public bool IsSuccess => (int)StatusCode >= 200 && (int)StatusCode < 300;
            public string Content { get; set; }
        }

        /// <summary>Sends the request; a status outside 2xx throws, as the portable client does by default.</summary>
        public async Task<IRestResponse<T>> Execute<T>(RestRequest request)
        {
            var uri = new Uri(BaseUrl, request.Resource);
            // Only the method and the resource URL are sent. Unlike RestSharp's requests, this one
            // carries no headers, parameters or body.
            using var message = new HttpRequestMessage(new HttpMethod(request.Method.ToString()), uri);
            using var answer = await http.SendAsync(message).ConfigureAwait(false);
            var content = await answer.Content.ReadAsStringAsync().ConfigureAwait(false);
            if (!answer.IsSuccessStatusCode && !IgnoreResponseStatusCode)
                throw new HttpRequestException((int)answer.StatusCode + " " + answer.ReasonPhrase);
            return new Response<T> { StatusCode = answer.StatusCode, Content = content, Data = JsonConvert.DeserializeObject<T>(content) };
        }

        public void Dispose() => http.Dispose();
    }
}
