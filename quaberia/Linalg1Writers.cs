using System;

namespace quaberia
{
    public class Linalg1Writers
    {
        /// <summary>
        /// Keys must match exactly, including case. Both selector kinds map to SelectorWriter(true) and plain
        /// "selector" to SelectorWriter(false). An unknown key gives a plain OpenMathWriter; a null key throws.
        /// </summary>
        public static OpenMathWriter ForName(String key)
        {
            if (key.Equals("vectorproduct"))
                return new VectorProductWriter();
            if (key.Equals("scalarproduct"))
                return new ScalarProductWriter();
            if (key.Equals("outerproduct"))
                return new OuterProductWriter();
            if (key.Equals("transpose"))
                return new TransposeWriter();
            if (key.Equals("determinant"))
                return new DeterminantWriter();
            if (key.Equals("vector_selector") || key.Equals("matrix_selector"))
                return new SelectorWriter(true);
            if (key.Equals("selector"))
                return new SelectorWriter(false);
            return new OpenMathWriter();
        }
    }
}
