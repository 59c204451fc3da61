
/*
 * Writes a curl as a MathML mrow holding the nabla operator, a multiplication-sign operator and
 * the operand added by appendOperand. The inner lines use format.pK(1), while the row tags use
 * format itself.
 */
namespace quaberia {
public class CurlWriter : VectorOperatorWriter {

	public override string toMathML(TJ format){
		// With no operands only the nabla symbol is produced.
		if (getArguments().size() == 0) {
			return WJ.rL(format) + "<mo>&#x2207;</mo" + WJ.sL(">", format);
		}
		AQ sb=new AQ("");
		sb.append( WJ.rL(format) + "<mrow" + WJ.sL(">", format));
		sb.append( WJ.rL(format.pK( 1)) + "<mo>&#x2207;</mo" + WJ.sL(">", format));
		sb.append( WJ.rL(format.pK( 1)) + "<mo>&#xd7;</mo" + WJ.sL(">", format));
		appendOperand( sb, format, true);
		sb.append( WJ.rL(format) + "</mrow" + WJ.sL(">", format));
		return sb.ex();
	}
}
}
