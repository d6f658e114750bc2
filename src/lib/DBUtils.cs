/*
 * Keeps browsing history, search texts and bookmarks in a SQLite file under the user's application
 * data folder, one table each, keyed by URL or search text. CreateDB creates the tables, and
 * bindDataSet must run before any fill method, because it builds the DataSet whose three
 * DataTables those methods load into. Every method opens a new connection into the shared static
 * sqliteCon field, runs one query or one committed transaction, and closes it. The save methods
 * first ask checkValueExist whether the key is present, then update that row, bumping the history
 * or search counter, or insert it with a count of one. Times are written with SQLite's
 * DATETIME('now'), so filters and purges work on UTC text timestamps.
 */
using velveRio.model;
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace velveRio.lib
{
    public class DBUtils
    {
        /// <summary>
        /// SpecialFolder.ApplicationData is the per-user roaming folder; the file name is appended
        /// with a backslash and no other connection options are set.
        /// </summary>
        private static string dbConnectionString = "Data Source=" + System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\velverio.s3db";
        /// <summary>
        /// create table if not exists makes CreateDB harmless to repeat; theUrl is the key, so one
        /// URL has one history row whose count and time get updated.
        /// </summary>
        private static string CMD_CREATE_VISITED_URLS = "create table if not exists TB_VISITED_URLS(theVisitTime DATETIME,theTitle TEXT,theUrl TEXT PRIMARY KEY,theVisitedCnt INTEGER);";
        /// <summary>
        /// Each distinct search text has one row; theSearchCnt counts how often it was saved.
        /// </summary>
        private static string CMD_CREATE_SEARCH_INFO = "create table if not exists TB_SEARCH_INFO(theSearchTime DATETIME,theSearchText TEXT PRIMARY KEY,theSearchEngine TEXT,theSearchCnt INTEGER);";
        /// <summary>
        /// fillBookmarkUrlTable selects only title and URL, so theOrder is not loaded into
        /// BookmarkTable.
        /// </summary>
        private static string CMD_CREATE_BOOKMARK_INFO = "create table if not exists TB_BOOKMARK_INFO(theBookmarkTime DATETIME,theTitle TEXT,theUrl TEXT PRIMARY KEY,theOrder INTEGER);";
        /// <summary>
        /// Shared by every method and replaced on each call; only fillVisitedUrlTableWhereUrl
        /// closes a leftover connection and resets the field to null.
        /// </summary>
        private static SQLiteConnection sqliteCon = null;
        /// <summary>
        /// The adapters are rebuilt on each fill and kept here along with their command builders.
        /// </summary>
        private static SQLiteDataAdapter m_visitedUrlAdapter;
        private static SQLiteDataAdapter m_searchAdapter;
        private static SQLiteDataAdapter m_bookmarkAdapter;
        /// <summary>
        /// Null until bindDataSet runs; the three table properties point into it.
        /// </summary>
        public static DataSet CombinedDataSet { get; private set; }
        public static DataTable VisitedUrlTable { get; private set; }
        public static DataTable SearchTable { get; private set; }
        public static DataTable BookmarkTable { get; private set; }

        public static void CreateDB()
        {
            createTable();
        }

        /// <summary>
        /// Disposes the DataSet when one exists; the table properties are not reset.
        /// </summary>
        private static void Dispose()
        {
            if (CombinedDataSet != null)
                CombinedDataSet.Dispose();
        }

        /// <summary>
        /// Each call makes a new DataSet and new tables, so references taken from the previous
        /// tables stop receiving fills.
        /// </summary>
        public static void bindDataSet()
        {
            CombinedDataSet = new DataSet();
            VisitedUrlTable = CombinedDataSet.Tables.Add("visited_url");
            SearchTable = CombinedDataSet.Tables.Add("search_info");
            BookmarkTable = CombinedDataSet.Tables.Add("bookmark_info");
            // Fills history with only the most recent URL, then all bookmarks, then all search
            // texts.
            fillLastVisitedUrlTable();
            fillBookmarkUrlTable();
            fillSearchUrlTable();
        }

        /// <summary>
        /// Unlike the history fills, it does not clear BookmarkTable first, so a second call
        /// appends the same rows again; the adapter adds no primary key to the table that could
        /// merge them.
        /// </summary>
        public static void fillBookmarkUrlTable()
        {
            sqliteCon = new SQLiteConnection(dbConnectionString);
            sqliteCon.Open();
            SQLiteCommand m_dbCommand = sqliteCon.CreateCommand();
            m_dbCommand.CommandText = "SELECT theTitle, theUrl FROM TB_BOOKMARK_INFO";
            m_bookmarkAdapter = new SQLiteDataAdapter(m_dbCommand);
            // The builder attaches to the adapter and derives change commands from the SELECT; the
            // fill itself uses only the SELECT.
            new SQLiteCommandBuilder(m_bookmarkAdapter);
            m_bookmarkAdapter.Fill(BookmarkTable);
            sqliteCon.Close();
        }

        /// <summary>
        /// Normalizing first makes the existence check and the stored key use the same text.
        /// Example: saving the same text twice gives one row with theSearchCnt 2, the later time
        /// and the later engine.
        /// </summary>
        public static void saveSearchText(string text, string engine)
        {
            text = ConvertUtils.makeRegularString(text);
            try
            {
                string SQL = "";
                // checkValueExist opens and closes its own connection before the one below is
                // opened.
                if (checkValueExist(text, "theSearchText", "TB_SEARCH_INFO"))
                {
                    // DATETIME('now') stores UTC.
                    SQL = "UPDATE TB_SEARCH_INFO SET theSearchTime = DATETIME('now'), theSearchEngine = @engine, theSearchCnt = theSearchCnt + 1 WHERE theSearchText = @text";
                }
                else
                {
                    SQL = "INSERT INTO TB_SEARCH_INFO(theSearchTime,theSearchText,theSearchEngine,theSearchCnt) VALUES( DATETIME('now'), @text, @engine,1)";
                }

                sqliteCon = new SQLiteConnection(dbConnectionString);
                sqliteCon.Open();

                // The single statement runs inside a transaction that is committed before the
                // connection closes.
                using (SQLiteTransaction sqliteTran = sqliteCon.BeginTransaction())
                {
                    SQLiteCommand sqliteCmd = new SQLiteCommand(SQL, sqliteCon);
                    sqliteCmd.Parameters.AddWithValue("@text", text);
                    sqliteCmd.Parameters.AddWithValue("@engine", engine);
                    sqliteCmd.ExecuteNonQuery();
                    sqliteTran.Commit();
                    sqliteCon.Close();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Clears first, so a text that normalizes to empty leaves SearchTable empty. The LIKE
        /// pattern matches the text anywhere, so cat finds concatenate; SQLite's LIKE ignores ASCII
        /// case, and % or _ in the text act as wildcards.
        /// </summary>
        public static void fillSearchUrlTableWhereText(string wheretext)
        {
            SearchTable.Clear();
            wheretext = ConvertUtils.makeRegularString(wheretext);
            if (wheretext.Length > 0)
            {
                sqliteCon = new SQLiteConnection(dbConnectionString);
                sqliteCon.Open();
                SQLiteCommand m_dbCommand = sqliteCon.CreateCommand();
                m_dbCommand.CommandText = "SELECT theSearchText FROM TB_SEARCH_INFO WHERE theSearchText like '%' || @wheretext || '%';";
                m_dbCommand.Parameters.AddWithValue("@wheretext", wheretext);
                m_searchAdapter = new SQLiteDataAdapter(m_dbCommand);
                new SQLiteCommandBuilder(m_searchAdapter);
                m_searchAdapter.Fill(SearchTable);
                sqliteCon.Close();
            }
        }

        /// <summary>
        /// Loads every search text without clearing the table; bindDataSet calls it on a freshly
        /// made table.
        /// </summary>
        private static void fillSearchUrlTable()
        {
            sqliteCon = new SQLiteConnection(dbConnectionString);
            sqliteCon.Open();
            SQLiteCommand m_dbCommand = sqliteCon.CreateCommand();
            m_dbCommand.CommandText = "SELECT theSearchText FROM TB_SEARCH_INFO";
            m_searchAdapter = new SQLiteDataAdapter(m_dbCommand);
            new SQLiteCommandBuilder(m_searchAdapter);
            m_searchAdapter.Fill(SearchTable);
            sqliteCon.Close();
        }

        public static void fillLastVisitedUrlTable()
        {
            sqliteCon = new SQLiteConnection(dbConnectionString);
            sqliteCon.Open();
            SQLiteCommand m_dbCommand = sqliteCon.CreateCommand();
            // The descending order with LIMIT 1 yields at most one row, the URL visited last; an
            // empty history gives an empty table.
            m_dbCommand.CommandText = "SELECT theUrl FROM TB_VISITED_URLS ORDER BY theVisitTime DESC LIMIT 1";
            m_visitedUrlAdapter = new SQLiteDataAdapter(m_dbCommand);
            new SQLiteCommandBuilder(m_visitedUrlAdapter);
            // Clearing before the fill keeps the table at one row after repeated calls.
            VisitedUrlTable.Clear();
            m_visitedUrlAdapter.Fill(VisitedUrlTable);
            sqliteCon.Close();
        }

        public static void fillVisitedUrlTableWhereUrl(string whereurl)
        {
            // Closes any connection still left in the shared field before clearing.
            if (sqliteCon != null)
                sqliteCon.Close();
            VisitedUrlTable.Clear();
            // whereurl must not be null; an empty string leaves the table empty without a query.
            // Unlike the search filter, the text is not normalized, and it matches inside either
            // the URL or the title.
            if (whereurl.Length > 0)
            {
                sqliteCon = new SQLiteConnection(dbConnectionString);
                sqliteCon.Open();
                SQLiteCommand m_dbCommand = sqliteCon.CreateCommand();
                m_dbCommand.CommandText = "SELECT theTitle, theUrl FROM TB_VISITED_URLS WHERE theUrl like '%' || @whereurl || '%' or theTitle like '%' || @whereurl || '%';";
                m_dbCommand.Parameters.AddWithValue("@whereurl", whereurl);
                m_visitedUrlAdapter = new SQLiteDataAdapter(m_dbCommand);
                new SQLiteCommandBuilder(m_visitedUrlAdapter);
                m_visitedUrlAdapter.Fill(VisitedUrlTable);
                sqliteCon.Close();
                // Resetting to null lets the next call skip the close.
                sqliteCon = null;
            }
        }

        /// <summary>
        /// date() reduces both sides to the day, so every visit on that day matches; wheredate
        /// needs a form SQLite's date() accepts, such as a yyyy-mm-dd string, and days are UTC days
        /// because the times are stored that way.
        /// </summary>
        public static void fillVisitedUrlTableWhereDate(string wheredate)
        {
            sqliteCon = new SQLiteConnection(dbConnectionString);
            sqliteCon.Open();
            SQLiteCommand m_dbCommand = sqliteCon.CreateCommand();
            m_dbCommand.CommandText = "SELECT theTitle, theUrl FROM TB_VISITED_URLS WHERE date(theVisitTime) = date(@wheredate);";
            m_dbCommand.Parameters.AddWithValue("@wheredate", wheredate);
            m_visitedUrlAdapter = new SQLiteDataAdapter(m_dbCommand);
            new SQLiteCommandBuilder(m_visitedUrlAdapter);
            VisitedUrlTable.Clear();
            m_visitedUrlAdapter.Fill(VisitedUrlTable);
            sqliteCon.Close();
        }

        /// <summary>
        /// cinfo is compared ignoring case; only ko-kr gets the year-first label with Korean unit
        /// suffixes, and any other culture gets the month-first one. Both labels end with
        /// strftime's weekday digit 0 to 6, Sunday being 0. theDateToken is the yyyy-mm-dd day, the
        /// form that fillVisitedUrlTableWhereDate and deleteByDaysVisitUrl take, and grouping by
        /// the label gives one row per visited day.
        /// </summary>
        public static void fillVisitedUrlTableGroupBy(string cinfo)
        {
            sqliteCon = new SQLiteConnection(dbConnectionString);
            sqliteCon.Open();
            SQLiteCommand m_dbCommand = sqliteCon.CreateCommand();
            if (cinfo.ToLower() == "ko-kr")
                m_dbCommand.CommandText = "SELECT strftime('%Y년%m월%d일%w', theVisitTime) as 'theDateGroup',  strftime('%Y-%m-%d', theVisitTime) as 'theDateToken' FROM TB_VISITED_URLS  group by strftime('%Y년%m월%d일%w', theVisitTime) order by theDateGroup desc";
            else if (cinfo.ToLower() == "en-us")
                m_dbCommand.CommandText = "SELECT strftime('%m-%d-%Y%w', theVisitTime) as 'theDateGroup',  strftime('%Y-%m-%d', theVisitTime) as 'theDateToken' FROM TB_VISITED_URLS  group by strftime('%m-%d-%Y%w', theVisitTime) order by theDateToken desc";
            else
                m_dbCommand.CommandText = "SELECT strftime('%m-%d-%Y%w', theVisitTime) as 'theDateGroup',  strftime('%Y-%m-%d', theVisitTime) as 'theDateToken' FROM TB_VISITED_URLS  group by strftime('%m-%d-%Y%w', theVisitTime) order by theDateToken desc";
            // The Korean label starts with the year so it sorts by date; the month-first label is
            // sorted by its yyyy-mm-dd token instead.
            m_visitedUrlAdapter = new SQLiteDataAdapter(m_dbCommand);
            new SQLiteCommandBuilder(m_visitedUrlAdapter);
            VisitedUrlTable.Clear();
            m_visitedUrlAdapter.Fill(VisitedUrlTable);
            sqliteCon.Close();
        }

        /// <summary>
        /// Shows the error in a message box, then rethrows it to the caller.
        /// </summary>
        private static void openDatabase()
        {
            try
            {
                sqliteCon = new SQLiteConnection(dbConnectionString);
                sqliteCon.Open();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// All three CREATE statements share one transaction, so a failure before Commit leaves
        /// none of them committed; errors are shown in a message box, then rethrown.
        /// </summary>
        private static void createTable()
        {
            try
            {
                sqliteCon = new SQLiteConnection(dbConnectionString);
                sqliteCon.Open();

                using (SQLiteTransaction sqliteTran = sqliteCon.BeginTransaction())
                {
                    SQLiteCommand sqliteCmd = new SQLiteCommand(CMD_CREATE_VISITED_URLS, sqliteCon);
                    sqliteCmd.ExecuteNonQuery();
                    sqliteCmd = new SQLiteCommand(CMD_CREATE_SEARCH_INFO, sqliteCon);
                    sqliteCmd.ExecuteNonQuery();
                    sqliteCmd = new SQLiteCommand(CMD_CREATE_BOOKMARK_INFO, sqliteCon);
                    sqliteCmd.ExecuteNonQuery();
                    sqliteTran.Commit();
                }
                sqliteCon.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                throw e;
            }
        }

        private static bool checkValueExist(string value, string field, string table)
        {
            try
            {
                // Only value is a parameter; field and table are joined into the SQL text, and
                // every caller passes fixed column and table names.
                string SQL = "SELECT " + field + " FROM " + table + " WHERE " + field + " = @value";

                sqliteCon = new SQLiteConnection(dbConnectionString);
                sqliteCon.Open();

                SQLiteCommand cmd = new SQLiteCommand(SQL, sqliteCon);
                cmd.Parameters.AddWithValue("@value", value);
                SQLiteDataReader rdr = cmd.ExecuteReader();
                // Read returns true when at least one row matched; since each checked field is a
                // primary key, at most one can.
                bool result = rdr.Read();
                rdr.Close();
                sqliteCon.Close();
                return result;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                // Any error is shown and reported as not found, so a save then inserts and a
                // delete shows the nothing-to-delete notice.
                return false;
            }
        }

        /// <summary>
        /// Removes every history row; the DataTables are not refreshed, so a fill must follow to
        /// show the change.
        /// </summary>
        public static void deleteVisitUrl()
        {
            string SQL = "";
            try
            {
                SQL = "DELETE FROM TB_VISITED_URLS";

                sqliteCon = new SQLiteConnection(dbConnectionString);
                sqliteCon.Open();

                using (SQLiteTransaction sqliteTran = sqliteCon.BeginTransaction())
                {
                    SQLiteCommand sqliteCmd = new SQLiteCommand(SQL, sqliteCon);
                    sqliteCmd.ExecuteNonQuery();
                    sqliteTran.Commit();
                    sqliteCon.Close();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static void deleteByUrlVisitUrl(string url)
        {
            string SQL = "";
            try
            {
                // When the URL is absent only a notice is shown; an empty SQL string would throw.
                if (checkValueExist(url, "theUrl", "TB_VISITED_URLS")) // 이경우 키에 정보가 없을 수도 있으므로 체크
                {
                    // Exact match on the key, so at most one row is removed.
                    SQL = "DELETE FROM TB_VISITED_URLS WHERE theUrl = @url";
                }
                else
                {
                    MessageBox.Show(strings.NOTHING_DELETE);
                    return;
                }

                sqliteCon = new SQLiteConnection(dbConnectionString);
                sqliteCon.Open();

                using (SQLiteTransaction sqliteTran = sqliteCon.BeginTransaction())
                {
                    SQLiteCommand sqliteCmd = new SQLiteCommand(SQL, sqliteCon);
                    sqliteCmd.Parameters.AddWithValue("@url", url);
                    sqliteCmd.ExecuteNonQuery();
                    sqliteTran.Commit();
                    sqliteCon.Close();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Both sides go through strftime('%Y-%m-%d'), so every visit on that UTC day is removed;
        /// SQLite column names ignore case, so theVisitTIme names theVisitTime.
        /// </summary>
        public static void deleteByDaysVisitUrl(string deldate)
        {
            string SQL = "";
            try
            {
                SQL = "DELETE FROM TB_VISITED_URLS WHERE strftime('%Y-%m-%d', theVisitTIme) = strftime('%Y-%m-%d', @deldate)";

                sqliteCon = new SQLiteConnection(dbConnectionString);
                sqliteCon.Open();

                using (SQLiteTransaction sqliteTran = sqliteCon.BeginTransaction())
                {
                    SQLiteCommand sqliteCmd = new SQLiteCommand(SQL, sqliteCon);
                    sqliteCmd.Parameters.AddWithValue("@deldate", deldate);
                    sqliteCmd.ExecuteNonQuery();
                    sqliteTran.Commit();
                    sqliteCon.Close();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// The cutoff is seven days before now, in UTC as the visit times are written.
        /// </summary>
        public static void deletePre7DaysVisitUrl()
        {
            string SQL = "";
            try
            {
                // The times are text of the form yyyy-mm-dd hh:mm:ss, so the string comparison
                // follows time order: a visit eight days old is deleted and one six days old is
                // kept.
                SQL = "DELETE FROM TB_VISITED_URLS WHERE theVisitTIme < DATETIME('now', '-7 days')";

                sqliteCon = new SQLiteConnection(dbConnectionString);
                sqliteCon.Open();

                using (SQLiteTransaction sqliteTran = sqliteCon.BeginTransaction())
                {
                    SQLiteCommand sqliteCmd = new SQLiteCommand(SQL, sqliteCon);
                    sqliteCmd.ExecuteNonQuery();
                    sqliteTran.Commit();
                    sqliteCon.Close();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Only the title is normalized; the URL is checked and stored as given. Example: a first
        /// visit inserts theVisitedCnt 1, and a third visit to the same URL leaves it at 3 with the
        /// newest title and time.
        /// </summary>
        public static void saveVisitUrl(string title, string url)
        {
            title = ConvertUtils.makeRegularString(title);
            try
            {
                string SQL = "";
                if (checkValueExist(url, "theUrl", "TB_VISITED_URLS")) // 이경우 키에 정보가 없을 수도 있으므로 체크
                {
                    // DATETIME('now') refreshes the visit time, which the purge and the
                    // last-visited query both use.
                    SQL = "UPDATE TB_VISITED_URLS SET theVisitTime = DATETIME('now'), theTitle = @title, theVisitedCnt = theVisitedCnt + 1 WHERE theUrl = @url";
                }
                else
                {
                    SQL = "INSERT INTO TB_VISITED_URLS(theVisitTime,theTitle,theUrl,theVisitedCnt) VALUES( DATETIME('now'), @title, @url,1)";
                }

                sqliteCon = new SQLiteConnection(dbConnectionString);
                sqliteCon.Open();

                using (SQLiteTransaction sqliteTran = sqliteCon.BeginTransaction())
                {
                    SQLiteCommand sqliteCmd = new SQLiteCommand(SQL, sqliteCon);
                    sqliteCmd.Parameters.AddWithValue("@title", title);
                    sqliteCmd.Parameters.AddWithValue("@url", url);
                    sqliteCmd.ExecuteNonQuery();
                    sqliteTran.Commit();
                    sqliteCon.Close();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// visitcnt is an int concatenated into the SQL, so only a number can reach the statement
        /// text. The row keeps its URL, the primary key.
        /// </summary>
        public static void updateVisitUrl(String title, String url, int visitcnt)
        {
            title = ConvertUtils.makeRegularString(title);
            try
            {
                // theVisitedCnt is set to visitcnt, not increased; with no matching URL nothing
                // changes and no row is inserted.
                string SQL = "UPDATE TB_VISITED_URLS SET theVisitTime = DATETIME('now')," +
                    "theTitle = @title," +
                    "theUrl = @url," +
                    "theVisitedCnt = " + visitcnt +
                    " WHERE theUrl = @url";

                sqliteCon = new SQLiteConnection(dbConnectionString);
                sqliteCon.Open();

                using (SQLiteTransaction sqliteTran = sqliteCon.BeginTransaction())
                {
                    SQLiteCommand sqliteCmd = new SQLiteCommand(SQL, sqliteCon);
                    sqliteCmd.Parameters.AddWithValue("@title", title);
                    sqliteCmd.Parameters.AddWithValue("@url", url);
                    sqliteCmd.ExecuteNonQuery();
                    sqliteTran.Commit();
                    sqliteCon.Close();
                }
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// Exact match on the URL; when it is absent a notice is shown and nothing runs.
        /// </summary>
        public static void deleteBookmarkUrl(string url)
        {
            string SQL = "";
            try
            {
                if (checkValueExist(url, "theUrl", "TB_BOOKMARK_INFO")) // 이경우 키에 정보가 없을 수도 있으므로 체크
                {
                    SQL = "DELETE FROM TB_BOOKMARK_INFO WHERE theUrl = @url";
                }
                else
                {
                    MessageBox.Show(strings.NOTHING_DELETE);
                    return;
                }

                sqliteCon = new SQLiteConnection(dbConnectionString);
                sqliteCon.Open();

                using (SQLiteTransaction sqliteTran = sqliteCon.BeginTransaction())
                {
                    SQLiteCommand sqliteCmd = new SQLiteCommand(SQL, sqliteCon);
                    sqliteCmd.Parameters.AddWithValue("@url", url);
                    sqliteCmd.ExecuteNonQuery();
                    sqliteTran.Commit();
                    sqliteCon.Close();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// order is joined into the SQL as a number; an existing URL gets the new title, time and
        /// order, and a new one is inserted with them.
        /// </summary>
        public static void saveBookmarkUrl(string title, string url, int order)
        {
            title = ConvertUtils.makeRegularString(title);
            try
            {
                string SQL = "";
                if (checkValueExist(url, "theUrl", "TB_BOOKMARK_INFO")) // 이경우 키에 정보가 없을 수도 있으므로 체크
                {
                    SQL = "UPDATE TB_BOOKMARK_INFO SET theBookmarkTime = DATETIME('now'), theTitle = @title, theOrder = " + order + " WHERE theUrl = @url";
                }
                else
                {
                    SQL = "INSERT INTO TB_BOOKMARK_INFO(theBookmarkTime,theTitle,theUrl,theOrder) VALUES(DATETIME('now'), @title, @url," + order + ")";
                }

                sqliteCon = new SQLiteConnection(dbConnectionString);
                sqliteCon.Open();

                using (SQLiteTransaction sqliteTran = sqliteCon.BeginTransaction())
                {
                    SQLiteCommand sqliteCmd = new SQLiteCommand(SQL, sqliteCon);
                    sqliteCmd.Parameters.AddWithValue("@title", title);
                    sqliteCmd.Parameters.AddWithValue("@url", url);
                    sqliteCmd.ExecuteNonQuery();
                    sqliteTran.Commit();
                    sqliteCon.Close();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Like updateVisitUrl, the matched row keeps its URL, the primary key.
        /// </summary>
        public static void updateBookmarkUrl(string title, string url, int order)
        {
            title = ConvertUtils.makeRegularString(title);
            try
            {
                // With no matching URL no row changes and none is inserted; theOrder takes order
                // as given.
                string SQL = "UPDATE TB_BOOKMARK_INFO SET theBookmarkTime = DATETIME('now')," +
                    "theTitle = @title," +
                    "theUrl = @url," +
                    "theOrder = " + order +
                    " WHERE theUrl = @url";

                sqliteCon = new SQLiteConnection(dbConnectionString);
                sqliteCon.Open();

                using (SQLiteTransaction sqliteTran = sqliteCon.BeginTransaction())
                {
                    SQLiteCommand sqliteCmd = new SQLiteCommand(SQL, sqliteCon);
                    sqliteCmd.Parameters.AddWithValue("@title", title);
                    sqliteCmd.Parameters.AddWithValue("@url", url);
                    sqliteCmd.ExecuteNonQuery();
                    sqliteTran.Commit();
                    sqliteCon.Close();
                }
            }
            catch (Exception e)
            {
                throw e;
            }

        }


    }
}
