namespace quaberia
{
	/// <summary>
	/// Joins children with the implication arrow U+21D2; each child is formatted at one extra
	/// indent level.
	/// </summary>
	public class AE : LC
	{
		public override string qD(TJ format)
		{
			AQ result = new AQ("");
			for (int i = 0; i < us().Eba(); i++)
			{
				if (i > 0)
				{
					result.append(WJ.rL(format.pK(1)) + "<mo>&#x21d2;</mo" + WJ.sL(">", format));
				}
				LC child = (LC)us().@get(i);
				result.append(child.qD(format.qK(1, true)));
			}
			return aE(result.ex(), format);
		}
	}
	
}
