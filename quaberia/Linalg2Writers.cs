/*
 * Maps a linear-algebra symbol name to its writer. "vector", "matrix" and "matrixrow" get
 * dedicated writers, and any other name falls back to a plain OpenMathWriter. Matching is exact
 * and case-sensitive, and a null key throws.
 */
using System;
namespace quaberia

{
	
	public class Linalg2Writers
	{
		
		public static OpenMathWriter ForName(System.String key)
		{
			if (key.Equals("vector"))
			{
				return new VectorWriter();
			}
			if (key.Equals("matrix"))
			{
				return new MatrixWriter();
			}
			if (key.Equals("matrixrow"))
			{
				return new MatrixRowWriter();
			}
			return new OpenMathWriter();
		}
	}
}
