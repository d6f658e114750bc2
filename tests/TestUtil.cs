using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The program's state is one Singleton and one database, and its windows share one UI driver.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace velveRio.Tests
{
    static class TestUtil
    {
        public static readonly string AppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        public static readonly string PagesFile = Path.Combine(AppData, "velverio_pages.txt");

        /// <summary>
        /// Once a form that matches is showing, acts on it from the running message loop; after
        /// 30 seconds without one, closes every open form so the test fails instead of hanging.
        /// </summary>
        public static void WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            DateTime deadline = DateTime.Now.AddSeconds(30);
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form == null && DateTime.Now < deadline)
                    return;
                timer.Dispose();
                if (form != null)
                    act(form);
                else
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        f.Close();
            };
            timer.Start();
        }

        /// <summary>
        /// The first value of a query on the program's own database file.
        /// </summary>
        public static object Scalar(string sql)
        {
            using (SQLiteConnection con = new SQLiteConnection("Data Source=" + AppData + "\\velverio.s3db"))
            {
                con.Open();
                return new SQLiteCommand(sql, con).ExecuteScalar();
            }
        }

        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Serves 200 on 127.0.0.1 for every path but /missing, which gets 404.
        /// </summary>
        public static HttpListener Serve(out string root)
        {
            root = "http://127.0.0.1:" + FreePort() + "/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(root);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        HttpListenerContext context = listener.GetContext();
                        context.Response.StatusCode = context.Request.Url.AbsolutePath == "/missing" ? 404 : 200;
                        context.Response.Close();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            }) { IsBackground = true }.Start();
            return listener;
        }
    }
}
