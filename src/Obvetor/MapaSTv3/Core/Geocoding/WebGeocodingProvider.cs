/*
 * Gives geocoding providers a helper that fetches a URL over HTTP and returns the whole response
 * body as UTF-8 text. Each call builds a fresh request with the user's configured proxy, a random
 * user agent and a 60-second timeout, and the connection is closed afterwards.
 */
using System.Net;
using System.Security.Principal;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Web;

namespace Obvetor.MapaSTv3.Core.Geocoding
{
    /// <summary>
    /// Zdalny usługodawca geokodowania pobierający dane z HTTP.
    /// </summary>
    public abstract class WebGeocodingProvider : GeocodingProvider
    {
        #region Constants

        private const string REQUEST_ACCEPT = "*/*";

        #endregion

        #region Constructors

        public WebGeocodingProvider()
        {
        }

        #endregion

        #region Methods

        protected string GetHttpResponseText(string url)
        {
            HttpWebRequest request = CreateHttpRequest(url);

            // GetResponse throws WebException for failed connections, timeouts and error status
            // codes, so callers get an exception rather than the text of an error page.
            using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
            {
                using (System.IO.Stream responseStream = response.GetResponseStream())
                {
                    return ConvertHelper.ToString(responseStream, System.Text.Encoding.UTF8);
                }
            }
        }

        private static HttpWebRequest CreateHttpRequest(string url)
        {
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);

            IWebProxy proxy = CoreFramework.UserConfig.ProxyEntry.Config.GetProxy();

            // With a configured proxy, the proxy's credentials are sent. With none, Proxy is set
            // to null, which makes the request connect directly and skip the system default proxy.
            if (proxy != null)
            {
                httpWebRequest.Proxy = proxy;
                httpWebRequest.Credentials = httpWebRequest.Proxy.Credentials;
            }
            else
            {
                httpWebRequest.Proxy = null;
                httpWebRequest.Credentials = null;
            }

            httpWebRequest.ImpersonationLevel = TokenImpersonationLevel.Delegation;
            httpWebRequest.UserAgent = UserAgent.GetRandom().UAString;
            // Timeout covers getting the response and ReadWriteTimeout covers each read from the
            // stream, both at 60000 ms, or 60 s.
            httpWebRequest.Timeout = 60000;
            httpWebRequest.ReadWriteTimeout = 60000;
            // Setting KeepAlive to false closes the connection after each request instead of
            // reusing it.
            httpWebRequest.KeepAlive = false;
            httpWebRequest.Accept = REQUEST_ACCEPT;

            return httpWebRequest;
        }

        #endregion
    }
}
