using System;

/// <summary>
/// ●複素数関数クラス
/// </summary>
namespace quaberia
{
	public class EC
	{

		/// <summary>
		/// Maps a complex-function name to its output class. The match is exact and case-sensitive,
		/// "arg" is an alias of "argument", and an unknown name gives a plain LC. A null key
		/// throws.
		/// </summary>
		public static OpenMathWriter pD(string key)
		{
			string str = key;
			if (str.Equals("conjugate"))
			{
				return new HC();
			}
			else if (str.Equals("argument") || str.Equals("arg"))
			{
				return new FC();
			}
			else if (str.Equals("real"))
			{
				return new KC();
			}
			else if (str.Equals("imaginary"))
			{
				return new JC();
			}
			else if (str.Equals("complex-cartesian"))
			{
				return new GC();
			}
			else if (str.Equals("complex-polar"))
			{
				return new IC();
			}
			else
			{
				return new OpenMathWriter();
			}
		}
	}
}
