/*
 * Holds a saved station query; two favorites are equal when their Query strings match, and
 * GetHashCode uses Query alone, so Gare and Depart play no part in equality or hashing.
 */
namespace fr.talvatec.transit
{
    public class Favorite
    {
        public string Query { get; set; }
        public string Gare { get; set; }
        public bool Depart { get; set; }

        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;
            if (obj == null)
                return false;
            if (!(GetType().IsAssignableFrom(obj.GetType())))
                return false;

            Favorite other = (Favorite)obj;

            return other.Query.Equals(Query);
        }

        public override int GetHashCode()
        {
            return Query.GetHashCode();
        }
    }
}
