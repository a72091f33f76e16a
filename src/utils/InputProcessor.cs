/*
 * Fetches the page at Query and reads the departure city and station from the query string of the
 * final response address. It then passes the body to ParsingModule and reports the outcome through
 * a single OnProcessingDone event. Each normal return from validateInput raises the event once.
 * Errors give a message and no result, and successes give a header text and the parsed result. The
 * request is synchronous, so the caller blocks until the response has been read.
 */
using System.Net;
using System.IO;
using System.Windows.Forms;
using fr.talvatec.transit.enums;
using fr.talvatec.transit.Properties;

namespace fr.talvatec.transit.utils {
    public class InputProcessor {
        /// <summary>
        /// hideInput is true for station, train and Transilien results. It is false for city
        /// results and for all errors.
        /// </summary>
        public delegate void ProcessingDone(InputProcessor processor, string headerText, bool hideInput, string errorMessage, ParsingResult parsingResults, ResultType resultsType);
        public event ProcessingDone OnProcessingDone;

        public string Query { get; set; }

        /// <summary>
        /// The event is raised without a null check, so a handler must be attached before
        /// validateInput runs.
        /// </summary>
        private void fireProcessingDone(InputProcessor processor, string headerText, bool hideInput, string errorMessage, ParsingResult parsingResults, ResultType resultsType) {
            OnProcessingDone(processor, headerText, hideInput, errorMessage, parsingResults, resultsType);
        }

        public void validateInput() {

            // Queries shorter than three characters are rejected before any network access. A null
            // Query throws here.
            if (Query.Length < 3) {
                fireProcessingDone(this, null, false, Resources.ERREUR_TOO_SHORT, null, ResultType.Invalid);
                return;
            }

            // Interrogation de la base :
            WebRequest request = WebRequest.Create(Query);
            // It is declared outside the try so the catch can close a response that arrived before
            // the failure.
            WebResponse response = null;

            StreamReader responseReader;
            string strResponse;
            string garedepart = null;
            string villedepart = null;

            try {
                // Lecture de la réponse :
                response = request.GetResponse();
                responseReader = new StreamReader(response.GetResponseStream());
                strResponse = responseReader.ReadToEnd();
                // ResponseUri gives the address that actually answered, after any redirect, so
                // these values can differ from what Query contains.
                villedepart = ParsingModule.getValueFromQuery("villedepart", response.ResponseUri.Query);
                garedepart = ParsingModule.getValueFromQuery("garedepart", response.ResponseUri.Query);
                // When garedepart is absent, the parameter gare is tried instead. Either value may
                // stay null and is passed on as null.
                if (garedepart == null) {
                    garedepart = ParsingModule.getValueFromQuery("gare", response.ResponseUri.Query);
                }
                responseReader.Close();
                response.Close();
            } catch (WebException e) {
                if (response != null)
                    response.Close();
                // Network failures are reported as Invalid, with the exception message under a
                // fixed prefix.
                fireProcessingDone(this, null, false, "La requête n'a pas abouti : \n" + e.Message, null, ResultType.Invalid);
                return;
            }

            // ResultParsing :
            ParsingResult parsedResult = ParsingModule.ParseResponse(Query, strResponse, villedepart, garedepart);

            // The failure types pass a null result with an error resource. The success types pass
            // the parsed result with a header resource.
            switch (parsedResult.ResultType) {
                case ResultType.NotFound:
                    fireProcessingDone(this, null, false, Resources.ERREUR_NO_RESULT, null, parsedResult.ResultType);
                    break;
                case ResultType.Indisponible:
                    fireProcessingDone(this, null, false, Resources.ERREUR_INDISPONIBLE, null, parsedResult.ResultType);
                    break;
                case ResultType.Unsupported:
                    fireProcessingDone(this, null, false, Resources.ERREUR_UNSUPPORTED, null, parsedResult.ResultType);
                    break;
                case ResultType.Invalid:
                    fireProcessingDone(this, null, false, Resources.ERREUR_NO_SERVICE, null, parsedResult.ResultType);
                    break;
                case ResultType.Villes:
                    fireProcessingDone(this, Resources.HEADER_SELECTION_VILLE_DEPART, false, null, parsedResult, parsedResult.ResultType);
                    break;
                case ResultType.Gares:
                    fireProcessingDone(this, Resources.HEADER_SELECTION_GARE_DEPART, true, null, parsedResult, parsedResult.ResultType);
                    break;
                case ResultType.TrainsArrivee:
                    fireProcessingDone(this, Resources.HEADER_TRAINS_ARRIVEE, true, null, parsedResult, parsedResult.ResultType);
                    break;
                case ResultType.TrainsDepart:
                    fireProcessingDone(this, Resources.HEADER_TRAINS_DEPART, true, null, parsedResult, parsedResult.ResultType);
                    break;
                case ResultType.Transilien:
                    fireProcessingDone(this, Resources.HEADER_TRANSILIEN, true, null, parsedResult, parsedResult.ResultType);
                    break;
                // Any other result type shows the Indisponible message but keeps its own type in
                // the last argument.
                default:
                    fireProcessingDone(this, null, false, Resources.ERREUR_INDISPONIBLE, null, parsedResult.ResultType);
                    break;
            };
        }
    }
}
