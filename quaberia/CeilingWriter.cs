/*
 * Wraps the first argument's MathML in an mfenced with U+2308 and U+2309 delimiters; later
 * arguments are ignored, and no arguments gives an empty string.
 */
namespace quaberia
{
	public class CeilingWriter : OpenMathWriter
	{
		public override string toMathML(TJ format)
		{
			AQ result = new AQ("");
			if (getArguments().size() > 0)
			{
				result.append(WJ.rL(format) + "<mfenced open='&#x2308;' close='&#x2309;'" + WJ.sL(">", format));
				OpenMathWriter child = (OpenMathWriter)getArguments().@get(0);
				result.append(child.toMathML(format.qK(1, false)));
				result.append(WJ.rL(format) + "</mfenced" + WJ.sL(">", format));
			}
			return result.ex();
		}
	}
	
}
