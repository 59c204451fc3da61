namespace quaberia
{
	public class RD : LC
	{
		/// <summary>
		/// Renders children as a single-column table inside parentheses, one row per child, so the
		/// result reads as a column vector.
		/// </summary>
		public override string qD(TJ format)
		{
			AQ result = new AQ("");
			result.append(WJ.rL(format) + "<mrow" + WJ.sL(">", format));
			result.append(WJ.rL(format.pK(1)) + "<mo>(</mo" + WJ.sL(">", format));
			result.append(WJ.rL(format.pK(1)) + "<mtable" + WJ.sL(">", format));
			for (int i = 0; i < us().Eba(); i++)
			{
				result.append(WJ.rL(format.pK(2)) + "<mtr" + WJ.sL(">", format));
				result.append(WJ.rL(format.pK(3)) + "<mtd" + WJ.sL(">", format));
				LC child = (LC)us().@get(i);
				// The child is indented four levels, below the mtr and mtd that wrap it.
				result.append(child.qD(format.qK(4, false)));
				result.append(WJ.rL(format.pK(3)) + "</mtd" + WJ.sL(">", format));
				result.append(WJ.rL(format.pK(2)) + "</mtr" + WJ.sL(">", format));
			}
			result.append(WJ.rL(format.pK(1)) + "</mtable" + WJ.sL(">", format));
			result.append(WJ.rL(format.pK(1)) + "<mo>)</mo" + WJ.sL(">", format));
			result.append(WJ.rL(format) + "</mrow" + WJ.sL(">", format));
			return result.ex();
		}
	}
	
}
