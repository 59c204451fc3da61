namespace quaberia
{
	/// <summary>
	/// Joins children with the composition operator U+2218 and lets aE wrap the sequence.
	/// </summary>
	public class PC : LC
	{
		public override string qD(TJ format)
		{
			AQ result = new AQ("");
			for (int i = 0; i < us().Eba(); i++)
			{
				if (i > 0)
				{
					result.append(WJ.rL(format.pK(1)) + "<mo>&#x2218;</mo" + WJ.sL(">", format));
				}
				LC child = (LC)us().@get(i);
				result.append(child.qD(format.pK(1)));
			}
			return aE(result.ex(), format);
		}
	}
	
}
