namespace quaberia
{
	/// <summary>
	/// <p>
	/// 機能概要: MathContentからの出力にのみ使われている
	/// </p>
	/// </summary>
	public class CF
	{
		/// <summary>
		/// Maps a number or constant kind to its output class; unknown keys fall back to plain LC.
		/// Key comparison is case-sensitive and throws on null.
		/// </summary>
		public static OpenMathWriter pD(string key)
		{
			if (key.Equals("based_integer") || key.Equals("integer") || key.Equals("based_float") || key.Equals("float"))
			{
				return new YE();
			}
			else if (key.Equals("rational"))
			{
				return new BF();
			}
			else if (key.Equals("e-notation"))
			{
				return new UE();
			}
			else if (key.Equals("infinity"))
			{
				return new XE();
			}
			else if (key.Equals("e"))
			{
				return new TE();
			}
			else if (key.Equals("i"))
			{
				return new WE();
			}
			else if (key.Equals("pi"))
			{
				return new AF();
			}
			else if (key.Equals("gamma"))
			{
				return new VE();
			}
			else if (key.Equals("NaN"))
			{
				return new ZE();
			}

			return new OpenMathWriter();
		}
	}
}
