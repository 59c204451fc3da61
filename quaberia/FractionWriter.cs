namespace quaberia
{

	/// <summary>
	/// The FractionWriter class expresses fractions in LaTeX and OOXML.
	/// </summary>
	public class FractionWriter : ElementWriter
	{
		/// <summary>
		/// Returns the LaTeX form of a fraction.
		/// </summary>
		/// <param name="E1"> a fraction element. </param>
		/// <param name="v9"> the conversion settings. </param>
		/// <returns> the LaTeX form of the fraction. </returns>
		public override string ToLatex(MathMLElement E1, DN v9)
		{
			FractionElement a = (FractionElement) ((object)E1);
			string num_sub = LatexDispatcher.ToLatex(a.GetNumerator(), v9);
			string den_sub = LatexDispatcher.ToLatex(a.GetDenominator(), v9);
			num_sub = WJ.eL(num_sub);
			den_sub = WJ.eL(den_sub);

			string kumikomi;
			// The bevelled form wins, then a 75% mathsize, then a zero line thickness; otherwise
			// the plain fraction is written.
			if (a.dw())
			{
				kumikomi = "\\sfrac{" + num_sub + "}{" + den_sub + "}";
						}
			else if ("75%".Equals(a.GetAttribute("mathsize")))
			{
				kumikomi = "\\cfrac{" + num_sub + "}{" + den_sub + "}";
			}
			else if (a.Zv().Equals("0"))
			{
				// Zero line thickness is written as an array with the numerator above the
				// denominator.
				kumikomi = "\\begin{array}{c}" + num_sub + " \\\\ " + den_sub + "\\end{array}";
			}
			else
			{
				kumikomi = "\\frac{" + num_sub + "}{" + den_sub + "}";
			}
			return WithColor(a, kumikomi);
		}

		/// <summary>
		/// Returns the OOXML data.
		/// </summary>
		/// <param name="Q7"> an indent level </param>
		/// <returns> the OOXML data. </returns>
		public override string parseMath(MathMLElement E1, int Q7, CN w9)
		{
			FractionElement a = (FractionElement) ((object)E1);
			AQ s = new AQ("");
			s.append(rL(Q7) + "<" + w9.mR() + "f>\n");
			s.append(rL(Q7 + 1) + "<" + w9.mR() + "fPr>\n");
			// Bevelled and zero thickness each add a type element; when both hold, both are
			// written.
			if (a.dw())
			{
				s.append(rL(Q7 + 2) + "<" + w9.mR() + "type m:val=\"skw\"/>\n");
			}
			if (a.Zv().Equals("0"))
			{
				s.append(rL(Q7 + 2) + "<" + w9.mR() + "type m:val=\"noBar\"/>\n");
			}
			s.append(rL(Q7 + 2) + "<" + w9.mR() + "ctrlPr>\n");
			s.append(rL(Q7 + 2) + "</" + w9.mR() + "ctrlPr>\n");
			s.append(rL(Q7 + 1) + "</" + w9.mR() + "fPr>\n");
			s.append(rL(Q7 + 1) + "<" + w9.mR() + "num>\n");
			s.append(OfficeMathConverter.ToOfficeMath(a.GetNumerator(), Q7 + 2, NestedSettings(w9)));
			s.append(rL(Q7 + 1) + "</" + w9.mR() + "num>\n");
			s.append(rL(Q7 + 1) + "<" + w9.mR() + "den>\n");
			s.append(OfficeMathConverter.ToOfficeMath(a.GetDenominator(), Q7 + 2, NestedSettings(w9)));
			s.append(rL(Q7 + 1) + "</" + w9.mR() + "den>\n");
			s.append(rL(Q7) + "</" + w9.mR() + "f>\n");
			// Resets the flag in the settings after the fraction is written.
			w9.tR(false);
			return s.ex();
		}
	}
}
