/*
 * Possible outcomes of checking a followed train again.
 */
namespace fr.talvatec.transit.enums
{
    public enum SuiviResult
    {
        Echec = 0,
        TrainAbsent = 1,
        Identique = 2,
        QuaiDifferent = 3,
        RetardDifferent = 4,
        TrainArrive = 5,
    }
}
