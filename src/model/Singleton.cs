/*
 * Holds process-wide browser state and user settings in one object, created lazily under a lock on
 * the first read of Instance. The constructor sets the defaults: mobile mode, JavaScript, cookies
 * and popups on, page index -1, zoom 1.0, and the culture name of the current thread.
 * initSingleton and initEnv later overwrite some of those defaults.
 */
using velveRio.controller.Class;
using velveRio.lib;
using System;
using System.Collections.Generic;
using System.Threading;
using WebKit;

namespace velveRio.model
{
    public sealed class Singleton
	{
		private static Singleton instance = null;
		private static readonly object padlock = new object();
        public int crtPageIdx;
        public WebKitBrowser browser;//현재 페이지에 보여지는 browser
        public rallatroFiles pfs;
        public float zoomfactor;
        public string rallatroFilePath;
        public string rallatroFileRoot;
        public List<WebKitBrowser> searchBrowserList;
        public List<String> pages_url;
        public List<rallatroPages> pages_array;
        public List<rallatroCaptures> captures_array;
        public List<rallatroPages> findList;
        public int searchEngine;
        public bool allowPopup;
        public bool useJavascript;
        public bool useCookie;
        public bool showRallatroSite;
        public string cinfo;
        public string ttsLang;
        public int refreshRate;
        public bool modeMobile;
        public bool useTopMost;
        public bool useStealth;
        
        public Singleton()
        {
            this.zoomfactor = 1.0f;
            // -1 means no current page; initSingleton moves it to 0.
            this.crtPageIdx = -1;
            this.searchEngine = 0;
            this.allowPopup = true;
            this.useJavascript = true;
            this.useCookie = true;
            this.showRallatroSite = true;
            // Taken from whichever thread first reads Instance, at that moment.
            this.cinfo = Thread.CurrentThread.CurrentCulture.Name;
            this.ttsLang = "ko-kr";
            this.refreshRate = 0;
            this.modeMobile = true;
            this.useTopMost = false;
            this.useStealth = false;
            // Only pages_url, pages_array and pfs are created here; searchBrowserList,
            // captures_array and findList stay null until something assigns them.
            this.pages_url = new List<String>();
            this.pages_array = new List<rallatroPages>();
            this.pfs = new rallatroFiles();
        }

        public void initSingleton()
        {
            this.zoomfactor = 1.0f;
            this.crtPageIdx = 0;
        }
        public void initEnv()
        {
            // Turns popups off, overriding the constructor's default of true.
            this.allowPopup = false;
        }

        public static Singleton Instance
		{
			get
			{
				// Locking on every read ensures that only one instance is created, even when
				// several threads read Instance for the first time at once.
				lock(padlock)
				{
					if (instance == null)
					{
						instance = new Singleton();
					}
					return instance;
				}
			}
		}
    }
}
