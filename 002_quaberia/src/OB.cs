namespace quaberia
{
	/// <summary>
	/// Writes "gcd" followed by all children inside a single mfenced, which supplies the
	/// parentheses and comma separators.
	/// </summary>
	public class OB : LC
	{
		public override string qD(TJ format)
		{
			AQ result = new AQ("");
			result.append(WJ.rL(format) + "<mrow" + WJ.sL(">", format));
			result.append(WJ.rL(format.pK(1)) + "<mtext>gcd</mtext" + WJ.sL(">", format));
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
