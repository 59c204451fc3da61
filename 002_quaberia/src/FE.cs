using System;
namespace quaberia
{
	/// <summary>
	/// Maps a content-markup operator name to the node that renders it; the comparison is exact and
	/// case-sensitive, and any unmatched name gets a plain LC, never null.
	/// </summary>
	public class FE
	{
		
		public static OpenMathWriter pD(System.String key)
		{
			if (key.Equals("and"))
			{
				return new XD();
			}
			if (key.Equals("or"))
			{
				return new CE();
			}
			if (key.Equals("equivalent"))
			{
				return new YD();
			}
			if (key.Equals("true"))
			{
				return new DE();
			}
			if (key.Equals("false"))
			{
				return new ZD();
			}
			if (key.Equals("xor"))
			{
				return new EE();
			}
			if (key.Equals("not"))
			{
				return new BE();
			}
			if (key.Equals("implies"))
			{
				return new AE();
			}
			return new OpenMathWriter();
		}
	}
}
