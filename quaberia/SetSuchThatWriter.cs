
/*
 * Renders only the second argument; with fewer than two arguments the output is empty.
 */
namespace quaberia {
public class SetSuchThatWriter : OpenMathWriter {

	public override string toMathML(TJ format){
		if (getArguments().size() < 2) {
			return "";
		}
		OpenMathWriter second=(OpenMathWriter) getArguments().get(1);
		return second.toMathML(format);
	}
}
}
