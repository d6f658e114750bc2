/*
 * Exercises DBUtils against its database: visits, searches and bookmarks are saved, listed through
 * the shared DataTables, updated and deleted, with raw SQL through TestUtil.Scalar checking the
 * stored rows. The visit tests clear their table first, and deletes of absent keys are checked for
 * the NOTHING_DELETE notice.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using velveRio.lib;
using Xunit;

namespace velveRio.Tests
{
    public class DBUtilsTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so the database and bound tables are set up
        /// before each one.
        /// </summary>
        public DBUtilsTests()
        {
            DBUtils.CreateDB();
            DBUtils.bindDataSet();
        }

        /// <summary>
        /// Urls of the rows the last fill call put into VisitedUrlTable, in table order.
        /// </summary>
        private static string[] urls()
        {
            return DBUtils.VisitedUrlTable.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["theUrl"]).ToArray();
        }

        /// <summary>
        /// Calls the delete, closing the notice it shows; returns the text the notice held.
        /// </summary>
        private static string deleteAbsent(System.Action delete)
        {
            string notice = null;
            TestUtil.WhenShown(f => true, f =>
            {
                // Scans the form's non-public instance fields for a string equal to
                // NOTHING_DELETE; notice stays null when none matches.
                notice = f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Select(field => field.GetValue(f))
                    .OfType<string>().FirstOrDefault(s => s == strings.NOTHING_DELETE);
                f.Close();
            });
            // The handler is registered first so it is waiting when the delete shows its notice.
            delete();
            return notice;
        }

        [Fact]
        public void VisitsAreStoredCountedListedByUrlAndDayUpdatedAndDeleted()
        {
            DBUtils.deleteVisitUrl();
            DBUtils.saveVisitUrl("  First ", "http://localhost/one");
            DBUtils.saveVisitUrl("Second", "http://localhost/two");
            DBUtils.saveVisitUrl("First again", "http://localhost/one");
            // Fixed times put both visits on one day, with one later than two.
            TestUtil.Scalar("UPDATE TB_VISITED_URLS SET theVisitTime = '2026-01-02 10:00:00' WHERE theUrl = 'http://localhost/one'");
            TestUtil.Scalar("UPDATE TB_VISITED_URLS SET theVisitTime = '2026-01-02 09:00:00' WHERE theUrl = 'http://localhost/two'");

            // Saving the same url twice keeps one row and counts two visits.
            Assert.Equal(2L, TestUtil.Scalar("SELECT theVisitedCnt FROM TB_VISITED_URLS WHERE theUrl = 'http://localhost/one'"));
            DBUtils.fillLastVisitedUrlTable();
            // Only one comes back: the url stamped 10:00, not two at 09:00.
            Assert.Equal(new[] { "http://localhost/one" }, urls());
            DBUtils.fillVisitedUrlTableWhereUrl("again");
            // 'again' is in no url, only in the title the second save gave, so a title match is
            // expected here.
            Assert.Equal(new[] { "http://localhost/one" }, urls());
            DBUtils.fillVisitedUrlTableGroupBy("ko-KR");
            // Both visits fall in one Korean-format day group, so Single finds exactly one row.
            Assert.Equal("2026년01월02일5", DBUtils.VisitedUrlTable.Rows.Cast<System.Data.DataRow>().Single()["theDateGroup"]);
            DBUtils.fillVisitedUrlTableWhereDate((string)DBUtils.VisitedUrlTable.Rows[0]["theDateToken"]);
            // The group's token lists every visit of that day, here both urls.
            Assert.Equal(2, DBUtils.VisitedUrlTable.Rows.Count);

            DBUtils.deleteByUrlVisitUrl("http://localhost/one");
            Assert.Equal(new[] { "http://localhost/two" }, TestUtil.Scalar("SELECT group_concat(theUrl) FROM TB_VISITED_URLS").ToString().Split(','));
            // Removes all visits of that day, which is the last row left.
            DBUtils.deleteByDaysVisitUrl("2026-01-02");
            Assert.Equal(0L, TestUtil.Scalar("SELECT count(*) FROM TB_VISITED_URLS"));
            DBUtils.saveVisitUrl("Third", "http://localhost/three");
            DBUtils.updateVisitUrl("Renamed", "http://localhost/three", 7);
            Assert.Equal(7L, TestUtil.Scalar("SELECT theVisitedCnt FROM TB_VISITED_URLS WHERE theUrl = 'http://localhost/three' AND theTitle = 'Renamed'"));
            DBUtils.deleteVisitUrl();
            Assert.Equal(0L, TestUtil.Scalar("SELECT count(*) FROM TB_VISITED_URLS"));
        }

        [Fact]
        public void VisitListingsHonourTheirFilterAndCulture()
        {
            DBUtils.deleteVisitUrl();
            DBUtils.saveVisitUrl("Title", "http://localhost/x");
            TestUtil.Scalar("UPDATE TB_VISITED_URLS SET theVisitTime = '2026-01-02 10:00:00'");

            // An empty filter gives no rows rather than all of them.
            DBUtils.fillVisitedUrlTableWhereUrl("");
            Assert.Empty(urls());
            DBUtils.fillVisitedUrlTableWhereUrl("host/x");
            Assert.Equal(new[] { "http://localhost/x" }, urls());
            DBUtils.fillVisitedUrlTableGroupBy("en-US");
            Assert.Equal("01-02-20265", DBUtils.VisitedUrlTable.Rows[0]["theDateGroup"]);
            DBUtils.fillVisitedUrlTableGroupBy("fr-FR");
            // fr-FR gives the same month-first text as en-US.
            Assert.Equal("01-02-20265", DBUtils.VisitedUrlTable.Rows[0]["theDateGroup"]);
            Assert.Equal(strings.NOTHING_DELETE, deleteAbsent(() => DBUtils.deleteByUrlVisitUrl("http://localhost/absent")));
            // The failed delete left the one row in place.
            Assert.Equal(1L, TestUtil.Scalar("SELECT count(*) FROM TB_VISITED_URLS"));
        }

        [Fact]
        public void SearchesAreStoredOnceWithCountAndEngineAndSuggestedBySubstring()
        {
            DBUtils.saveSearchText("  seoul weather ", "google");
            DBUtils.saveSearchText("seoul weather", "bing");

            Assert.Equal(1L, TestUtil.Scalar("SELECT count(*) FROM TB_SEARCH_INFO WHERE theSearchText = 'seoul weather'"));
            // The second save trims to the same text, so it adds to the count and replaces the
            // engine.
            Assert.Equal(2L, TestUtil.Scalar("SELECT theSearchCnt FROM TB_SEARCH_INFO WHERE theSearchText = 'seoul weather'"));
            Assert.Equal("bing", TestUtil.Scalar("SELECT theSearchEngine FROM TB_SEARCH_INFO WHERE theSearchText = 'seoul weather'"));
            DBUtils.fillSearchUrlTableWhereText("ul wea");
            Assert.Equal("seoul weather", DBUtils.SearchTable.Rows.Cast<System.Data.DataRow>().Single()["theSearchText"]);
            // Text of only spaces gives no suggestions.
            DBUtils.fillSearchUrlTableWhereText("   ");
            Assert.Empty(DBUtils.SearchTable.Rows);
        }

        [Fact]
        public void BookmarksAreStoredOnceUpdatedListedAndDeleted()
        {
            DBUtils.saveBookmarkUrl("News", "http://localhost/news", 1);
            // Same url again: the trimmed title and the new order overwrite the first save.
            DBUtils.saveBookmarkUrl(" News 2 ", "http://localhost/news", 2);

            Assert.Equal("News 2", TestUtil.Scalar("SELECT theTitle FROM TB_BOOKMARK_INFO WHERE theUrl = 'http://localhost/news' AND theOrder = 2"));
            // Rebinds so BookmarkTable reflects the saves made after the constructor's bind.
            DBUtils.bindDataSet();
            Assert.Contains(DBUtils.BookmarkTable.Rows.Cast<System.Data.DataRow>(), r => (string)r["theUrl"] == "http://localhost/news");
            DBUtils.updateBookmarkUrl("Renamed", "http://localhost/news", 3);
            Assert.Equal(3L, TestUtil.Scalar("SELECT theOrder FROM TB_BOOKMARK_INFO WHERE theUrl = 'http://localhost/news' AND theTitle = 'Renamed'"));
            DBUtils.deleteBookmarkUrl("http://localhost/news");
            Assert.Equal(0L, TestUtil.Scalar("SELECT count(*) FROM TB_BOOKMARK_INFO"));
            Assert.Equal(strings.NOTHING_DELETE, deleteAbsent(() => DBUtils.deleteBookmarkUrl("http://localhost/absent")));
        }
    }
}
