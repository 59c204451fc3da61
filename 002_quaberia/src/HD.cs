using System;

namespace quaberia
{

	/// <summary>
	/// This is a helper class to translate LaTeX to MathML
	/// </summary>
	public class HD
	{

		public static OpenMathWriter pD(string key)
		{
			if (key.Equals("limit"))
			{
				return new GD();
			}
			if (key.Equals("above"))
			{
				return new ED();
			}
			if (key.Equals("below"))
			{
				return new FD();
			}
			// Unrecognised keys give a plain LC.
			return new OpenMathWriter();
		}
	}

}
