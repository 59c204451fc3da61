using System;
namespace quaberia
{
	public class SE
	{
		/// <summary>
		/// Maps key strings to node types; an unknown key falls back to a plain LC.
		/// </summary>
		public static OpenMathWriter pD(string key)
		{
			if (key.Equals("presentation"))
			{
				return new PE();
			}
			if (key.Equals("hexdouble"))
			{
				return new NE();
			}
			if (key.Equals("constant"))
			{
				return new LE();
			}
			if (key.Equals("applyfunction"))
			{
				return new IE();
			}
			if (key.Equals("aritherror"))
			{
				return new JE();
			}
			if (key.Equals("degree"))
			{
				return new ME();
			}
			return new OpenMathWriter();
		}
	}
	
}
