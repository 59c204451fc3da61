/*
 * Writes a function applied to its first argument. A name starting with "arc" is drawn as the rest
 * of the name with a -1 superscript, unless the settings' jJ value is "text"; any other name is
 * written whole. When there is an argument, both paths build an mrow that holds the name, the
 * function-application operator U+2061, a 0.2em space and the argument rendered with HX.qK(1,
 * true).
 */
using System;
using System.Windows.Forms;

namespace quaberia {
	public class NamedFunctionWriter : OpenMathWriter {

		/// <summary>
		/// Must be set through setName before toMathML runs, since both rendering paths read it.
		/// </summary>
		private String functionName;

		public virtual void setName( String e6 ) {
			this.functionName =  e6 ;
		}

		public override String toMathML( TJ HX ) {
			if ((System.StringEx.JavaIndexOf(this.functionName, "arc") == 0)
					&& (!(this.getSettings().jJ().Equals("text")))) {
				return this.arcFunctionMarkup( HX );
			}else{
				return this.plainFunctionMarkup( HX );
			}
		}

		private String arcFunctionMarkup( TJ HX ) {
			AQ aq = new AQ("   ");
			// Drops the three-letter prefix, so "arcsin" gives "sin".
			String baseName = System.StringEx.JavaSubstring(this.functionName, 3, this.functionName.Length);
			OpenMathWriter lc = null;
			if (this.getArguments().size() > 0) {
				lc = (OpenMathWriter) this.getArguments().@get(0);
				aq.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
				aq.append(WJ.rL(HX.pK(1)) + "<msup" + WJ.sL(">", HX));
				aq.append(WJ.rL(HX.pK(2))
					+ "<mi>" + baseName + "</mi"
					+  WJ.sL(">", HX));
				aq.append(WJ.rL(HX.pK(2)) + "<mn>-1</mn" + WJ.sL(">", HX));
				aq.append(WJ.rL(HX.pK(1)) + "</msup" + WJ.sL(">", HX));
				if (lc != null) {
					aq.append(WJ.rL(HX.pK(1)) + "<mo>&#x2061;</mo" + WJ.sL(">", HX));
					aq.append(WJ.rL(HX.pK(1)) + "<mspace width='0.2em'></mspace" + WJ.sL(">", HX));
					aq.append(lc.toMathML(HX.qK(1, true)));
				}
				aq.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
			} else {
				// With no arguments, the full name with "arc" included is written alone with
				// HX.pK(1) and no mrow.
				aq.append(WJ.rL(HX.pK(1))
					+ "<mi>" + this.functionName + "</mi"

					+ WJ.sL(">", HX));
			}
			return aq.ex();
		}

		private String plainFunctionMarkup( TJ HX ) {
			AQ aq = new AQ("   ");
			OpenMathWriter lc = null;
			if (this.getArguments().size() > 0) {
				lc = (OpenMathWriter) this.getArguments().@get(0);
				aq.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
				aq.append(WJ.rL(HX.pK(1))
					+ "<mi>" + this.functionName + "</mi"

					+ WJ.sL(">", HX));
				if (lc != null) {
					aq.append(WJ.rL(HX.pK(1)) + "<mo>&#x2061;</mo" + WJ.sL(">", HX));
					aq.append(WJ.rL(HX.pK(1)) + "<mspace width='0.2em'></mspace" + WJ.sL(">", HX));
					aq.append(lc.toMathML(HX.qK(1, true)));
				}
				aq.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
			} else {
				aq.append(WJ.rL(HX.pK(1))
					+ "<mi>" + this.functionName + "</mi"

					+ WJ.sL(">", HX));
			}
			return aq.ex();
		}
	}
}
