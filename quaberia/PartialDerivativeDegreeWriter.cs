using System;
using System.Windows.Forms;

namespace quaberia {
	/// <summary>
	/// Partial derivative as a fraction; it renders only with at least three children, the first a
	/// ListWriter and the third a LambdaWriter, and otherwise returns empty text.
	/// </summary>
	public class PartialDerivativeDegreeWriter : OpenMathWriter {

		public override String toMathML( TJ HX ) {
			XP xp = this.getArguments();
			AQ aq = new AQ("   ");
			if (xp.size() > 2) {
				OpenMathWriter lc = (OpenMathWriter) xp.@get(0);
				OpenMathWriter lc2 = (OpenMathWriter) xp.@get(1);
				OpenMathWriter lc3 = (OpenMathWriter) xp.@get(2);
				if (lc is ListWriter  && lc3 is LambdaWriter) {
					ListWriter td = (ListWriter) lc;
					LambdaWriter vq = (LambdaWriter) lc3;
					int vCount = vq.getArguments().size();
					// The last entry of the LambdaWriter is taken as the function being differentiated, and
					// the entries before it as the variables.
					OpenMathWriter lc2_2 = (OpenMathWriter) vq.getArguments().@get(vCount - 1);
					aq.append(WJ.rL(HX) + "<mfrac" + WJ.sL(">", HX));
					aq.append(WJ.rL(HX.pK(1)) + "<mrow" + WJ.sL(">", HX));
					aq.append(WJ.rL(HX.pK(2)) + "<msup" + WJ.sL(">", HX));
					aq.append(WJ.rL(HX.pK(3)) + "<mo>&#x2202;</mo" + WJ.sL(">", HX));
					// Child 1 is written as the exponent of the numerator's ∂.
					aq.append(lc2.toMathML(HX.pK(2)));
					aq.append(WJ.rL(HX.pK(2)) + "</msup" + WJ.sL(">", HX));
					aq.append(lc2_2.toMathML(HX.pK(2)));
					aq.append(WJ.rL(HX.pK(1)) + "</mrow" + WJ.sL(">", HX));
					aq.append(WJ.rL(HX.pK(1)) + "<mrow" + WJ.sL(">", HX));
					for (int i = 0; i < vCount - 1; ++i) {
						OpenMathWriter lc4 = (OpenMathWriter) vq.getArguments().@get(i);
						// The ListWriter must hold at least vCount-1 entries, one degree per variable, or
						// this throws.
						OpenMathWriter lc5 = (OpenMathWriter) td.getArguments().@get(i);
						aq.append(WJ.rL(HX.pK(3)) + "<mo>&#x2202;</mo" + WJ.sL(">", HX));
						aq.append(WJ.rL(HX.pK(2)) + "<msup" + WJ.sL(">", HX));
						aq.append(lc4.toMathML(HX.pK(2)));
						aq.append(lc5.toMathML(HX.pK(2)));
						aq.append(WJ.rL(HX.pK(2)) + "</msup" + WJ.sL(">", HX));
					}
					aq.append(WJ.rL(HX.pK(1)) + "</mrow" + WJ.sL(">", HX));
					aq.append(WJ.rL(HX) + "</mfrac" + WJ.sL(">", HX));
				}
			}
			return aq.ex();
		}

		/// <summary>
		/// Counts the ListWriter entries whose text parses to value; text that does not parse reads as -1.
		/// </summary>
		private int countMatches( int value, ListWriter node ) {
			int j = 0;
			for (int i = 0; i < node.getArguments().size(); ++i) {
				OpenMathWriter lc = (OpenMathWriter) node.getArguments().@get(i);
				String text = lc.getText();
				int number = FN.QR( text, -1 );
				if (number == value) {
					++j;
				}
			}
			return j;
		}
	}
}
