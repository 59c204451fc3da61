namespace quaberia
{
	/// <summary>
	/// Represents the MathML function element.
	/// </summary>
	public class IE : LC
	{

		public override string qD(TJ HX)
		{
			LC function = (LC)us().@get(0);
			// These function kinds render themselves without the argument list.
			if (function is AC || function is ZB || function is BC || function is DC || function is CC)
			{
				return function.qD(HX);
			}
			AQ result = new AQ("");
			result.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
			result.append(function.qD(HX.qK(0, true)));
			result.append(WJ.rL(HX.pK(1)) + "<mfenced" + WJ.sL(">", HX));
			// Arguments from the second child on are wrapped in one mfenced.
			for (int i = 1; i < us().Eba(); i++)
			{
				LC argument = (LC)us().@get(i);
				result.append(argument.qD(HX.pK(1)));
			}
			result.append(WJ.rL(HX.pK(1)) + "</mfenced" + WJ.sL(">", HX));
			result.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
			return result.ex();
		}
	}

}
