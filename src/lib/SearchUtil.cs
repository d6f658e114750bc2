/*
 * Maps an integer engine index to an engine name and to a mobile search URL. Indexes 0 to 3 each
 * pick one engine, and any other value falls back to the same engine as index 0.
 */
using System.Web;

namespace velveRio.lib
{
    public class SearchUtil
    {
        public static string getEngineName(int searchEngine)
        {
            switch (searchEngine)
            {
                case 0: return "google";
                case 1: return "naver";
                case 2: return "yahoo";
                case 3: return "bing";
                default: return "google";
            }
        }

        /// <summary>
        /// The text is URL-encoded before it is appended, so for example "a&amp;b" becomes "a%26b"
        /// and cannot add extra query parameters.
        /// </summary>
        public static string getUrlByEngine(int searchEngine, string search_text)
        {
            switch (searchEngine)
            {
                case 0: return "http://www.google.co.kr/m/search?q=" + HttpUtility.UrlEncode(search_text);
                case 1: return "http://m.search.naver.com/search.naver?query=" + HttpUtility.UrlEncode(search_text);
                case 2: return "http://search.yahoo.com/mobile/s?p=" + HttpUtility.UrlEncode(search_text);
                case 3: return "http://m.bing.com/search?q=" + HttpUtility.UrlEncode(search_text);
                default: return "http://www.google.co.kr/m/search?q=" + HttpUtility.UrlEncode(search_text);
            }
        }
    }
}
