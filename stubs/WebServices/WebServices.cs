// Stand-in for the two web services that Program's URLs name (sncf.mobi and
// www.gares-en-mouvement.com), which can't be reached here. It listens on 127.0.0.1 only and
// is reached as an HTTP proxy (http_proxy), so the program's URLs stay as they are. Every page
// is computed from the timetable file, read again on each request, in the markup that
// ParsingModule reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace fr.talvatec.transit.stubs
{
    public class WebServices
    {
        private readonly TcpListener listener;
        private readonly string dataPath;

        public WebServices(int port, string dataPath)
        {
            this.dataPath = dataPath;
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8642;
            string data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "horaires.txt");
            WebServices server = new WebServices(port, data);
            server.Start();
            Console.WriteLine("Services web sur 127.0.0.1:" + server.Port + ", horaires " + data);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    ThreadPool.QueueUserWorkItem(delegate { Serve(client); });
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string requestLine = reader.ReadLine();
                string line;
                while (!string.IsNullOrEmpty(line = reader.ReadLine())) { }
                if (requestLine == null)
                    return;

                string target = requestLine.Split(' ')[1];
                string body = target.StartsWith("/") ? Page(target) : Page(new Uri(target).PathAndQuery);
                string status = body == null ? "404 Not Found" : "200 OK";
                byte[] content = Encoding.UTF8.GetBytes(body ?? "<html><body>Page introuvable</body></html>");
                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: text/html; charset=utf-8\r\nContent-Length: "
                    + content.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(head, 0, head.Length);
                stream.Write(content, 0, content.Length);
            }
        }

        /// <summary>
        /// The page for a path and query, or null when the path or the station is unknown.
        /// </summary>
        public string Page(string pathAndQuery)
        {
            int q = pathAndQuery.IndexOf('?');
            string path = q < 0 ? pathAndQuery : pathAndQuery.Substring(0, q);
            Dictionary<string, string> args = new Dictionary<string, string>();
            if (q >= 0)
            {
                foreach (string pair in pathAndQuery.Substring(q + 1).Split('&'))
                {
                    string[] kv = pair.Split(new[] { '=' }, 2);
                    args[kv[0]] = kv.Length > 1 ? Uri.UnescapeDataString(kv[1].Replace('+', ' ')) : "";
                }
            }
            List<string[]> data = File.ReadAllLines(dataPath, Encoding.UTF8)
                .Where(l => l.Trim().Length > 0 && !l.StartsWith("#"))
                .Select(l => l.Split(';').Select(f => f.Trim()).ToArray()).ToList();

            switch (path)
            {
                case "/infos_temps_reel.php":
                    return Board(data, Arg(args, "tab"), Arg(args, "gare"));
                case "/infotrafic/ddg/prochainstrainstransilien/":
                    return Transiliens(data, Arg(args, "garedepart"));
                case "/vhaegw.c":
                    return Villes(data, Arg(args, "ville"));
                case "/infotrafic/ddg/choixgaredepart/":
                    return Gares(data, Arg(args, "villedepart"));
                default:
                    return null;
            }
        }

        private static string Arg(Dictionary<string, string> args, string name)
        {
            string value;
            return args.TryGetValue(name, out value) ? value : "";
        }

        private static string Html(string body)
        {
            return "<html><head><meta charset=\"utf-8\"/><title>Infos trains</title></head><body>\n" + body + "</body></html>\n";
        }

        private static string Encode(string text)
        {
            return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        private static string Board(List<string[]> data, string tab, string gare)
        {
            if (tab != "dep" && tab != "arr")
                return null;
            List<string[]> trains = data.Where(r => r[0] == tab && r.Length >= 7 && r[1] == gare).ToList();
            if (trains.Count == 0)
                return null;
            StringBuilder sb = new StringBuilder();
            sb.Append("<table class=\"tvs\">\n<thead><tr><th>N°</th><th>Heure</th><th>")
              .Append(tab == "dep" ? "Destination" : "Provenance")
              .Append("</th><th>Situation</th><th>Voie</th></tr></thead>\n<tbody>\n");
            foreach (string[] t in trains)
            {
                string situation = Encode(t[5]).Replace(" min", " <abbr title=\"minute\">min</abbr>");
                string voie = t[6].Length == 0 ? "<div class=\" tvs_td_voie_\">&nbsp;</div>"
                    : "<div class=\" tvs_td_voie_bleue\">" + Encode(t[6]) + "</div>";
                sb.Append("<tr class=\"tvs_tr\">\n")
                  .Append("<td class=\"tvs_td_numero\">").Append(Encode(t[2])).Append("</td>\n")
                  .Append("<td class=\"tvs_td_heure\"><abbr title=\"Heure\">").Append(Encode(t[3])).Append("</abbr></td>\n")
                  .Append("<td class=\"tvs_td_originedestination\">").Append(Encode(t[4])).Append("</td>\n")
                  .Append("<td class=\"tvs_td_situation\">").Append(situation).Append("</td>\n")
                  .Append("<td class=\"tvs_td_voie\">").Append(voie).Append("</td>\n")
                  .Append("</tr>\n");
            }
            sb.Append("</tbody>\n</table>\n");
            return Html(sb.ToString());
        }

        private static string Transiliens(List<string[]> data, string gare)
        {
            List<string[]> trains = data.Where(r => r[0] == "transilien" && r.Length >= 6 && r[1] == gare).ToList();
            if (trains.Count == 0)
                return null;
            StringBuilder sb = new StringBuilder("<div class=\"trainTransilien\" style=\"margin:0\">\n");
            foreach (string[] t in trains)
            {
                sb.Append("<div class=\"train\"><a href=\"/infotrafic/ddg/train/?code=").Append(Uri.EscapeDataString(t[2])).Append("\">")
                  .Append(Encode(t[2])).Append("</a> <b>").Append(Encode(t[3])).Append("</b><br/>")
                  .Append(Encode(t[4])).Append("<br/>\n")
                  .Append(t[5].Length == 0 ? "Voie <b>-</b>" : "Voie <b>" + Encode(t[5]) + "</b>")
                  .Append("</div>\n");
            }
            sb.Append("</div>\n<div class=\"alignLink\" style=\"margin:0\"><a href=\"/\">Accueil</a></div>\n");
            return Html(sb.ToString());
        }

        private static string Villes(List<string[]> data, string prefix)
        {
            return Select("villedepart", data.Where(r => r[0] == "ville" && r.Length >= 3
                && r[2].StartsWith(prefix, StringComparison.CurrentCultureIgnoreCase)));
        }

        private static string Gares(List<string[]> data, string ville)
        {
            List<string[]> gares = data.Where(r => r[0] == "gare" && r.Length >= 4 && r[3] == ville).ToList();
            return gares.Count == 0 ? null : Select("garedepart", gares);
        }

        /// <summary>
        /// A list to choose from: one option per row, its id in field 1 and its name in field 2.
        /// </summary>
        private static string Select(string name, IEnumerable<string[]> rows)
        {
            StringBuilder sb = new StringBuilder("<form>\n<select name=\"" + name + "\" class=\"default\">\n");
            foreach (string[] r in rows)
                sb.Append("<option value=\"").Append(Encode(r[1])).Append("\">").Append(Encode(r[2])).Append("</option>\n");
            sb.Append("</select>\n</form>\n");
            return Html(sb.ToString());
        }
    }
}
