/*
 * Renders a scalar product as MathML, joining the arguments with "." operators and passing the
 * result to wrapInRow.
 */
namespace quaberia
{
	public class ScalarProductWriter : OpenMathWriter
	{

		public override string toMathML(TJ context)
		{
		AQ buf = new AQ("");
		for (int i = 0; i < getArguments().size(); i++)
		{
		if (i > 0)
		{
			buf.append(WJ.rL(context.pK(1)) + "<mo>.</mo" + WJ.sL(">", context));
		}
		OpenMathWriter element = (OpenMathWriter) getArguments().@get(i);
		// Arguments get their context from qK(1, false), while the separators use pK(1).
		buf.append(element.toMathML(context.qK(1, false)));
		}
		return wrapInRow(buf.ex(), context);
		}

	}

}
