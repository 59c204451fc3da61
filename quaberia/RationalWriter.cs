/*
 * Renders the first two arguments as a bevelled fraction, ignoring later ones. Either part may be
 * null and is then skipped, but both list positions must exist.
 */
namespace quaberia
{
	public class RationalWriter : OpenMathWriter
	{
		public override string toMathML(TJ format)
		{
			OpenMathWriter numerator = (OpenMathWriter)getArguments().@get(0);
			OpenMathWriter denominator = (OpenMathWriter)getArguments().@get(1);
			AQ result = new AQ("");
			result.append(WJ.rL(format) + "<mfrac bevelled='true'" + WJ.sL(">", format));
			if (numerator != null)
			{
				result.append(numerator.toMathML(format.pK(1)));
			}
			if (denominator != null)
			{
				result.append(denominator.toMathML(format.pK(1)));
			}
			result.append(WJ.rL(format) + "</mfrac" + WJ.sL(">", format));
			return result.ex();
		}
	}
	
}
