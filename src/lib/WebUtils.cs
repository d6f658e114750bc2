using System;
using System.Net;

namespace velveRio.lib
{
    public class WebUtils
    {
        /// <summary>
        /// Sends a real request with a short time-out; true only when the site answers below 400.
        /// </summary>
        public static bool IsWebsiteUp(string url)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
                return false;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
                request.Timeout = 5000;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    return (int)response.StatusCode < 400;
                }
            }
            catch (WebException)
            {
                return false;
            }
        }
    }
}
