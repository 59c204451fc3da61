using System;

namespace quaberia
{

	/// <summary>
	/// This is a helper class to translate LaTeX to MathML
	/// </summary>
	public class Limit1Writers
	{

		public static OpenMathWriter ForName(string key)
		{
			if (key.Equals("limit"))
			{
				return new LimitWriter();
			}
			if (key.Equals("above"))
			{
				return new LimitAboveWriter();
			}
			if (key.Equals("below"))
			{
				return new LimitBelowWriter();
			}
			// Unrecognised keys give a plain OpenMathWriter.
			return new OpenMathWriter();
		}
	}

}
