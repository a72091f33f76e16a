/*
 * Feeds ParsingModule small HTML pages and query strings and checks the result type and the list
 * items it builds from them, so no service is involved. TrainsPage holds one board row with a
 * delay and an empty platform cell; TransilienPage holds one Transilien train followed by a link
 * block that yields no row. Other tests cover ResultListItem.initFields on raw cell text and the
 * equality rules that favourites and followed trains use to find duplicates.
 */
using fr.talvatec.transit.controls;
using fr.talvatec.transit.enums;
using fr.talvatec.transit.utils;
using Xunit;

namespace fr.talvatec.transit.tests
{
    public class ParsingModuleTests
    {
        /// <summary>
        /// The time, delay and platform cells hold nested abbr and div tags; the expected row shows
        /// them stripped, the delay rebuilt as "Retard 10 min" and the blank platform read as "-".
        /// </summary>
        const string TrainsPage = "<table><tbody>\n<tr class=\"tvs_tr\">\n<td class=\"tvs_td_numero\">8822</td>\n"
            + "<td class=\"tvs_td_heure\"><abbr title=\"Heure\">14h06</abbr></td>\n<td class=\"tvs_td_originedestination\">Nantes</td>\n"
            + "<td class=\"tvs_td_situation\">Retard 10 <abbr title=\"minute\">min</abbr></td>\n"
            + "<td class=\"tvs_td_voie\"><div class=\" tvs_td_voie_\">&nbsp;</div></td>\n</tr>\n</tbody></table>";

        /// <summary>
        /// Fields sit inline here: the number in a link, the time in bold, the destination after a
        /// br and the platform after "Voie".
        /// </summary>
        const string TransilienPage = "<div class=\"trainTransilien\" style=\"\">\n<div><a href=\"/t\">POGI</a> <b>14h05</b><br/>Paris St Lazare<br/>\n"
            + "Voie <b>1</b></div>\n</div><div class=\"alignLink\" style=\"\"><a href=\"/\">Accueil</a></div>";

        [Fact]
        public void GetValueFromQueryReadsOneParameter()
        {
            // A parameter is found wherever it sits in the query; an absent one gives null.
            Assert.Equal("34", ParsingModule.getValueFromQuery("gare", "tab=dep&gare=34"));
            Assert.Equal("DEF", ParsingModule.getValueFromQuery("garedepart", "garedepart=DEF&villedepart=92062"));
            Assert.Equal("92062", ParsingModule.getValueFromQuery("villedepart", "garedepart=DEF&villedepart=92062"));
            Assert.Null(ParsingModule.getValueFromQuery("villedepart", "tab=dep&gare=34"));
        }

        /// <summary>
        /// The page wording alone picks the failure type, and a page with none of the known phrases
        /// is Invalid. Each case yields an empty list, not null.
        /// </summary>
        [Theory]
        [InlineData("Le service est indisponible. garedepart", ResultType.Indisponible)]
        [InlineData("Service pas disponible pour la ville", ResultType.Unsupported)]
        [InlineData("Veuillez fractionner votre recherche", ResultType.NotFound)]
        [InlineData("<p>Rien</p>", ResultType.Invalid)]
        public void ParseResponseRecognisesFailurePages(string page, ResultType type)
        {
            ParsingResult result = ParsingModule.ParseResponse("q", page, null, null);
            Assert.Equal(type, result.ResultType);
            Assert.Empty(result.Results);
        }

        [Fact]
        public void ParseResponseReadsTownAndStationLists()
        {
            // A villedepart select gives towns, each with the option value as Id and its text as
            // name.
            ParsingResult villes = ParsingModule.ParseResponse("q",
                "<select name=\"villedepart\" class=\"default\"><option value=\"92062\">Puteaux</option></select>", null, null);
            Assert.Equal(ResultType.Villes, villes.ResultType);
            VilleListItem ville = (VilleListItem)villes.Results[0];
            Assert.Equal("92062", ville.Id);
            Assert.Equal("Puteaux", ville.Text);

            // A garedepart select gives stations, and the town id passed in is kept on each
            // station as Id.
            ParsingResult gares = ParsingModule.ParseResponse("q",
                "<select name=\"garedepart\" class=\"default\"><option value=\"DEF\">La Défense</option></select>", "92062", null);
            Assert.Equal(ResultType.Gares, gares.ResultType);
            GareListItem gare = (GareListItem)gares.Results[0];
            Assert.Equal(new[] { "DEF", "La Défense", "92062" }, new[] { gare.Gare, gare.Text, gare.Id });
        }

        [Fact]
        public void ParseResponseReadsTrainBoards()
        {
            // The same page becomes departures or arrivals by the query it came from, so the query
            // path, not the HTML, sets the type.
            ParsingResult dep = ParsingModule.ParseResponse(Program.UrlPathTrainsDepart + "gare=LMS", TrainsPage, null, "LMS");
            Assert.Equal(ResultType.TrainsDepart, dep.ResultType);
            Assert.Equal("LMS", dep.IdGare);
            ResultListItem train = (ResultListItem)Assert.Single(dep.Results);
            Assert.Equal(new[] { "Nantes", "14h06", "Train n°8822", "Retard 10 min", "-" },
                new[] { train.Text, train.Temps, train.Train, train.Retard, train.Quai });

            ParsingResult arr = ParsingModule.ParseResponse(Program.UrlPathTrainsArrivee + "gare=LMS", TrainsPage, null, "LMS");
            Assert.Equal(ResultType.TrainsArrivee, arr.ResultType);

            // With no known path in the query, the Transilien markup is still recognised, and the
            // station and town ids passed in end up on the row.
            ParsingResult trn = ParsingModule.ParseResponse("q", TransilienPage, "92062", "DEF");
            Assert.Equal(ResultType.Transilien, trn.ResultType);
            ResultListItem transilien = (ResultListItem)Assert.Single(trn.Results);
            Assert.Equal(new[] { "Transilien POGI", "14h05", "Paris St Lazare", "Voie 1", "DEF", "92062" },
                new[] { transilien.Train, transilien.Temps, transilien.Text, transilien.Quai, transilien.Gare, transilien.Id });
        }

        [Fact]
        public void TimeCellGivesItsDelayWhenItHasOne()
        {
            // initFields reads Content as destination, train, time, platform. A time cell such as
            // "14h06 - retard 10 min" splits into Temps "14h06" and Retard "RETARD 10 MIN",
            // upper-cased.
            ResultListItem late = new ResultListItem();
            late.Content.AddRange(new[] { "Nantes", "Train n°8822", "14h06 - retard 10 min", "Voie 1" });
            late.initFields();
            Assert.Equal(new[] { "Nantes", "14h06", "RETARD 10 MIN", "Voie 1" }, new[] { late.Text, late.Temps, late.Retard, late.Quai });

            ResultListItem unknown = new ResultListItem();
            // With no time in the cell, the whole text becomes Temps and no delay is set; Content
            // is left empty afterwards.
            unknown.Content.AddRange(new[] { "Nantes", "Train n°8822", "retard indéterminé", "Voie 1" });
            unknown.initFields();
            Assert.Equal(new[] { "retard indéterminé", null }, new[] { unknown.Temps, unknown.Retard });
            Assert.Empty(unknown.Content);
        }

        [Fact]
        public void ParseTrainKeepsTheFollowedTrainOnly()
        {
            // ParseTrain keeps only the row whose train matches; with no match the result is
            // NotFound with no rows.
            ParsingResult found = ParsingModule.ParseTrain(TrainsPage, "Train n°8822", "q");
            Assert.Equal("Nantes", ((ResultListItem)Assert.Single(found.Results)).Text);

            ParsingResult missing = ParsingModule.ParseTrain(TrainsPage, "Train n°1234", "q");
            Assert.Equal(ResultType.NotFound, missing.ResultType);
            Assert.Empty(missing.Results);
        }

        [Fact]
        public void DuplicatesAreFoundByQueryAndByTrain()
        {
            // Favourites are equal by Query alone; station name and direction don't count.
            Favorite fav = new Favorite { Query = "gare=LMS", Gare = "Le Mans", Depart = true };
            Assert.Equal(fav, new Favorite { Query = "gare=LMS", Gare = "Autre", Depart = false });
            Assert.NotEqual(fav, new Favorite { Query = "gare=NTS", Gare = "Le Mans", Depart = true });

            // Followed trains are equal by query, train and time, while platform and delay may
            // differ, and these two are the values a periodic check sees change.
            SuiviTrain suivi = new SuiviTrain("gare=LMS", "Nantes", "Train n°8822", "Voie 1", null, "14h06");
            Assert.Equal(suivi, new SuiviTrain("gare=LMS", "Nantes", "Train n°8822", "Voie 3", "Retard 5 min", "14h06"));
            Assert.NotEqual(suivi, new SuiviTrain("gare=LMS", "Nantes", "Train n°8822", "Voie 1", null, "15h06"));
            Assert.NotEqual(suivi, new SuiviTrain("tab=arr&gare=LMS", "Nantes", "Train n°8822", "Voie 1", null, "14h06"));
        }
    }
}
