/*
 * Turns HTML pages from a train information service into ParsingResult lists of list-control
 * items, using plain string searches instead of an HTML parser. ParseResponse is the entry point
 * for town, station and board pages: it classifies the page by marker phrases, sets a ResultType
 * and hands the page to one private parser. ParseTrain reuses the board parsers and narrows the
 * result to one train. Each private parser finds a start marker, bounds its scan with an end
 * marker, and walks forward with IndexOf and Substring, giving items sequential YIndex values and
 * a Height that depends on Program.LargeScreen. An exception inside any scanning loop marks the
 * result Invalid and empties its list.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

using fr.talvatec.transit.enums;
using fr.talvatec.transit.controls;

using static MichyPrima.ManilaDotNetSDK.KListControl;

namespace fr.talvatec.transit.utils
{
    public class ParsingModule
    {
        /// <summary>
        /// Returns the value of param, ending at the next "&amp;" or at the end of the string, or
        /// null if "param=" is absent. Example: for param "gare" in "ville=12&amp;gare=34&amp;x=1",
        /// "gare=" is at 9 and its "=" at 13, so the value starts at 14; the next "&amp;" is at 16,
        /// giving "34".
        /// </summary>
        public static string getValueFromQuery(string param, string query)
        {
            int pos = query.IndexOf(param + "=", 0);
            if (pos == -1)
                return null;
            // Searching again from pos lands on the "=" inside the matched "param=", so this
            // branch cannot return null once the first search has succeeded.
            pos = query.IndexOf("=", pos);
            if (pos == -1)
                return null;
            pos++;
            int lastPos = query.IndexOf("&", pos);
            if (lastPos == -1)
                return query.Substring(pos);
            return query.Substring(pos, lastPos - pos);
        }

        /// <summary>
        /// Adds one VilleListItem per quoted value inside the town select. The quoted text becomes
        /// Id, and the text between the following "&gt;" and "&lt;" becomes Text, so a chunk like
        /// value="75"&gt;Paris&lt; yields Id "75" and Text "Paris". ParseResponse sets the type to
        /// Villes beforehand; this method can only change it to Invalid.
        /// </summary>
        private static void ParseVilles(String response, ParsingResult results)
        {
            String VilleBegin = "<select name=\"villedepart\" class=\"default\">";
            String VilleEnd = "</select>";
            int pos, lastPos, max;
            int yIndex = 0, height;

            // Row height doubles on large screens; YIndex is the item's zero-based position in the
            // list.
            if (Program.LargeScreen) height = 80; else height = 40;
            
            pos = response.IndexOf(VilleBegin, 0);
            if (pos == -1)
            {
                results.ResultType = ResultType.Invalid;
                return;
            }
            pos += VilleBegin.Length;
            // If the closing tag is missing, max is -1, so the loop never runs and the result
            // keeps its type with an empty list.
            max = response.IndexOf(VilleEnd, pos);

            try
            {
                //While within the parsed Text!
                pos = response.IndexOf("\"", pos);
                // Each pass consumes one quote pair and one ">"…"<" span. The loop stops once the
                // next quote lies at or beyond the closing select tag.
                while ((pos != -1) && (pos < max))
                {
                    VilleListItem item = new VilleListItem();

                    item.YIndex = yIndex;
                    item.Height = height;
                    yIndex++;

                    pos++;
                    lastPos = response.IndexOf("\"", pos);
                    item.Id = response.Substring(pos, lastPos - pos);
                    pos = response.IndexOf(">", lastPos);
                    pos++;
                    lastPos = response.IndexOf("<", pos);
                    item.Text = response.Substring(pos, lastPos - pos).Trim();
                    results.Results.Add(item);
                    pos = response.IndexOf("\"", pos);
                }
            }
            catch (Exception e)
            {
                // A failure mid-scan, such as a missing quote or bracket that makes Substring
                // throw, also discards the items already added, so callers never see a partial
                // list.
                results.ResultType = ResultType.Invalid;
                results.Results.Clear();
            }
        }

        /// <summary>
        /// Runs the same scan as ParseVilles over the station select. The quoted value goes to
        /// Gare, while Id holds the town id passed in, so each station item keeps the town it came
        /// from.
        /// </summary>
        private static void ParseGares(String response, ParsingResult results, String ville)
        {
            String GareBegin = "<select name=\"garedepart\" class=\"default\">";
            String GareEnd = "</select>";
            int pos, lastPos, max;
            int yIndex = 0, height;

            if (Program.LargeScreen) height = 80; else height = 40;

            pos = response.IndexOf(GareBegin, 0);
            if (pos == -1)
            {
                results.ResultType = ResultType.Invalid;
                return;
            }
            pos += GareBegin.Length;
            max = response.IndexOf(GareEnd, pos);

            try
            {
                //While within the parsed Text!
                pos = response.IndexOf("\"", pos);
                while ((pos != -1) && (pos < max))
                {
                    GareListItem item = new GareListItem();

                    item.YIndex = yIndex;
                    item.Height = height;
                    item.Id = ville;
                    yIndex++;

                    pos++;
                    lastPos = response.IndexOf("\"", pos);
                    item.Gare = response.Substring(pos, lastPos - pos);
                    pos = response.IndexOf(">", lastPos);
                    pos++;
                    lastPos = response.IndexOf("<", pos);
                    item.Text = response.Substring(pos, lastPos - pos).Trim();
                    results.Results.Add(item);
                    pos = response.IndexOf("\"", pos);
                }
            }
            catch (Exception e)
            {
                results.ResultType = ResultType.Invalid;
                results.Results.Clear();
            }
        }

        /// <summary>
        /// Each bold span opens an entry holding the town. Three &lt;br/&gt;-separated fields
        /// (schedule, delay, train number) follow and are stored in that order in item.Content, and
        /// then item.initFields() runs before the duplicate check reads Text, Temps and Train.
        /// Whether the board is arrivals or departures depends on whether Query starts with
        /// Program.UrlPathTrainsArrivee.
        /// </summary>
        private static void ParseTrainsObsolete(String response, ParsingResult results, String Query, String ville, String gare)
        {
            List<String> controlledList = new List<string>();
            String TrainBegin = "<div class=\"teaser\" style=";
            String TrainEnd = "<div class=\"alignLink\" style=";
            String TrainEndAlt = "<div class=\"clr\">";
            int pos, lastPos, max;
            int yIndex = 1, height;

            if (Query.StartsWith(Program.UrlPathTrainsArrivee))
            {
                results.ResultType = ResultType.TrainsArrivee;
            }
            else
            {
                results.ResultType = ResultType.TrainsDepart;
            }

            if (Program.LargeScreen) height = 110; else height = 55;

            pos = response.IndexOf(TrainBegin, 0);
            if (pos == -1)
            {
                results.ResultType = ResultType.Invalid;
                return;
            }
            pos += TrainBegin.Length;
            max = response.IndexOf(TrainEnd, pos);

            try
            {
                //While within the parsed Text!
                pos = response.IndexOf("<b>", pos);
                while ((pos != -1) && (pos < max))
                {
                    ResultListItem item = new ResultListItem();
                    item.YIndex = yIndex;
                    item.Height = height;
                    item.Query = Query;
                    item.Id = ville;
                    item.Gare = gare;
                    pos += 3;

                    //Get the Responsible Ville
                    lastPos = response.IndexOf("</b>", pos);
                    String ville1 = response.Substring(pos, lastPos - pos).Trim();
                    item.Content.Add(ville1);

                    //Get the info about the Train Horaire
                    pos = response.IndexOf("<br/>", lastPos);
                    // Adding 6 skips the five-character "<br/>" and the one character after it.
                    pos += 6;
                    lastPos = response.IndexOf("<br/>", pos);
                    item.Content.Add(response.Substring(pos, lastPos - pos).Trim());

                    //Get the info about the Train Retard
                    pos = response.IndexOf("<br/>", lastPos);
                    pos += 6;
                    lastPos = response.IndexOf("<br/>", pos);
                    item.Content.Add(response.Substring(pos, lastPos - pos).Trim());

                    //Get the info about the Train Number
                    pos = response.IndexOf("<br/>", lastPos);
                    pos += 6;
                    // The last field ends at the clr div rather than at another <br/>.
                    lastPos = response.IndexOf(TrainEndAlt, pos);
                    item.Content.Add(response.Substring(pos, lastPos - pos).Trim());
                    item.initFields();

                    //CHECK TO NOT ADD TWICE!
                    String controlled = item.Text + item.Temps + item.Train;
                    // An entry whose Text, Temps and Train join into an already seen key is
                    // dropped. yIndex advances only for kept items, so list positions stay
                    // contiguous.
                    if (!controlledList.Contains(controlled))
                    {
                        results.Results.Add(item);
                        yIndex++;
                        controlledList.Add(controlled);
                    }
                    
                    pos = response.IndexOf("<b>", pos);
                }
            }
            catch (Exception e)
            {
                results.ResultType = ResultType.Invalid;
                results.Results.Clear();
            }
        }

        /// <summary>
        /// Reads the table board by hopping between occurrences of "tvs_t". Each hit is a class
        /// name, and the 30 characters starting there decide which field it holds. The cell text
        /// runs from the next "&gt;" to the following "&lt;/td&gt;", with &amp;nbsp; turned into
        /// spaces. A "tvs_tr" hit starts a new item, and later "tvs_td_*" hits fill fields of the
        /// most recent item.
        /// </summary>
        private static void ParseTrains(String response, ParsingResult results, String Query)
        {
            int height;
            int yIndex = 1;

            String TrainBegin = "tvs_t";
            String TrainEnd = "</tbody>";
            int max, pos, lastPos;

            ResultListItem currentItem = null;

            // A null Query, or one without "tab=arr", is treated as a departure board.
            if (Query != null && Query.Contains("tab=arr"))
            {
                results.ResultType = ResultType.TrainsArrivee;
            }
            else
            {
                results.ResultType = ResultType.TrainsDepart;
            }

            if (Program.LargeScreen) height = 110; else height = 55;

            pos = response.IndexOf(TrainBegin, 0);
            if (pos == -1)
            {
                results.ResultType = ResultType.Invalid;
                return;
            }
            // Only the first table body is scanned, because max is the first "</tbody>" after the
            // first token.
            max = response.IndexOf(TrainEnd, pos);

            try
            {
                //While within the parsed Text!
                while ((pos != -1) && (pos < max))
                {
                    String codeDetection = response.Substring(pos, 30);
                    pos = response.IndexOf(">", pos) + 1;
                    lastPos = response.IndexOf("</td>", pos);
                    // For a "tvs_tr" hit this text is computed but not used.
                    String cellText = response.Substring(pos, lastPos - pos);
                    cellText = cellText.Replace("&nbsp;", " ");

                    if (codeDetection.StartsWith("tvs_tr"))
                    {
                        currentItem = new ResultListItem();
                        currentItem.YIndex = yIndex++;
                        currentItem.Height = height;
                        currentItem.Query = Query;
                        // Unlike the other parsers, these rows carry no town or station id.
                        currentItem.Id = null;
                        currentItem.Gare = null;

                        results.Results.Add(currentItem);
                    }
                    else if (codeDetection.StartsWith("tvs_td_numero"))
                    {
                        // The "Train n°" prefix forms the label that ParseTrain compares with its
                        // Train argument, so callers must pass the same format.
                        currentItem.Train = "Train n°" + cellText;
                    }
                    else if (codeDetection.StartsWith("tvs_td_heure"))
                    {
                        currentItem.Temps = cellText.Replace("<abbr title=\"Heure\">", "").Replace("</abbr>", "");
                    }
                    else if (codeDetection.StartsWith("tvs_td_originedestination"))
                    {
                        currentItem.Text = cellText;
                    }
                    else if (codeDetection.StartsWith("tvs_td_situation"))
                    {
                        cellText = cellText.Replace("<abbr title=\"minute\">", "").Replace("<abbr title=\"heure\">", "").Replace("</abbr>", "");
                        if (cellText.Length == 0)
                        {
                            // An empty situation cell stores null in Retard, not "".
                            currentItem.Retard = null;
                        }
                        else
                        {
                            currentItem.Retard = cellText;
                        }
                    }
                    else if (codeDetection.StartsWith("tvs_td_voie"))
                    {
                        // The colourless div wrapper and every "</div>" are stripped before the
                        // blue and yellow variants. A cell that is blank after trimming shows "-";
                        // otherwise a value such as "3" becomes "Voie 3".
                        cellText = cellText.Replace("<div class=\" tvs_td_voie_\">", "").Replace("</div>", "");
                        cellText = cellText.Replace("<div class=\" tvs_td_voie_bleue\">", "");
                        cellText = cellText.Replace("<div class=\" tvs_td_voie_jaune\">", "");
                        if (cellText.Trim().Length == 0)
                        {
                            currentItem.Quai = "-";
                        }
                        else
                        {
                            currentItem.Quai = "Voie " + cellText;
                        }
                    }
                    // Searching from just past the current ">" means the same token is never
                    // matched twice, so the loop always moves forward.
                    pos = response.IndexOf(TrainBegin, pos);
                }
            }
            catch (Exception e)
            {
                results.ResultType = ResultType.Invalid;
                results.Results.Clear();
            }
        }

        /// <summary>
        /// Each link opening "&lt;a href …\"&gt;" carries a train label, followed by a bold time, a
        /// &lt;br/&gt;-separated town and a platform segment up to "&lt;/div&gt;". ResultType is
        /// set to Transilien up front, and duplicates are dropped with the same Text+Temps+Train
        /// key as ParseTrainsObsolete.
        /// </summary>
        private static void ParseTransiliens(String response, ParsingResult results, String Query, String ville, String gare)
        {
            List<String> controlledList = new List<string>();
            String TrainBegin = "<div class=\"trainTransilien\" style=";
            String TrainEnd = "<div class=\"alignLink\" style=";
            String ItemEnd = "</div>";
            int pos, lastPos, max;
            int yIndex = 0, height;

            results.ResultType = ResultType.Transilien;
            if (Program.LargeScreen) height = 110; else height = 55;

            pos = response.IndexOf(TrainBegin, 0);
            if (pos == -1)
            {
                results.ResultType = ResultType.Invalid;
                return;
            }
            pos += TrainBegin.Length;
            max = response.IndexOf(TrainEnd, pos);

            try
            {
                //While within the parsed Text!
                pos = response.IndexOf("<a href", pos);
                // pos now points at the \"> that closes the link's opening tag; the pos += 2 below
                // skips it.
                pos = response.IndexOf("\">", pos);
                while ((pos != -1) && (pos < max))
                {
                    ResultListItem item = new ResultListItem();
                    item.YIndex = yIndex;
                    item.Height = height;
                    item.Query = Query;
                    item.Id = ville;
                    item.Gare = gare;
                    pos += 2;

                    //Get the train information
                    lastPos = response.IndexOf("</a>", pos);
                    String train = response.Substring(pos, lastPos - pos).Trim();
                    // The "Transilien " prefix, like "Train n°" in ParseTrains, is part of the
                    // label that ParseTrain matches against.
                    item.Train = "Transilien " + train;

                    //Get the info about the Train Horaire
                    pos = response.IndexOf("<b>", lastPos);
                    pos += 3;
                    lastPos = response.IndexOf("</b>", pos);
                    item.Temps = response.Substring(pos, lastPos - pos).Trim();

                    //Get the Responsible Ville
                    pos = response.IndexOf("<br/>", lastPos);
                    // Here +5 skips exactly the "<br/>" tag, unlike the +6 used for the next
                    // field.
                    pos += 5;
                    lastPos = response.IndexOf("<br/>", pos);
                    String ville1 = response.Substring(pos, lastPos - pos).Trim();
                    item.Text = ville1;

                    //Get the Info about the Train Quai&Other
                    pos = response.IndexOf("<br/>", lastPos);
                    pos += 6;
                    lastPos = response.IndexOf(ItemEnd, pos);
                    item.Quai = response.Substring(pos, lastPos - pos).Trim();

                    //Enhance the final string
                    item.Quai = item.Quai.Substring(0, item.Quai.IndexOf("</b>", 0));
                    item.Quai = item.Quai.Remove(item.Quai.IndexOf("<b>", 0), 3);

                    //CHECK TO NOT ADD TWICE!
                    String controlled = item.Text + item.Temps + item.Train;
                    if (!controlledList.Contains(controlled))
                    {
                        results.Results.Add(item);
                        yIndex++;
                        controlledList.Add(controlled);
                    }

                    pos = response.IndexOf("<a href", pos);
                    // This guard is needed because IndexOf with a start index of -1 throws;
                    // leaving pos at -1 ends the loop instead.
                    if (pos != -1)
                        pos = response.IndexOf("\">", pos);
                }

            }
            catch (Exception e)
            {
                results.ResultType = ResultType.Invalid;
                results.Results.Clear();
            }
        }

        /// <summary>
        /// Parses a board page with the same Transilien-or-regular choice as ParseResponse, then
        /// keeps only the first item whose Train label equals Train exactly. On a match, the
        /// ResultType set by the sub-parser is kept; otherwise it becomes NotFound.
        /// </summary>
        public static ParsingResult ParseTrain(String response, String Train, String Query)
        {
            ParsingResult results = new ParsingResult();
            try
            {
                //Try to parse it!
                if (response.Contains("div class=\"trainTransilien\""))
                {
                    //The train is a transilien
                    ParsingModule.ParseTransiliens(response, results, Query, null, null);
                }
                else
                {
                    //Otherwise it is a regular train
                    ParsingModule.ParseTrains(response, results, Query);
                }

                //Now we have a list of parsed results. Look for the requested train
                List<ResultListItem> foundTrains = new List<ResultListItem>();
                // A sub-parser that failed leaves an empty list, so an Invalid parse is also
                // reported as NotFound here.
                foreach (ResultListItem item in results.Results)
                {
                    //We found a match! Take it!
                    if (item.Train.Equals(Train))
                    {
                        //FOUND A TRAIN LIKE THAT
                        foundTrains.Add(item);
                        // Because of the break, foundTrains holds at most one item: the first
                        // match in board order.
                        break;
                    }
                }

                //Now process whats found!
                results.Results.Clear();
                if (foundTrains.Count > 0)
                {
                    //We found a result :D
                    results.Results.Add(foundTrains.ElementAt(0));

                }
                else
                {
                    //Train can't be found
                    results.ResultType = ResultType.NotFound;
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the sub-parsers' own handlers, such as Contains being
                // called on a null response.
                results.ResultType = ResultType.Invalid;
                results.Results.Clear();
            }

            return results;
        }

        /// <summary>
        /// Handles a page fetched for a town, station or board query. The town and station ids are
        /// stored first, so they go with every outcome, including early returns. Marker phrases are
        /// checked in a fixed order. Service errors come first, so a page containing "indisponible"
        /// is reported as Indisponible even if it also holds lists. "garedepart" is checked before
        /// "villedepart", so a page containing both is parsed as a station list.
        /// </summary>
        public static ParsingResult ParseResponse(String Query, String response, String villedepart, String garedepart)
        {
            ParsingResult results = new ParsingResult();
            results.IdGare = garedepart;
            results.IdVille = villedepart;

            if (response.Contains("indisponible"))
            {
                //The entire service is not available right now!
                results.ResultType = ResultType.Indisponible;
                return results;
            }
            else if (response.Contains("pas disponible pour la ville"))
            {
                //The search is not available for this specific stop 
                results.ResultType = ResultType.Unsupported;
                return results;
            }
            else if (response.Contains("Veuillez fractionner"))
            {
                //No results for your research!
                results.ResultType = ResultType.NotFound;
                return results;
            }
            else if (response.Contains("garedepart"))
            {
                //Station list
                results.ResultType = ResultType.Gares;
                // ParseGares receives villedepart, so every station item carries its town's id.
                ParseGares(response, results, villedepart);
            }
            else if (response.Contains("villedepart"))
            {
                //Town list
                results.ResultType = ResultType.Villes;
                ParseVilles(response, results);
            }
            else
            {
                //Contains something else that we need to determine and parse
                if (response.Contains("div class=\"trainTransilien\""))
                {
                    //The train is a transilien
                    ParsingModule.ParseTransiliens(response, results, Query, villedepart, garedepart);
                }
                else
                {
                    //Otherwise it is a regular train
                    ParsingModule.ParseTrains(response, results, Query);
                }
            }
            return results;
        }
    }
}
