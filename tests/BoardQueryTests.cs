/*
 * Drives InputProcessor as a station row does: each test sets a query, calls validateInput and
 * reads what the OnProcessingDone callback handed over, captured by Query into an Answer.
 * TestServices.Start or TestServices.Unreachable decides whether the board service answers, so
 * each test calls one of them before its first query. Row flattens a ResultListItem into its five
 * shown fields, so that a whole board row can be checked in one assertion.
 */
using System.Linq;
using fr.talvatec.transit.controls;
using fr.talvatec.transit.enums;
using fr.talvatec.transit.utils;
using Xunit;

namespace fr.talvatec.transit.tests
{
    /// <summary>
    /// Board queries as the station rows start them: validateInput on Program's URL, the answer
    /// through OnProcessingDone, against the web services stand-in.
    /// </summary>
    public class BoardQueryTests
    {
        /// <summary>
        /// Keeps the arguments of the OnProcessingDone call; the header argument is not kept.
        /// </summary>
        class Answer
        {
            public string Error;
            public bool HideInput;
            public ParsingResult Results;
            public ResultType Type;
        }

        /// <summary>
        /// The handler is the only place answer gets set, so the assertions rely on
        /// OnProcessingDone firing before validateInput returns; otherwise Query returns null.
        /// </summary>
        static Answer Query(string query)
        {
            Answer answer = null;
            InputProcessor processor = new InputProcessor();
            processor.Query = query;
            processor.OnProcessingDone += (p, header, hide, error, results, type) =>
                answer = new Answer { HideInput = hide, Error = error, Results = results, Type = type };
            processor.validateInput();
            return answer;
        }

        /// <summary>
        /// Field order is destination, time, train, delay, platform; a null delay means the row
        /// shows none.
        /// </summary>
        static string[] Row(object item)
        {
            ResultListItem r = (ResultListItem)item;
            return new[] { r.Text, r.Temps, r.Train, r.Retard, r.Quai };
        }

        [Fact]
        public void DeparturesBoardListsEachTrain()
        {
            TestServices.Start();
            Answer a = Query(Program.UrlPathTrainsDepart + "gare=LMS");
            Assert.Null(a.Error);
            Assert.Equal(ResultType.TrainsDepart, a.Type);
            Assert.True(a.HideInput);
            Assert.Equal("LMS", a.Results.IdGare);
            // The first row is on time with a platform, the second is late with no platform
            // listed, so one board covers both cases.
            Assert.Equal(new[] { "Nantes", "14h06", "Train n°8822", null, "Voie 1" }, Row(a.Results.Results[0]));
            Assert.Equal(new[] { "Tours", "14h27", "Train n°3561", "Retard 10 min", "-" }, Row(a.Results.Results[1]));
            Assert.Equal(2, a.Results.Results.Count);
        }

        [Fact]
        public void ArrivalsBoardIsOfArrivalType()
        {
            TestServices.Start();
            Answer a = Query(Program.UrlPathTrainsArrivee + "gare=LMS");
            Assert.Equal(ResultType.TrainsArrivee, a.Type);
            Assert.Equal(new[] { "Paris Montparnasse", "14h16", "Train n°8847", null, "Voie 2" }, Row(a.Results.Results.Single()));
        }

        [Fact]
        public void TransilienBoardListsEachTrain()
        {
            TestServices.Start();
            Answer a = Query(Program.UrlPathTransiliens + "garedepart=DEF&villedepart=92062");
            Assert.Equal(ResultType.Transilien, a.Type);
            // A Transilien query keeps both its station and town parameters in the result.
            Assert.Equal(new[] { "DEF", "92062" }, new[] { a.Results.IdGare, a.Results.IdVille });
            Assert.Equal(new[] { "Paris St Lazare", "14h05", "Transilien POGI", null, "Voie 1" }, Row(a.Results.Results[0]));
            Assert.Equal(new[] { "Versailles Rive Droite", "14h21", "Transilien NOPE", null, "Voie -" }, Row(a.Results.Results[1]));
        }

        [Fact]
        public void FailedQueriesEndInAnErrorMessage()
        {
            TestServices.Start();
            Answer unknown = Query(Program.UrlPathTrainsDepart + "gare=XXX");
            // An unknown station code ends in an error message and no result at all, not an empty
            // board.
            Assert.StartsWith("La requête n'a pas abouti", unknown.Error);
            Assert.Null(unknown.Results);

            // A query this short is refused with the too-short resource text and the Invalid type.
            Answer tooShort = Query("ab");
            Assert.Equal(Properties.Resources.ERREUR_TOO_SHORT, tooShort.Error);
            Assert.Equal(ResultType.Invalid, tooShort.Type);

            // With the service unreachable, the same query that succeeded above now fails, and
            // HideInput stays false, unlike on a successful board.
            TestServices.Unreachable();
            Answer down = Query(Program.UrlPathTrainsDepart + "gare=LMS");
            Assert.StartsWith("La requête n'a pas abouti", down.Error);
            Assert.False(down.HideInput);
        }
    }
}
