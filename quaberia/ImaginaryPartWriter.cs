/*
 * Renders the imaginary part of a single argument as MathML: the ℑ operator, an invisible
 * function-application mark, then the argument in parentheses, all inside one mrow.
 */
namespace quaberia
{
	public class ImaginaryPartWriter : OpenMathWriter
	{

		public override string toMathML(TJ context)
		{
		AQ buf = new AQ("");
		// Any other argument count, including zero, yields an empty string.
		if (getArguments().size() == 1)
		{
			buf.append(WJ.rL(context) + "<mrow" + WJ.sL(">", context));
			buf.append(WJ.rL(context.pK(1)) + "<mo>&#x2111;</mo" + WJ.sL(">", context));
			buf.append(WJ.rL(context.pK(1)) + "<mo>&#x2061;</mo" + WJ.sL(">", context));
			buf.append(WJ.rL(context.pK(1)) + "<mo>(</mo" + WJ.sL(">", context));
			OpenMathWriter element = (OpenMathWriter) getArguments().@get(0);
			buf.append(element.toMathML(context.qK(1, false)));
			buf.append(WJ.rL(context.pK(1)) + "<mo>)</mo" + WJ.sL(">", context));
			buf.append(WJ.rL(context) + "</mrow" + WJ.sL(">", context));
		}
		return buf.ex();
		}

	}

}
