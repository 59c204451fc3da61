namespace quaberia
{
	public class PB : LC
	{
		/// <summary>
		/// Same layout as the gcd node: "lcm" followed by all children inside one mfenced, with
		/// default parentheses and commas.
		/// </summary>
		public override string qD(TJ format)
		{
			AQ result = new AQ("");
			result.append(WJ.rL(format) + "<mrow" + WJ.sL(">", format));
			result.append(WJ.rL(format.pK(1)) + "<mtext>lcm</mtext" + WJ.sL(">", format));
			result.append(WJ.rL(format.pK(1)) + "<mfenced" + WJ.sL(">", format));
			for (int i = 0; i < us().Eba(); i++)
			{
				LC child = (LC)us().@get(i);
				result.append(child.qD(format.qK(2, false)));
			}
			result.append(WJ.rL(format.pK(1)) + "</mfenced" + WJ.sL(">", format));
			result.append(WJ.rL(format) + "</mrow" + WJ.sL(">", format));
			return result.ex();
		}
	}
	
}
