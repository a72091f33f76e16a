using System.IO;
using System.Net;
using fr.talvatec.transit.stubs;

namespace fr.talvatec.transit.tests
{
    /// <summary>
    /// Starts the web services stand-in once, on a free loopback port, over a copy of the test
    /// timetable that a test may rewrite; every WebRequest goes through it as the proxy.
    /// </summary>
    static class TestServices
    {
        static WebServices services;
        public static readonly string DataPath = Path.Combine(Path.GetTempPath(), "infotrafic-horaires-test.txt");

        public static void Start()
        {
            ResetData();
            if (services == null)
            {
                services = new WebServices(0, DataPath);
                services.Start();
            }
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + services.Port);
        }

        public static void ResetData()
        {
            File.Copy(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "horaires-test.txt"), DataPath, true);
        }

        /// <summary>
        /// Points the proxy at a loopback port where nothing listens.
        /// </summary>
        public static void Unreachable()
        {
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
        }
    }
}
