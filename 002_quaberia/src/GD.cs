using quaberia;

namespace quaberia
{
	/// <summary>
	/// The Limit class expresses limit elements in MathML.
	/// </summary>
	public class GD : LC
	{

		/// <summary>
		/// Gets a content MathML element.
		/// </summary>
		/// <param name="HX">  an indent width for child elements. </param>
		/// <returns> a math element data. </returns>
		public override string qD(TJ HX)
		{
			AQ strBuf = new AQ("");
			if (us().Eba() == 3)
			{
				LC pD = (LC) us().@get(0);
				LC pD2 = (LC) us().@get(2);

				// A degree child gives lim with var → degree below it; a condition child puts the
				// condition below; the lambda must hold a variable and a body.
				if (pD is CD && pD2 is VC)
				{
					CD degree = (CD) pD;
					VC lambda = (VC) pD2;
					if (lambda.us().Eba() < 2)
					{
						// An incomplete lambda or a degree with no child writes nothing at all.
						return "";
					}

					if (degree.us().Eba() < 1)
					{
						return "";
					}

					LC degreeVar = (LC) degree.us().@get(0);
					LC lambdaVar = (LC) lambda.us().@get(0);
					LC lambdaVal = (LC) lambda.us().@get(1);

					strBuf.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
					strBuf.append(WJ.rL(HX.pK(1)) + "<munder" + WJ.sL(">", HX));
					strBuf.append(WJ.rL(HX.pK(2)) + "<mo>lim</mo" + WJ.sL(">", HX));
					strBuf.append(WJ.rL(HX.pK(2)) + "<mrow" + WJ.sL(">", HX));
					strBuf.append(lambdaVar.qD(HX.pK(3)));
					strBuf.append(WJ.rL(HX.pK(3)) + "<mo>&#x2192;</mo" + WJ.sL(">", HX));
					strBuf.append(degreeVar.qD(HX.pK(3)));
					strBuf.append(WJ.rL(HX.pK(2)) + "</mrow" + WJ.sL(">", HX));
					strBuf.append(WJ.rL(HX.pK(1)) + "</munder" + WJ.sL(">", HX));
					strBuf.append(lambdaVal.qD(HX.pK(1)));
					strBuf.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
				}
				else if (pD is QC && pD2 is VC)
				{
					QC condition = (QC) pD;
					VC lambda = (VC) pD2;
					if (lambda.us().Eba() < 2)
					{
						return "";
					}

					LC lambdaVar = (LC) lambda.us().@get(0);
					LC lambdaVal = (LC) lambda.us().@get(1);

					strBuf.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
					strBuf.append(WJ.rL(HX.pK(1)) + "<munder" + WJ.sL(">", HX));
					strBuf.append(WJ.rL(HX.pK(2)) + "<mo>lim</mo" + WJ.sL(">", HX));
					strBuf.append(condition.qD(HX.pK(2)));
					strBuf.append(WJ.rL(HX.pK(1)) + "</munder" + WJ.sL(">", HX));
					strBuf.append(lambdaVal.qD(HX.pK(1)));
					strBuf.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
				}
			}
			else if (us().Eba() == 2)
			{
				LC pD = (LC) us().@get(0);
				LC pD2 = (LC) us().@get(1);
				strBuf.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
				strBuf.append(pD.qD(HX.qK(1, false)));
				strBuf.append(WJ.rL(HX.pK(1)) + "<mo>&#x2192;</mo" + WJ.sL(">", HX));
				strBuf.append(pD2.qD(HX.qK(1, false)));
				strBuf.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
			}
			// Any other child count, or a three-child form that is neither shape, gives an empty
			// string.
			return strBuf.ex();
		}
	}
}
