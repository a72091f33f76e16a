/*
 * Tracks one train on a station board. periodicCheck downloads the page at Query, has
 * ParsingModule.ParseTrain pick out the train, and compares the first match with the platform,
 * delay and time held from earlier. A detected platform or delay change is written back into Quai
 * or Retard, so each call reports change relative to the last recorded values. Equality and
 * hashing both use one key built from Query, Train and Heure.
 */
using System.Net;
using System.IO;
using fr.talvatec.transit.utils;
using fr.talvatec.transit.enums;
using System.Linq;
using fr.talvatec.transit.controls;

namespace fr.talvatec.transit
{
    public class SuiviTrain
    {
        public string Query { get; set; }
        public string Heure { get; set; }
        public string Ville { get; set; }
        public string Train { get; set; }
        public string Quai { get; set; }
        public string Retard { get; set; }

        /// <summary>
        /// At most one change is reported per call. A platform change is returned before the delay
        /// is looked at, so when both change in one poll only Quai is stored; Retard still holds
        /// the old delay and the new one is reported on the next call.
        /// </summary>
        public SuiviResult periodicCheck()
        {
            WebRequest req = WebRequest.Create(Query);
            WebResponse resp = null;
            StreamReader sr;
            string src;
            try
            {
                resp = req.GetResponse();
                sr = new StreamReader(resp.GetResponseStream());
                src = sr.ReadToEnd();
                sr.Close();
                resp.Close();
            }
            catch (System.Net.WebException)
            {
                // Only a WebException is reported as Echec; any other exception reaches the
                // caller. A response already open is closed with its stream.
                if (resp != null)
                    resp.Close();
                return SuiviResult.Echec;
            }

            ParsingResult result = ParsingModule.ParseTrain(src, Train, Query);

            switch (result.ResultType)
            {
                case ResultType.Invalid: // Erreur de parsing
                    return SuiviResult.Echec;
                case ResultType.NotFound: // La date de valeur ne trouve pas le train
                    return SuiviResult.TrainAbsent;
                default:
                    SuiviResult ret = SuiviResult.Echec;
                    if (result.Results.Count > 0)
                    {
                        // Only the first parsed result is compared; an empty result list falls
                        // through to Echec.
                        string quai = ((ResultListItem)result.Results.ElementAt(0)).Quai;
                        string retard = ((ResultListItem)result.Results.ElementAt(0)).Retard;
                        string heure = ((ResultListItem)result.Results.ElementAt(0)).Temps;

                        if (Quai != quai)
                        {
                            ret = SuiviResult.QuaiDifferent;
                            Quai = quai;
                        }
                        else if (Retard != retard)
                        {
                            // A delay field starting with "Arr" means the train has arrived, not
                            // that its delay changed; a delay gone (null) is a change too.
                            if(retard != null && retard.StartsWith("Arr"))
                                ret = SuiviResult.TrainArrive;
                            else
                                ret = SuiviResult.RetardDifferent;
                            Retard = retard;
                        }
                        else if (Heure != heure)
                        {
                            // A changed time is reported as TrainAbsent, and Heure is not updated,
                            // so every later call with that time reports TrainAbsent again.
                            ret = SuiviResult.TrainAbsent;
                        }
                        else
                        {
                            ret = SuiviResult.Identique;
                        }
                        return ret;
                    }
                    return SuiviResult.Echec;
            }
        }

        /// <summary>
        /// Stores the values seen when tracking starts; periodicCheck compares later pages against
        /// them.
        /// </summary>
        public SuiviTrain(string query, string ville, string train, string quai, string retard, string heure)
        {
            Heure = heure;
            Query = query;
            Ville = ville;
            Train = train;
            Quai = quai;
            Retard = retard;
        }

        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;
            if (obj == null)
                return false;
            if (!(GetType().IsAssignableFrom(obj.GetType())))
                return false;

            SuiviTrain other = (SuiviTrain)obj;
            // The fields are joined with no separator, so Query "u", Train "12", Heure "3" gives
            // the same key "u123" as Query "u", Train "1", Heure "23".
            string qtrain = Query + Train + Heure;
            string otrain = other.Query + other.Train + other.Heure;

            return otrain.Equals(qtrain);
        }

        public override int GetHashCode()
        {
            // Uses the same concatenated key as Equals, so objects that compare equal also hash
            // alike.
            string q = Query + Train + Heure;
            return q.GetHashCode();
        }
    }
}
