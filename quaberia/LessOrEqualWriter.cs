
/*
 * Renders the arguments in order, one level deeper, with an operator entity between neighbours,
 * and wraps the result through wrapInRow.
 */
namespace quaberia {
public class LessOrEqualWriter : OpenMathWriter {

	public override string toMathML(TJ format){
		AQ result=new AQ("");
		
		for (int i=0; i < getArguments().size(); i++) {
			if (i > 0) {
				result.append(WJ.rL(format.pK(1)) + "<mo>&#x2264;</mo" + WJ.sL(">", format));
			}
			OpenMathWriter child=(OpenMathWriter) getArguments().get(i);
			result.append(child.toMathML(format.pK(1)));
		}
		return wrapInRow(result.ex(), format);
	}
}
}
