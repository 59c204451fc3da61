/*
 * Chooses the renderer for a set-theory content name by exact string comparison, checked in a
 * fixed order. The first match returns its writer. Every call builds a new instance, so no writer
 * object is shared between lookups. Callers can therefore rely on getting an independent writer
 * for each name they look up.
 */
namespace quaberia
{
    public class Set1Writers
    {
        /// <summary>
        /// Maps a content element name to its renderer. size and card share a type, as do both
        /// spellings of cartesian product.
        /// </summary>
        public static OpenMathWriter ForName(string key)
        {
            // Calling Equals on key throws when key is null.
            if (key.Equals("set"))
            {
                return new SetWriter();
            }
            else if (key.Equals("map"))
            {
                return new SetMapWriter();
            }
            else if (key.Equals("union"))
            {
                return new UnionWriter();
            }
            else if (key.Equals("intersect"))
            {
                return new IntersectWriter();
            }
            else if (key.Equals("setdiff"))
            {
                return new SetMinusOperator();
            }
            else if (key.Equals("subset"))
            {
                return new SubsetWriter();
            }
            else if (key.Equals("prsubset"))
            {
                return new ProperSubsetWriter();
            }
            else if (key.Equals("notsubset"))
            {
                return new NotSubsetWriter();
            }
            else if (key.Equals("notprsubset"))
            {
                return new NotProperSubsetWriter();
            }
            else if (key.Equals("notin"))
            {
                return new NotElementOfWriter();
            }
            else if (key.Equals("in"))
            {
                // "in" and "notin" are distinct keys. Equals compares whole strings, so the order
                // of these checks cannot make one shadow the other.
                return new ElementOfWriter();
            }
            else if (key.Equals("size") || key.Equals("card"))
            {
                // String.Equals is ordinal and case-sensitive: "size" and "card" both give a
                // SetSizeWriter, while "Size" matches nothing and falls through to the default.
                return new SetSizeWriter();
            }
            else if (key.Equals("cartesianproduct") || key.Equals("cartesian_product"))
            {
                // Only these two spellings are accepted; "cartesian-product" reaches the plain
                // writer at the end.
                return new CartesianProductWriter();
            }
            else if (key.Equals("emptyset"))
            {
                return new EmptySetWriter();
            }
            else if (key.Equals("suchthat"))
            {
                return new SetSuchThatWriter();
            }
            // Any unknown key returns a plain OpenMathWriter.
            return new OpenMathWriter();
        }
    }
}
