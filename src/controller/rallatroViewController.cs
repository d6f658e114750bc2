/*
 * Keeps the browser pages in the shared Singleton: pages_array holds the page objects and
 * pages_url their URLs at matching positions, and each page's theIndex equals its position.
 * Creating the controller purges history older than seven days and loads the data tables.
 * loadRallatroPages rebuilds pages from the saved URL list. loadPage makes one page's browser the
 * current sgl.browser, and navigatePage then points that current browser at a stored URL.
 */
using System;
using velveRio.model;
using velveRio.lib;
using WebKit;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using velveRio.controller.Class;

namespace velveRio.controller
{
    class rallatroViewController
    {
        private Singleton sgl = null;

        public rallatroViewController()
        {
            sgl = Singleton.Instance;
            // The purge runs before bindDataSet, so the loaded tables never include the removed
            // rows.
            DBUtils.deletePre7DaysVisitUrl();
            DBUtils.bindDataSet();
        }

        public void loadRallatroSite()
        {
        }

        public void loadRallatroPages()
        {
            // The file read must succeed and leave at least one URL; otherwise no pages are made.
            if (sgl.pfs.readSavedPagesFiles() && sgl.pages_url.Count > 0)
            {
                makeAllPages();
            }

        }

        /// <summary>
        /// makePages appends each URL to pages_url again, so the saved URLs are taken out first.
        /// </summary>
        private void makeAllPages()
        {
            string[] saved = sgl.pages_url.ToArray();
            sgl.pages_url.Clear();
            foreach (var v in saved)
            {
                makePages(v);
            }
        }

        public WebKit.WebKitBrowser makePages(string theUrl)
        {
            WebKitBrowser rbrowser;
            rallatroPages pg = new rallatroPages();
            pg.theUrl = theUrl;
            rbrowser = pg.makeWKBrowser();
            sgl.pages_array.Add(pg);
            sgl.pages_url.Add(pg.theUrl);
            // The index equals the page's position; removePages renumbers the pages after a removal.
            pg.theIndex = sgl.pages_array.Count - 1;
            return rbrowser;
        }

        /// <summary>
        /// Wraps an existing browser; wb.Url must already be set, because its AbsoluteUri becomes
        /// the stored URL.
        /// </summary>
        public WebKit.WebKitBrowser makePages(WebKit.WebKitBrowser wb)
        {
            rallatroPages pg = new rallatroPages();
            pg.theUrl = wb.Url.AbsoluteUri;
            
            wb = pg.makeWKBrowser(wb);
            
            sgl.pages_array.Add(pg);
            sgl.pages_url.Add(pg.theUrl);
            pg.theIndex = sgl.pages_array.Count - 1;
            return wb;
        }

        /// <summary>
        /// Removes the page, its browser and its URL, so the two lists keep matching by index, and
        /// gives the later pages their new index.
        /// </summary>
        public void removePages(int i)
        {
            sgl.pages_array[i].theBrowser.Dispose();
            sgl.pages_array.RemoveAt(i);
            sgl.pages_url.RemoveAt(i);
            // Example: removing index 1 of four pages shifts the pages at 2 and 3 down to 1 and 2,
            // and this loop sets their theIndex to match.
            for (int k = i; k < sgl.pages_array.Count; k++)
                sgl.pages_array[k].theIndex = k;
        }

        public void loadPage(int currentPageIndex)
        {
            // A page with no URL leaves sgl.browser as it was.
            if (sgl.pages_array[currentPageIndex].theUrl == null)
                return;

            sgl.browser = sgl.pages_array[currentPageIndex].theBrowser;
        }

        /// <summary>
        /// Navigates whatever sgl.browser holds, so loadPage for the same index must come first;
        /// without a network, or when IsWebsiteUp is false, it returns without navigating.
        /// </summary>
        public void navigatePage(int currentPageIndex)
        {
            try 
            {
                if (!NetworkInterface.GetIsNetworkAvailable()) return;

                if (sgl.pages_url[currentPageIndex] == null)
                    return;

                if (WebUtils.IsWebsiteUp(sgl.pages_url[currentPageIndex]))
                {
                    sgl.browser.Navigate(sgl.pages_url[currentPageIndex]);
                }
            }
            catch (Exception e) 
            {
                throw e;
            }
        }
    }
}
