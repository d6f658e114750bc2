/*
 * Checks the page controller and page browsers against the shared Singleton: loading the saved
 * pages file, making pages from a url or an existing browser, switching and removing them, the
 * site check, and the settings each browser gets. A local server from TestUtil.Serve supplies live
 * addresses.
 */
using System.IO;
using System.Linq;
using velveRio.controller;
using velveRio.controller.Class;
using velveRio.lib;
using velveRio.model;
using WebKit;
using Xunit;

namespace velveRio.Tests
{
    public class PagesTests
    {
        private readonly Singleton sgl = Singleton.Instance;

        /// <summary>
        /// The Singleton outlives each test, so the page lists are emptied and mobile mode set
        /// before every one.
        /// </summary>
        public PagesTests()
        {
            DBUtils.CreateDB();
            sgl.pages_url.Clear();
            sgl.pages_array.Clear();
            sgl.modeMobile = true;
        }

        [Fact]
        public void SavedPagesFileBecomesOnePageAUrlAndNoFileGivesNone()
        {
            rallatroViewController controller = new rallatroViewController();
            // The blank line must be skipped, leaving two pages.
            File.WriteAllLines(TestUtil.PagesFile, new[] { "http://localhost/a", "", "http://localhost/b" });

            controller.loadRallatroPages();

            Assert.Equal(new[] { "http://localhost/a", "http://localhost/b" }, sgl.pages_url);
            Assert.Equal(sgl.pages_url, sgl.pages_array.Select(p => p.theUrl));
            Assert.All(sgl.pages_array, p => Assert.Equal(envConstants.IPHONE4, p.theBrowser.UserAgent));
            // The path the controller built is the test file's path, so the file above is the one
            // read.
            Assert.Equal(TestUtil.PagesFile, sgl.rallatroFilePath);

            File.Delete(TestUtil.PagesFile);
            sgl.pages_url.Clear();
            sgl.pages_array.Clear();
            controller.loadRallatroPages();
            // Without the file no page is made.
            Assert.Empty(sgl.pages_array);
        }

        [Fact]
        public void PagesAreMadeLoadedNavigatedAndRemoved()
        {
            string root;
            using (TestUtil.Serve(out root))
            {
                rallatroViewController controller = new rallatroViewController();
                // A free port has no server, so this page's browser is never sent anywhere, as
                // checked below.
                controller.makePages("http://127.0.0.1:" + TestUtil.FreePort() + "/closed");
                WebKitBrowser wb = new WebKitBrowser();
                wb.Navigate(root + "page?x=1");

                controller.makePages(wb);
                controller.loadPage(1);
                wb.Navigate(root + "elsewhere");
                // Returns the browser to the page's stored url, undoing the move above.
                controller.navigatePage(1);

                Assert.Same(wb, sgl.browser);
                Assert.Equal(root + "page?x=1", sgl.browser.Url.AbsoluteUri);

                controller.loadPage(0);
                controller.navigatePage(0);
                Assert.Null(sgl.pages_array[0].theBrowser.Url);

                controller.removePages(0);
                // Removing page 0 drops its url and renumbers the rest from 0.
                Assert.Equal(new[] { root + "page?x=1" }, sgl.pages_url);
                Assert.Same(wb, sgl.pages_array.Single().theBrowser);
                Assert.Equal(0, sgl.pages_array.Single().theIndex);
            }
        }

        [Fact]
        public void IsWebsiteUpOnlyWhenTheSiteAnswersBelow400()
        {
            string root;
            using (TestUtil.Serve(out root))
            {
                Assert.True(WebUtils.IsWebsiteUp(root));
                // A missing path counts as down, as does a closed port, a non-http scheme and text
                // that is no absolute uri.
                Assert.False(WebUtils.IsWebsiteUp(root + "missing"));
                Assert.False(WebUtils.IsWebsiteUp("http://127.0.0.1:" + TestUtil.FreePort() + "/"));
                Assert.False(WebUtils.IsWebsiteUp("ftp://127.0.0.1/"));
                Assert.False(WebUtils.IsWebsiteUp("not a url"));
            }
        }

        [Fact]
        public void PageBrowsersCarryTheSettingsAndInitWithPathNavigatesOnlyWhenUp()
        {
            sgl.useJavascript = false;
            sgl.useCookie = true;
            rallatroPages page = new rallatroPages();
            WebKitBrowser made = page.makeWKBrowser();
            Assert.False(made.UseJavaScript);
            Assert.True(made.AllowCookies);
            Assert.Equal(envConstants.IPHONE4, made.UserAgent);
            // Restored because the Singleton is shared with later tests.
            sgl.useJavascript = true;

            string root;
            using (TestUtil.Serve(out root))
            {
                Assert.Equal(root, page.initWithPath(root, "t").Url.AbsoluteUri);
                // The site check fails, so the browser is made but never navigated.
                Assert.Null(page.initWithPath(root + "missing", "t").Url);
            }
            sgl.modeMobile = false;
            // Without mobile mode no user agent is set.
            Assert.Null(page.initWithUrlPath("http://localhost/").UserAgent);
            Assert.True(page.removeWKBrowser(page.theBrowser));
            Assert.False(page.removeWKBrowser(null));
        }
    }
}
