// Stand-in for Unity's engine: WWW, a real HTTP GET run in the background.
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// UNITY_WWW_REWRITE ("prefix=replacement") sends a URL that starts with the prefix to the
    /// replacement instead; url keeps the URL as given.
    /// </summary>
    public class WWW : IDisposable
    {
        private static readonly HttpClient client = new HttpClient();

        private volatile bool done;

        public WWW(string url)
        {
            this.url = url;
            string address = Rewrite(url);
            Task.Run(() => Fetch(address));
        }

        public string url { get; private set; }

        public bool isDone
        {
            get { return done; }
        }

        /// <summary>
        /// Null on success; the status ("404 Not Found") or the failure's message otherwise.
        /// </summary>
        public string error { get; private set; }

        public string text { get; private set; }

        public byte[] bytes { get; private set; }

        private static string Rewrite(string url)
        {
            string setting = Environment.GetEnvironmentVariable("UNITY_WWW_REWRITE");
            if (string.IsNullOrEmpty(setting))
            {
                return url;
            }
            int separator = setting.IndexOf('=');
            string prefix = setting.Substring(0, separator);
            string replacement = setting.Substring(separator + 1);
            if (url.StartsWith(prefix, StringComparison.Ordinal))
            {
                return replacement + url.Substring(prefix.Length);
            }
            return url;
        }

        private void Fetch(string address)
        {
            try
            {
                using (HttpResponseMessage response = client.GetAsync(address).GetAwaiter().GetResult())
                {
                    bytes = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                    text = Encoding.UTF8.GetString(bytes);
                    if (!response.IsSuccessStatusCode)
                    {
                        error = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                error = e.Message;
            }
            done = true;
        }

        /// <summary>
        /// The fetch has let go of its connection when it is done, so nothing is left to release.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
