/*
 * Renders a limit as MathML. With three arguments, the first gives where the variable goes: an
 * IntervalWriter whose first argument is the target, or a ConditionWriter. The third must be a
 * LambdaWriter holding the bound variable and the expression. "lim" is set in an munder over that
 * script, with the expression after it. Two arguments are written as "first → second" in a row.
 * Other shapes give an empty string.
 */
using quaberia;

namespace quaberia
{
	/// <summary>
	/// The Limit class expresses limit elements in MathML.
	/// </summary>
	public class LimitWriter : OpenMathWriter
	{

		/// <summary>
		/// Gets a content MathML element.
		/// </summary>
		/// <param name="HX">  an indent width for child elements. </param>
		/// <returns> a math element data. </returns>
		public override string toMathML(TJ HX)
		{
			AQ strBuf = new AQ("");
			if (getArguments().size() == 3)
			{
				OpenMathWriter pD = (OpenMathWriter) getArguments().@get(0);
				OpenMathWriter pD2 = (OpenMathWriter) getArguments().@get(2);

				// Example: an interval holding a and a lambda of (x, f) give "lim" over "x → a",
				// followed by f.
				if (pD is IntervalWriter && pD2 is LambdaWriter)
				{
					IntervalWriter degree = (IntervalWriter) pD;
					LambdaWriter lambda = (LambdaWriter) pD2;
					// The lambda's arguments at index 0 and 1 are read below, so fewer than two
					// gives an empty string, not partial markup.
					if (lambda.getArguments().size() < 2)
					{
						return "";
					}

					// The interval's first argument is the value approached, so an empty interval
					// gives an empty string.
					if (degree.getArguments().size() < 1)
					{
						return "";
					}

					OpenMathWriter degreeVar = (OpenMathWriter) degree.getArguments().@get(0);
					OpenMathWriter lambdaVar = (OpenMathWriter) lambda.getArguments().@get(0);
					OpenMathWriter lambdaVal = (OpenMathWriter) lambda.getArguments().@get(1);

					// Nesting depth: munder at 1, "lim" and the script row at 2, the script's
					// parts at 3, and the expression at 1 beside the munder.
					strBuf.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
					strBuf.append(WJ.rL(HX.pK(1)) + "<munder" + WJ.sL(">", HX));
					strBuf.append(WJ.rL(HX.pK(2)) + "<mo>lim</mo" + WJ.sL(">", HX));
					strBuf.append(WJ.rL(HX.pK(2)) + "<mrow" + WJ.sL(">", HX));
					strBuf.append(lambdaVar.toMathML(HX.pK(3)));
					strBuf.append(WJ.rL(HX.pK(3)) + "<mo>&#x2192;</mo" + WJ.sL(">", HX));
					strBuf.append(degreeVar.toMathML(HX.pK(3)));
					strBuf.append(WJ.rL(HX.pK(2)) + "</mrow" + WJ.sL(">", HX));
					strBuf.append(WJ.rL(HX.pK(1)) + "</munder" + WJ.sL(">", HX));
					strBuf.append(lambdaVal.toMathML(HX.pK(1)));
					strBuf.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
				}
				else if (pD is ConditionWriter && pD2 is LambdaWriter)
				{
					ConditionWriter condition = (ConditionWriter) pD;
					LambdaWriter lambda = (LambdaWriter) pD2;
					if (lambda.getArguments().size() < 2)
					{
						return "";
					}

					OpenMathWriter lambdaVar = (OpenMathWriter) lambda.getArguments().@get(0);
					OpenMathWriter lambdaVal = (OpenMathWriter) lambda.getArguments().@get(1);

					strBuf.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
					strBuf.append(WJ.rL(HX.pK(1)) + "<munder" + WJ.sL(">", HX));
					strBuf.append(WJ.rL(HX.pK(2)) + "<mo>lim</mo" + WJ.sL(">", HX));
					// Here the condition writes its own markup as the whole under-script, at depth
					// 2.
					strBuf.append(condition.toMathML(HX.pK(2)));
					strBuf.append(WJ.rL(HX.pK(1)) + "</munder" + WJ.sL(">", HX));
					strBuf.append(lambdaVal.toMathML(HX.pK(1)));
					strBuf.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
				}
			}
			else if (getArguments().size() == 2)
			{
				OpenMathWriter pD = (OpenMathWriter) getArguments().@get(0);
				OpenMathWriter pD2 = (OpenMathWriter) getArguments().@get(1);
				strBuf.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
				strBuf.append(pD.toMathML(HX.qK(1, false)));
				strBuf.append(WJ.rL(HX.pK(1)) + "<mo>&#x2192;</mo" + WJ.sL(">", HX));
				strBuf.append(pD2.toMathML(HX.qK(1, false)));
				strBuf.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
			}
			// Empty when the count is neither 2 nor 3, or when three arguments match neither type
			// pair.
			return strBuf.ex();
		}
	}
}
