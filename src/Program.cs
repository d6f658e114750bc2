/*
 * Starts the app: applies visual-style settings, has rallatroEnvironment fill the shared
 * Singleton's settings, calls DBUtils.CreateDB, loads the saved pages, then runs
 * rallatroBackViewer until it closes.
 */
using System;
using System.Windows.Forms;
using velveRio.controller;
using velveRio.lib;
using velveRio.model;
using velveRio.view;

namespace velveRio
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Both calls must come before any form is created; SetCompatibleTextRenderingDefault
            // throws otherwise.
            Application.SetCompatibleTextRenderingDefault(false);

            Singleton sgl = Singleton.Instance;
            rallatroEnvironment.getRallatroEnvironment(ref sgl.searchEngine, ref sgl.useJavascript, ref sgl.allowPopup, ref sgl.useCookie,
                                                       ref sgl.refreshRate, ref sgl.modeMobile, ref sgl.useTopMost, ref sgl.useStealth);
            DBUtils.CreateDB();
            new rallatroViewController().loadRallatroPages();

            Application.Run(new rallatroBackViewer());
        }
    }
}
