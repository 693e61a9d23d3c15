// Stand-in for UnityEngine's WWW: a real HTTP GET with HttpClient, which follows the machine's proxy
// setting. It is sent when the WWW is made and has ended when the constructor returns.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW
    {
        /// <summary>
        /// Null on success, else why the request failed.
        /// </summary>
        public string error { get; private set; }

        public WWW(string url)
        {
            using (HttpClient client = new HttpClient())
            {
                try
                {
                    HttpResponseMessage response = client.GetAsync(url).GetAwaiter().GetResult();
                    if (!response.IsSuccessStatusCode)
                    {
                        error = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
                catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException)
                {
                    error = e.Message;
                }
            }
        }

        public static string EscapeURL(string s)
        {
            return Uri.EscapeDataString(s);
        }
    }
}
