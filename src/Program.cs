/*
 * Holds the state the whole application shares: base query strings for the remote pages, one
 * instance of each form, and option flags that other forms read and write. Every form here is
 * built during static initialization, before Main runs. Main then makes the intro form the main
 * form of the message loop, so closing that form ends Application.Run.
 */
using System;
using System.Windows.Forms;
using fr.talvatec.transit.forms;

namespace fr.talvatec.transit {
    static class Program {

        /// <summary>
        /// Each base string ends with '?' or '&amp;', so callers can append query parameters to it
        /// directly.
        /// </summary>
        public static string UrlPathVilleDepart = "http://sncf.mobi/vhaegw.c?";
        public static string UrlPathGareDepart = "http://sncf.mobi/infotrafic/ddg/choixgaredepart/?";
        public static string UrlPathTransiliens = "http://sncf.mobi/infotrafic/ddg/prochainstrainstransilien/?";
        public static string UrlPathTrainsDepart = "http://www.gares-en-mouvement.com/infos_temps_reel.php?tab=dep&";
        public static string UrlPathTrainsArrivee = "http://www.gares-en-mouvement.com/infos_temps_reel.php?tab=arr&";

        public static MainForm fMain = new MainForm(false);
        public static MainForm fArrivees = new MainForm(true);
        public static AboutForm fAbout = new AboutForm();
        public static HelpForm fHelp = new HelpForm();
        public static IntroForm fIntro = new IntroForm();
        public static SuiviForm fSuivi = new SuiviForm();
        public static FavoriteForm fFavorites = new FavoriteForm();
        public static bool LargeScreen;

        // Options :
        public static bool EnableHapticFeedback = true;
        public static bool FirstStart = true;
        public static bool ShowTrains = true;
        public static bool ShowTransiliens = true;
        public static bool ConfirmFavorites = true;

        [MTAThread]
        static void Main() {
            Application.Run(fIntro);
        }

        /// <summary>
        /// Closes the listed forms and then calls Application.Exit, which also makes
        /// Application.Run in Main return.
        /// </summary>
        public static void CloseAllAndExit() {
            fMain.Close();
            fAbout.Close();
            fHelp.Close();
            fIntro.Close();
            fSuivi.Close();
            Application.Exit();
        }

    }
}
