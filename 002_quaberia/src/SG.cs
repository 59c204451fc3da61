namespace quaberia
{
    public class SG
    {
        /// <summary>
        /// Maps a content element name to its renderer. size and card share a type, as do both
        /// spellings of cartesian product.
        /// </summary>
        public static OpenMathWriter pD(string key)
        {
            // Calling Equals on key throws when key is null.
            if (key.Equals("set"))
            {
                return new OG();
            }
            else if (key.Equals("map"))
            {
                return new IG();
            }
            else if (key.Equals("union"))
            {
                return new RG();
            }
            else if (key.Equals("intersect"))
            {
                return new HG();
            }
            else if (key.Equals("setdiff"))
            {
                return new SetMinusOperator();
            }
            else if (key.Equals("subset"))
            {
                return new PG();
            }
            else if (key.Equals("prsubset"))
            {
                return new MG();
            }
            else if (key.Equals("notsubset"))
            {
                return new LG();
            }
            else if (key.Equals("notprsubset"))
            {
                return new KG();
            }
            else if (key.Equals("notin"))
            {
                return new JG();
            }
            else if (key.Equals("in"))
            {
                return new GG();
            }
            else if (key.Equals("size") || key.Equals("card"))
            {
                return new EG();
            }
            else if (key.Equals("cartesianproduct") || key.Equals("cartesian_product"))
            {
                return new FG();
            }
            else if (key.Equals("emptyset"))
            {
                return new DG();
            }
            else if (key.Equals("suchthat"))
            {
                return new QG();
            }
            // Any unknown key returns a plain LC.
            return new OpenMathWriter();
        }
    }
}
