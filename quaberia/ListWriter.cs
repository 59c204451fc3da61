/*
 * Renders all arguments in order inside a parenthesis-fenced mfenced element, so an empty argument
 * list gives bare parentheses.
 */
namespace quaberia
{
	public class ListWriter : OpenMathWriter
	{
		public override string toMathML(TJ options)
		{
			AQ builder = new AQ("");
			builder.append(WJ.rL(options) + "<mfenced open='(' close=')'" + WJ.sL(">", options));
			for (int i = 0; i < getArguments().size(); i++)
			{
				OpenMathWriter child = (OpenMathWriter)getArguments().@get(i);
				builder.append(child.toMathML(options.pK(1)));
			}
			builder.append(WJ.rL(options) + "</mfenced" + WJ.sL(">", options));
			return builder.ex();
		}
	}

}
