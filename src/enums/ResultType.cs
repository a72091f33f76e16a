/*
 * Kinds of answer a query can give, from lists of towns or stations to failure states.
 */
namespace fr.talvatec.transit.enums
{
    public enum ResultType
    {
        Villes = 0,
        Gares = 1,
        TrainsArrivee = 2,
        TrainsDepart = 3,
        Transilien = 4,
        Indisponible = 5,
        NotFound = 6,
        Invalid = 7,
        Unsupported = 8
    }
}
