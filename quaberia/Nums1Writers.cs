namespace quaberia
{
	/// <summary>
	/// <p>
	/// 機能概要: MathContentからの出力にのみ使われている
	/// </p>
	/// </summary>
	public class Nums1Writers
	{
		/// <summary>
		/// Maps a number or constant kind to its output class; unknown keys fall back to plain OpenMathWriter.
		/// Key comparison is case-sensitive and throws on null.
		/// </summary>
		public static OpenMathWriter ForName(string key)
		{
			if (key.Equals("based_integer") || key.Equals("integer") || key.Equals("based_float") || key.Equals("float"))
			{
				return new BasedNumberWriter();
			}
			else if (key.Equals("rational"))
			{
				return new RationalWriter();
			}
			else if (key.Equals("e-notation"))
			{
				return new ENotationWriter();
			}
			else if (key.Equals("infinity"))
			{
				return new InfinityWriter();
			}
			else if (key.Equals("e"))
			{
				return new ExponentialEWriter();
			}
			else if (key.Equals("i"))
			{
				return new ImaginaryUnitWriter();
			}
			else if (key.Equals("pi"))
			{
				return new PiWriter();
			}
			else if (key.Equals("gamma"))
			{
				return new EulerGammaWriter();
			}
			else if (key.Equals("NaN"))
			{
				return new NaNWriter();
			}

			return new OpenMathWriter();
		}
	}
}
