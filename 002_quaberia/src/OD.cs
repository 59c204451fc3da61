using System;

namespace quaberia
{
    public class OD
    {
        /// <summary>
        /// Keys must match exactly, including case. Both selector kinds map to LD(true) and plain
        /// "selector" to LD(false). An unknown key gives a plain LC; a null key throws.
        /// </summary>
        public static OpenMathWriter pD(String key)
        {
            if (key.Equals("vectorproduct"))
                return new ND();
            if (key.Equals("scalarproduct"))
                return new KD();
            if (key.Equals("outerproduct"))
                return new JD();
            if (key.Equals("transpose"))
                return new MD();
            if (key.Equals("determinant"))
                return new ID();
            if (key.Equals("vector_selector") || key.Equals("matrix_selector"))
                return new LD(true);
            if (key.Equals("selector"))
                return new LD(false);
            return new OpenMathWriter();
        }
    }
}
