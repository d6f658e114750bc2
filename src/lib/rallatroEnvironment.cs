/*
 * Reports the Windows NT major version as 5 or 6, and stores or loads eight browser options
 * through the application's generated Settings class. setRallatroEnvironment writes all the
 * options and saves them, and getRallatroEnvironment copies the current values back into the
 * caller's variables.
 */
using System;
using System.Net.NetworkInformation;


namespace velveRio.lib
{
    public class rallatroEnvironment
    {
        /// <summary>
        /// Returns the major version only for Win32NT with a major version of 5 or 6; any other
        /// platform or version, such as a major version of 10, gives -1.
        /// </summary>
        public static int whatOSXPSeries()
        {
            OperatingSystem os = Environment.OSVersion;
            switch (os.Platform)
            {
                case PlatformID.Win32NT:
                    switch (os.Version.Major)
                    {
                        case 5:
                            return 5;
                        case 6:
                            return 6;
                        default:
                            break;
                    }
                    break;

            }
            return -1;
        }

        public static void setRallatroEnvironment(int theEngine, bool useJavascript, bool usePopup, bool useCookie, int theRefreshRate, bool modeMobile, bool useTopMost, bool useStealth)
        {
            Properties.Settings.Default.theEngine = theEngine;
            Properties.Settings.Default.useJavascript = useJavascript;
            Properties.Settings.Default.usePopup = usePopup;
            Properties.Settings.Default.useCookie = useCookie;
            Properties.Settings.Default.theRefreshRate = theRefreshRate;
            Properties.Settings.Default.modeMobile = modeMobile;
            Properties.Settings.Default.useTopMost = useTopMost;
            Properties.Settings.Default.useStealth = useStealth;
            // A single Save persists all eight values together; since the properties are
            // assignable they are user-scoped, so they are stored per user.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Every ref argument is overwritten, so the values passed in are ignored; before any save
        /// they come from the settings defaults.
        /// </summary>
        public static void getRallatroEnvironment(ref int theEngine, ref bool useJavascript, ref bool usePopup, ref bool useCookie,
                                                                    ref int theRefreshRate, ref bool modeMobile, ref bool useTopMost, ref bool useStealth)
        {
            theEngine = Properties.Settings.Default.theEngine;
            useJavascript = Properties.Settings.Default.useJavascript;
            usePopup = Properties.Settings.Default.usePopup;
            useCookie = Properties.Settings.Default.useCookie;
            theRefreshRate = Properties.Settings.Default.theRefreshRate;
            modeMobile = Properties.Settings.Default.modeMobile;
            useTopMost = Properties.Settings.Default.useTopMost;
            useStealth = Properties.Settings.Default.useStealth;
        }

        /// <summary>
        /// The body is empty, so the four ref arguments come back unchanged.
        /// </summary>
        public static void initRallatroEnvironment(ref int theEngine, ref bool useJavascript, ref bool usePopup, ref bool useCookie)
        {
        }

    }
}
