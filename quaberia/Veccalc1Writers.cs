/*
 * Maps a vector-calculus content name to its writer by exact, case-sensitive match. Only the
 * Laplacian accepts two capitalisations. Any other non-null name yields a plain OpenMathWriter,
 * and a null name throws at the first Equals.
 */
using System;
namespace quaberia
{
	public class Veccalc1Writers
	{
		public static OpenMathWriter ForName(System.String key)
		{
			
			if (key.Equals("divergence"))
			{
				return new DivergenceWriter();
			}
			if (key.Equals("grad"))
			{
				return new GradWriter();
			}
			if (key.Equals("curl"))
			{
				return new CurlWriter();
			}
			if (key.Equals("Laplacian") || key.Equals("laplacian"))
			{
				return new LaplacianWriter();
			}
			return new OpenMathWriter();
		}
	}
}
