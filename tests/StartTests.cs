/*
 * Runs the whole program through its entry point and checks what start-up does. It loads the saved
 * preferences into the shared Singleton, deletes old visit history, restores the page list from a
 * file in the user's AppData folder, and opens the back viewer. A second test saves preferences
 * and reads them back through the ref parameters.
 */
using System;
using System.IO;
using System.Linq;
using velveRio.lib;
using velveRio.model;
using velveRio.view;
using WebKit;
using Xunit;

namespace velveRio.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLoadsPreferencesPrunesHistoryRestoresPagesAndShowsTheBackViewer()
        {
            // Preferences are saved before start-up so that the program can load them. The
            // argument order is engine, script, popup, cookie, refresh, mobile, topMost and
            // stealth, the same order as getRallatroEnvironment.
            rallatroEnvironment.setRallatroEnvironment(2, false, false, true, 5, true, false, true);
            Singleton sgl = Singleton.Instance;
            // Earlier tests share this Singleton, so both lists are emptied, or their pages would
            // break the checks on the restored pages.
            sgl.pages_url.Clear();
            sgl.pages_array.Clear();
            File.WriteAllLines(TestUtil.PagesFile, new[] { "http://localhost/first", "http://localhost/second" });
            DBUtils.CreateDB();
            // This visit is dated 2000-01-01, and start-up is expected to prune it: the check
            // below counts zero rows titled 'old'.
            TestUtil.Scalar("INSERT OR REPLACE INTO TB_VISITED_URLS VALUES('2000-01-01 00:00:00', 'old', 'http://localhost/old', 1)");
            Uri shown = null;
            // The callback runs inside the program's own message loop. It records the viewer's
            // browser URL and closes the viewer so that the entry point can return.
            TestUtil.WhenShown(f => f is rallatroBackViewer, f =>
            {
                shown = f.Controls.Find("rallatro_backview", false)[0].Controls.OfType<WebKitBrowser>().Single().Url;
                f.Close();
            });

            // The entry point runs on the test thread, so the checks below run only after it
            // returns.
            typeof(Singleton).Assembly.EntryPoint.Invoke(null, null);

            Assert.Equal(new Uri("http://www.naver.com"), shown);
            Assert.Equal(2, sgl.searchEngine);
            Assert.False(sgl.useJavascript);
            Assert.False(sgl.allowPopup);
            Assert.Equal(5, sgl.refreshRate);
            Assert.True(sgl.useStealth);
            Assert.Equal(0L, TestUtil.Scalar("SELECT count(*) FROM TB_VISITED_URLS WHERE theTitle = 'old'"));
            Assert.NotNull(DBUtils.BookmarkTable);
            Assert.Equal(new[] { "http://localhost/first", "http://localhost/second" }, sgl.pages_url);
            // Each restored page object carries the same URL, in the same order as pages_url.
            Assert.Equal(sgl.pages_url, sgl.pages_array.Select(p => p.theUrl));
            File.Delete(TestUtil.PagesFile);
        }

        [Fact]
        public void PreferencesAreReadBackFromWhatWasSaved()
        {
            rallatroEnvironment.setRallatroEnvironment(3, true, false, false, 30, false, true, true);
            // Reload drops the settings held in memory, so the values read below come from what
            // was saved.
            Properties.Settings.Default.Reload();
            int engine = 0, refresh = 0;
            // Each starting value is the opposite of the saved one, for example engine 0 against 3
            // and refresh 0 against 30, which shows that every ref parameter gets overwritten.
            bool script = false, popup = true, cookie = true, mobile = true, topMost = false, stealth = false;

            rallatroEnvironment.getRallatroEnvironment(ref engine, ref script, ref popup, ref cookie, ref refresh, ref mobile, ref topMost, ref stealth);

            Assert.Equal(new object[] { 3, true, false, false, 30, false, true, true },
                         new object[] { engine, script, popup, cookie, refresh, mobile, topMost, stealth });
            // Saves a different set of preferences so that the values above do not stay saved.
            rallatroEnvironment.setRallatroEnvironment(0, true, true, true, 0, true, false, false);
            // Not Windows NT here.
            Assert.Equal(-1, rallatroEnvironment.whatOSXPSeries());
        }
    }
}
