
/*
 * appendOperand writes an operator applied to variables and a body in maps-to notation, and its
 * flag adds parentheses inside the outer mrow. Every argument before the last is a variable, and
 * the last is the body.
 */
namespace quaberia {
public class VectorOperatorWriter : OpenMathWriter {

	/// <summary>
	/// One child is rendered alone. Otherwise the last child is the body: an VectorWriter body gives a table
	/// with rows of variable, maps-to arrow, value; any other body gives the variables, maps-to
	/// arrow, body.
	/// </summary>
	public virtual void appendOperand( AQ sb, TJ format, bool parenthesize){
		if (getArguments().size() == 1) {
			OpenMathWriter variable=(OpenMathWriter) getArguments().get(0);
			sb.append( variable.toMathML( format.qK( 1, true)));
			return;
		}
		int last=getArguments().size() - 1;
		OpenMathWriter body=(OpenMathWriter) getArguments().get( last);
		if (body  is  VectorWriter) {
			sb.append( WJ.rL( format) + "<mrow" 
					+ WJ.sL(">", format));
			if (parenthesize) {
				sb.append( WJ.rL(format.pK( 1)) + "<mo>(</mo" +
						 WJ.sL(">", format));
			}
			sb.append( WJ.rL(format.pK( 1)) + "<mtable" 
					+ WJ.sL(">", format));
			// The loop runs once per argument of the body and pairs variable i of this writer with
			// body argument i: variables x, y with body arguments v1, v2 give rows x maps-to v1
			// and y maps-to v2.
			for (int i=0; i < body.getArguments().size(); i++) {
				OpenMathWriter variable=(OpenMathWriter) getArguments().get(i);
				OpenMathWriter value=(OpenMathWriter) body.getArguments().get(i);
				sb.append( WJ.rL(format.pK( 2)) + "<mtr" 
						+ WJ.sL(">", format));
				sb.append( WJ.rL(format.pK( 3)) + "<mtd" 
						+ WJ.sL(">", format));
				sb.append( variable.toMathML(format.qK( 4, false)));
				sb.append( WJ.rL(format.pK( 3)) + "</mtd" + 
						WJ.sL(">", format));
				sb.append( WJ.rL(format.pK( 3)) + "<mtd" + 
						WJ.sL(">", format));
				// The arrow inside its cell is indented at offset 1, while the cell tags around it
				// use offset 3.
				sb.append( WJ.rL(format.pK( 1)) + 
						"<mo>&#x21a6;</mo" + WJ.sL(">", format));
				sb.append( WJ.rL(format.pK( 3)) + "</mtd" + 
						WJ.sL(">", format));
				sb.append( WJ.rL(format.pK( 3)) + "<mtd" + 
						WJ.sL(">", format));
				sb.append( value.toMathML(format.qK( 4, false)));
				sb.append( WJ.rL(format.pK( 3)) + "</mtd" + 
						WJ.sL(">", format));
				sb.append( WJ.rL(format.pK( 2)) + "</mtr" +
						 WJ.sL(">", format));
			}
			sb.append( WJ.rL(format.pK( 1)) + "</mtable" 
					+ WJ.sL(">", format));
			if (parenthesize) {
				sb.append( WJ.rL(format.pK( 1)) + "<mo>)</mo" +
						 WJ.sL(">", format));
			}
			sb.append( WJ.rL(format) + "</mrow" + 
					WJ.sL(">", format));
		} else {
			sb.append( WJ.rL(format) + 
					"<mrow" + WJ.sL(">", format));
			if (parenthesize) {
				sb.append( WJ.rL(format.pK( 1)) + 
						"<mo>(</mo" + WJ.sL(">", format));
			}
			// Two arguments give one variable without parentheses. More give a parenthesized,
			// comma-separated list of every argument except the body, so x, y, b renders as (x, y)
			// maps-to b.
			if (getArguments().size() == 2) {
				OpenMathWriter variable=(OpenMathWriter) getArguments().get(0);
				sb.append( variable.toMathML(format.qK( 4, false)));
			} else {
				sb.append( WJ.rL(format.pK( 1)) + 
						"<mo>(</mo" + WJ.sL(">", format));
				for (int i=0; i < getArguments().size() - 1; i++) {
					OpenMathWriter variable=(OpenMathWriter) getArguments().get(i);
					if (i > 0) {
						sb.append( WJ.rL(format.pK( 1)) + 
								"<mo>,</mo" + WJ.sL(">", format));
					}
					sb.append( variable.toMathML(format.qK( 4, false)));
				}
				sb.append( WJ.rL(format.pK( 1)) + 
						"<mo>)</mo" + WJ.sL(">", format));
			}
			sb.append( WJ.rL(format.pK( 1)) + 
					"<mo>&#x21a6;</mo" + WJ.sL(">", format));
			// The body is rendered one level deeper with the first flag set, while the variables
			// use offset 4 with the flag cleared.
			sb.append( body.toMathML( format.qK( 1, true)));
			if (parenthesize) {
				sb.append( WJ.rL(format.pK( 1)) + 
						"<mo>)</mo" + 
						WJ.sL(">", format));
			}
			sb.append( WJ.rL(format) + "</mrow" + 
					WJ.sL(">", format));
		}
	}
}
}
