/*
 * Writes an image application as an mrow holding the identifier image and then its first argument
 * between parenthesis operators; with no arguments the parentheses stay empty, and any later
 * arguments are dropped.
 */
namespace quaberia
{
	public class ImageWriter : OpenMathWriter
	{
		public override string toMathML(TJ context)
		{
			OpenMathWriter p1 = null;
			if (getArguments().size() > 0)
			{
				p1 = (OpenMathWriter)getArguments().get(0);
			}
			AQ buf = new AQ("");
			buf.append(WJ.rL(context) + "<mrow" + WJ.sL(">", context));
			buf.append(WJ.rL(context.pK(1)) + "<mi>image</mi" + WJ.sL(">", context));
			buf.append(WJ.rL(context.pK(1)) + "<mo>(</mo" + WJ.sL(">", context));
			if (p1 != null)
			{
				buf.append(p1.toMathML(context.qK(1,false)));
			}
			buf.append(WJ.rL(context.pK(1)) + "<mo>)</mo" + WJ.sL(">", context));
			buf.append(WJ.rL(context) + "</mrow" + WJ.sL(">", context));
			return buf.ex();
		}
	}
}
