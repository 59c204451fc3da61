using System;

/// <summary>
/// ●複素数関数クラス
/// </summary>
namespace quaberia
{
	public class Complex1Writers
	{

		/// <summary>
		/// Maps a complex-function name to its output class. The match is exact and case-sensitive,
		/// "arg" is an alias of "argument", and an unknown name gives a plain OpenMathWriter. A null key
		/// throws.
		/// </summary>
		public static OpenMathWriter ForName(string key)
		{
			string str = key;
			if (str.Equals("conjugate"))
			{
				return new ConjugateWriter();
			}
			else if (str.Equals("argument") || str.Equals("arg"))
			{
				return new ComplexArgumentWriter();
			}
			else if (str.Equals("real"))
			{
				return new RealPartWriter();
			}
			else if (str.Equals("imaginary"))
			{
				return new ImaginaryPartWriter();
			}
			else if (str.Equals("complex-cartesian"))
			{
				return new ComplexCartesianWriter();
			}
			else if (str.Equals("complex-polar"))
			{
				return new ComplexPolarWriter();
			}
			else
			{
				return new OpenMathWriter();
			}
		}
	}
}
