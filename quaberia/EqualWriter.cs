/*
 * Renders an equality chain as MathML by rendering every argument one level deeper and passing the
 * joined markup to wrapInRow.
 */
namespace quaberia
{
	public class EqualWriter : OpenMathWriter
	{

		public override string toMathML(TJ context)
		{
		AQ buf = new AQ("");	
		for (int i = 0; i < getArguments().size(); i++)
		{
		// Separators go only between arguments, so three arguments give two = signs.
		if (i > 0)
		{
			buf.append(WJ.rL(context.pK(1)) + "<mo>=</mo" + WJ.sL(">", context));
		}
		OpenMathWriter element = (OpenMathWriter) getArguments().@get(i);
		buf.append(element.toMathML(context.pK(1)));
		}
		return wrapInRow(buf.ex(), context);
		}

	}

}
