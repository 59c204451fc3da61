
/*
 * Renders the arguments in order with an operator entity between neighbours, each child one level
 * deeper with its first flag cleared, and wraps the result through wrapInRow.
 */
namespace quaberia {
public class VectorProductWriter : OpenMathWriter {

	public override string toMathML(TJ format){
		AQ result=new AQ("");
		
		for (int i=0; i < getArguments().size(); i++) {
			if (i > 0) {
				result.append(WJ.rL(format.pK(1)) + "<mo>&#xd7;</mo" + WJ.sL(">", format));
			}
			OpenMathWriter child=(OpenMathWriter) getArguments().get(i);
			result.append(child.toMathML(format.qK(1, false)));
		}
		return wrapInRow(result.ex(), format);
	}
}
}
