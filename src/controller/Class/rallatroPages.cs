/*
 * Holds one page's title, URL, size and index together with the WebKitBrowser that displays it,
 * and creates or adopts that browser configured from the shared Singleton settings. The
 * constructor caches the Singleton instance, which every init and make method reads for modeMobile
 * to decide whether to apply theAgent. The make methods also copy the JavaScript and cookie flags
 * onto the browser. initWithPath navigates as well, but only when WebUtils reports the site
 * reachable, and removeWKBrowser disposes a browser and reports the outcome as a bool.
 */
using velveRio.lib;
using velveRio.model;
using System;
using System.Drawing;
using System.Windows.Forms;
using WebKit;

namespace velveRio.controller.Class
{
    public class rallatroPages
    {
        /// <summary>
        /// Applied as the user agent only while the shared modeMobile flag is set; changing it
        /// before an init or make call changes what the new browser reports.
        /// </summary>
        public string theAgent = envConstants.IPHONE4;
        public string searchedText { get; set; }
        public string theTitle;
        public string theUrl;
        public WebKitBrowser theBrowser;
        public Size theSize;
        public int theIndex;
        /// <summary>
        /// Read afresh on each browser creation, so setting changes affect browsers made later but
        /// not ones already built.
        /// </summary>
        internal Singleton sgl;

        public rallatroPages()
		{
            sgl = Singleton.Instance; 
		}

        public virtual void setSize(int width, int height)
        {
            this.theSize = new System.Drawing.Size();
            this.theSize.Width = width;
            this.theSize.Height = height;
        }

        public virtual WebKitBrowser initWithPath(string url, string title)
        {
            this.theTitle = title;
            this.theUrl = url;
            this.theBrowser = new WebKitBrowser();
            if (sgl.modeMobile)
            {
                this.theBrowser.UserAgent = this.theAgent;
            }
            // When the check fails the browser is still returned, just without navigating, so the
            // caller gets an empty browser.
            if (WebUtils.IsWebsiteUp(theUrl))
            {
                this.theBrowser.Navigate(this.theUrl);
            }
            return this.theBrowser;
        }

        /// <summary>
        /// Unlike initWithPath, this leaves theTitle unchanged and never navigates; nothing here
        /// loads urlPath into the browser.
        /// </summary>
        public virtual WebKitBrowser initWithUrlPath(string urlPath)
        {
            this.theUrl = urlPath;
            this.theBrowser = new WebKitBrowser();
            if (sgl.modeMobile)
            {
                this.theBrowser.UserAgent = this.theAgent;
            }
            return this.theBrowser;
        }

        public virtual WebKitBrowser makeWKBrowser()
        {
            // Exceptions are swallowed: if construction throws, theBrowser keeps its previous
            // value, possibly null; if a later setter throws, a partly configured browser is
            // returned.
            try
            {
                this.theBrowser = new WebKitBrowser();
                if (sgl.modeMobile)
                {
                    this.theBrowser.UserAgent = this.theAgent;
                }
                this.theBrowser.UseJavaScript = sgl.useJavascript;
                this.theBrowser.AllowCookies = sgl.useCookie;
            }
            catch (Exception)
            {
            }
            return this.theBrowser;
        }

        /// <summary>
        /// Adopts an existing browser as this page's and reapplies the current settings to it; a
        /// null wb throws inside the try, so null is returned.
        /// </summary>
        public virtual WebKitBrowser makeWKBrowser(WebKitBrowser wb)
        {
            try
            {
                this.theBrowser = wb;
                if (sgl.modeMobile)
                {
                    this.theBrowser.UserAgent = this.theAgent;
                }
                this.theBrowser.UseJavaScript = sgl.useJavascript;
                this.theBrowser.AllowCookies = sgl.useCookie;
            }
            catch (Exception)
            {
            }
            return this.theBrowser;
        }

        /// <summary>
        /// Only disposes wb and leaves theBrowser untouched; a null wb throws inside the try, so
        /// the method returns false.
        /// </summary>
        public virtual bool removeWKBrowser(WebKitBrowser wb)
        {
            try
            {
                wb.Dispose();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
