namespace quaberia
{
	/// <summary>
	/// Represents the MathML notsubset element.
	/// </summary>
	public class KG : LC
	{

		public override string qD(TJ HX)
		{
			// Needs at least two children; more are ignored.
			LC first = (LC)us().@get(0);
			LC second = (LC)us().@get(1);
			AQ result = new AQ("");
			result.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
			result.append(first.qD(HX.pK(1)));
			result.append(WJ.rL(HX.pK(1)) + "<mo>&#x2284;</mo" + WJ.sL(">", HX));
			result.append(second.qD(HX.pK(1)));
			result.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
			return result.ex();
		}

	}

}
