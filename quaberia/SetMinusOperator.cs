/*
 * Renders a two-argument set difference as MathML: an mrow holding the first argument, the
 * set-minus operator, then the second argument.
 */
namespace quaberia
{

	public class SetMinusOperator : OpenMathWriter
	{

		public SetMinusOperator()
		{
		}

		public override string toMathML(TJ indent)
		{
			OpenMathWriter a = (OpenMathWriter)getArguments().get(0);
			OpenMathWriter b = (OpenMathWriter)getArguments().get(1);
			AQ sb = new AQ("");
			sb.append(WJ.rL(indent) + "<mrow" + WJ.sL(">", indent));
			sb.append(a.toMathML(indent.pK(1)));
			// &#x2216; is the set-minus character that goes between the two operands.
			sb.append(WJ.rL(indent.pK(1)) + "<mo>&#x2216;</mo" + WJ.sL(">", indent));
			sb.append(b.toMathML(indent.pK(1)));
			sb.append(WJ.rL(indent) + "</mrow" + WJ.sL(">", indent));
			return sb.ex();
		}
	}

}
