using System;
namespace quaberia
{
	/// <summary>
	/// Maps a content-markup operator name to the node that renders it; the comparison is exact and
	/// case-sensitive, and any unmatched name gets a plain OpenMathWriter, never null.
	/// </summary>
	public class Logic1Writers
	{
		
		public static OpenMathWriter ForName(System.String key)
		{
			if (key.Equals("and"))
			{
				return new AndWriter();
			}
			if (key.Equals("or"))
			{
				return new OrWriter();
			}
			if (key.Equals("equivalent"))
			{
				return new EquivalentWriter();
			}
			if (key.Equals("true"))
			{
				return new TrueWriter();
			}
			if (key.Equals("false"))
			{
				return new FalseWriter();
			}
			if (key.Equals("xor"))
			{
				return new XorWriter();
			}
			if (key.Equals("not"))
			{
				return new NotWriter();
			}
			if (key.Equals("implies"))
			{
				return new ImpliesWriter();
			}
			return new OpenMathWriter();
		}
	}
}
