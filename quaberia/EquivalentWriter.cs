namespace quaberia
{
	/// <summary>
	/// Represents the MathML equivalent element.
	/// </summary>
	public class EquivalentWriter : OpenMathWriter
	{

		public override string toMathML(TJ HX)
		{
			// Puts the equivalence sign between operands, never before the first, so one child
			// gives just that child.
			AQ result = new AQ("");
			for (int index = 0; index < getArguments().size(); index++)
			{
			  if (index > 0)
			  {
				  result.append(WJ.rL(HX.pK(1)) + "<mo>&#x2261;</mo" + WJ.sL(">", HX));
			  }
			  OpenMathWriter child = (OpenMathWriter)getArguments().@get(index);
			  result.append(child.toMathML(HX.qK(1, false)));
			}
			// Unlike the product element, the mrow wrapping is left to wrapInRow.
			return wrapInRow(result.ex(), HX);
		}
	}

}
