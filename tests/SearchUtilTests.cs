/*
 * Checks how a search-engine number maps to an engine name and to a mobile search URL that carries
 * the query text encoded.
 */
using System.Linq;
using velveRio.lib;
using Xunit;

namespace velveRio.Tests
{
    public class SearchUtilTests
    {
        [Fact]
        public void EnginesByNumberFallBackToGoogleAndEncodeTheText()
        {
            // Numbers 0 to 3 name four engines in order, and an out-of-range number such as 9
            // falls back to google.
            Assert.Equal(new[] { "google", "naver", "yahoo", "bing", "google" },
                         new[] { 0, 1, 2, 3, 9 }.Select(SearchUtil.getEngineName));
            // The query is form-encoded: the space becomes "+" and "&" becomes "%26", so it cannot
            // split the query string.
            Assert.Equal("http://www.google.co.kr/m/search?q=a+b%26c", SearchUtil.getUrlByEngine(0, "a b&c"));
            Assert.Equal("http://m.search.naver.com/search.naver?query=x", SearchUtil.getUrlByEngine(1, "x"));
            Assert.Equal("http://search.yahoo.com/mobile/s?p=x", SearchUtil.getUrlByEngine(2, "x"));
            Assert.Equal("http://m.bing.com/search?q=x", SearchUtil.getUrlByEngine(3, "x"));
            // A negative number falls back to the google URL, the same as 9 does for names.
            Assert.Equal("http://www.google.co.kr/m/search?q=x", SearchUtil.getUrlByEngine(-1, "x"));
        }
    }
}
