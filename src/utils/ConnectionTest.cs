/*
 * Probes the service by requesting Program.UrlPathVilleDepart and closing the response. Only a
 * WebException is caught, and it is reported as a popup on Program.fIntro rather than returned.
 */
using System.Net;
using System.Windows.Forms;

namespace fr.talvatec.transit.utils
{
    class ConnectionTest
    {
        public void Test()
        {
            WebRequest req = WebRequest.Create(Program.UrlPathVilleDepart);

            try
            {
                WebResponse res = req.GetResponse();
                res.Close();
            }
            catch (WebException ex)
            {
                Program.fIntro.PopupNotification("Impossible de se connecter au service !", true, false);
            }
        }
    }
}
