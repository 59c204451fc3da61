using System;

namespace quaberia
{

	public class ScriptWriter : ElementWriter
	{
		public override string ToLatex(MathMLElement DX, DN v9)
		{
			if (DX is SubSuperscriptElement)
			{
				SubSuperscriptElement node = (SubSuperscriptElement) DX;
				// Here sub holds the converted base, sup the superscript and cpt the subscript,
				// each braced by ToBlock.
				string sub = ToBlock(node.GetBase(), v9);
				string sup = ToBlock(node.GetSuperscript(), v9);
				string cpt = ToBlock(node.GetSubscript(), v9);

				// \nolimits is written only when MathMLElement.IsTextStyleLargeOperator is false and MathMLElement.IsLargeOperator is true for the base.
				if (! MathMLElement.IsTextStyleLargeOperator(node.GetBase()) && MathMLElement.IsLargeOperator(node.GetBase()))
				{
					// With braced texts A, B and C for base, subscript and superscript, this gives
					// " A\nolimits_B^C ", and the else branch gives " A_B^C ".
					return " " + sub + "\\nolimits_" + cpt + "^" + sup + " ";
				}
				else
				{
					return " " + sub + "_" + cpt + "^" + sup + " ";
				}
			}
			else if (DX is SuperscriptElement)
			{
				SuperscriptElement node = (SuperscriptElement) DX;
				string sub = ToBlock(node.GetBase(), v9);
				string sup = ToBlock(node.GetSuperscript(), v9);

				if (! MathMLElement.IsTextStyleLargeOperator(node.GetBase()) && MathMLElement.IsLargeOperator(node.GetBase()))
				{
					return " " + sub + "\\nolimits^" + sup + " ";
				}
				else
				{
					return " " + sub + "^" + sup + " ";
				}
			}
			else if (DX is SubscriptElement)
			{
				SubscriptElement node = (SubscriptElement) DX;
				string sub = ToBlock(node.GetBase(), v9);
				string cpt = ToBlock(node.GetSubscript(), v9);

				if (! MathMLElement.IsTextStyleLargeOperator(node.GetBase()) && MathMLElement.IsLargeOperator(node.GetBase()))
				{
					return " " + sub + "\\nolimits_" + cpt + " ";
				}
				else
				{
					return " " + sub + "_" + cpt + " ";
				}
			}
			else if (DX is UnderElement)
			{
				UnderElement node = (UnderElement) DX;
				string sub = ToBlock(node.GetBase(), v9);
				string cpt = ToBlock(node.GetUnderscript(), v9);

				// MathMLElement.IsTextStyleLargeOperator on the base is tested first, so such a base keeps \limits even under a
				// brace character.
				if (MathMLElement.IsTextStyleLargeOperator(node.GetBase()))
				{
					// Under a base that is not a text-style large operator, an underscript holding
					// the brace character drops the script text and braces only the base.
					return " " + sub + "\\limits_" + cpt + " ";
				}
				else if (MathMLElement.HoldsText(node.GetUnderscript(), "︸"))
				{
					return " \\underbrace" + LatexDispatcher.Brace(sub) + " ";
				}
				else
				{
					return " " + sub + "_" + cpt + " ";
				}
			}
			else if (DX is OverElement)
			{
				OverElement node = (OverElement) DX;
				string sub = ToBlock(node.GetBase(), v9);
				string sup = ToBlock(node.GetOverscript(), v9);

				// The overscript is compared after ToBlock has converted and braced it, so these
				// two values decide \bar before any large-operator test.
				if ("\\oline".Equals(sup) || "\\textasciimacron".Equals(sup))
				{
					return " \\bar{" + sub + "}";
				}
				else if (MathMLElement.IsTextStyleLargeOperator(node.GetBase()))
				{
					return " " + sub + "\\limits^" + sup + " ";
				}
				else if (MathMLElement.HoldsText(node.GetOverscript(), "︷"))
				{
					return " \\overbrace" + LatexDispatcher.Brace(sub) + " ";
				}
				else if (MathMLElement.HoldsChar(node.GetOverscript(), 8407) || MathMLElement.HoldsChar(node.GetOverscript(), 8594))
				{
					return " \\vec" + LatexDispatcher.Brace(sub) + " ";
				}
				else
				{
					return " " + sub + "^" + sup + " ";
				}
			}
			else if (DX is UnderOverElement)
			{
				UnderOverElement node = (UnderOverElement) DX;
				string sub = ToBlock(node.GetBase(), v9);
				string sup = ToBlock(node.GetOverscript(), v9);
				string cpt = ToBlock(node.GetUnderscript(), v9);

				if (MathMLElement.IsTextStyleLargeOperator(node.GetBase()))
				{
					return " " + sub + "\\limits_" + cpt + "^" + sup + " ";
				}
				else
				{
					// The plain case writes the superscript before the subscript, " A^C_B ".
					return " " + sub + "^" + sup + "_" + cpt + " ";
				}
			}
			else if (DX is MultiscriptsElement)
			{
				MultiscriptsElement node = (MultiscriptsElement) DX;
				// Bx gives the base; Ax and zx give the two left-script lists, each converted to
				// one text.
				string btxString = ToTeX(node.Bx(), v9);
				string leftsup = ListToTeX(node.Ax(), v9);
				string leftsub = ListToTeX(node.zx(), v9);

				string str = "";
				// \prescript is used as soon as either left list gives text; the empty side is
				// written as {}.
				if (leftsup.Length > 0 || leftsub.Length > 0)
				{
					str = " \\prescript{" + leftsub + "}{" + leftsup + "}{" + btxString + "}";
				}
				else
				{
					str = " " + btxString;
				}

				// The loop bound comes from Cx, so Dx must have at least as many entries; index n
				// pairs Cx entry n with Dx entry n.
				for (int n = 0; n < node.Cx().size(); n++)
				{
					MathMLElement rightsup = (MathMLElement) node.Dx().get(n);
					MathMLElement rightsub = (MathMLElement) node.Cx().get(n);

					string str3 = ToTeX(rightsup, v9);
					string str4 = ToTeX(rightsub, v9);

					// A pair part that converts to an empty text writes no script mark, so an
					// empty entry is skipped.
					if (str4.Length > 0)
					{
						str = str + "^" + LatexDispatcher.BraceArgument(str4);
					}
					if (str3.Length > 0)
					{
						str = str + "_" + LatexDispatcher.BraceArgument(str3);
					}
				}
				return str + " ";
			}

			// Element types not tested above produce an empty string.
			return "";
		}

		private string ListToTeX(XP list, DN context)
		{
			// The nested context is taken before the empty test; a null or empty list gives "".
			DN newCtx = context.Ry();
			if (list == null || list.size() == 0)
			{
				return "";
			}
			else
			{
				string str = "";
				for (int n = 0; n < list.size(); n++)
				{
					MathMLElement item = (MathMLElement) list.get(n);
					str += LatexDispatcher.ToLatex(item, newCtx);
				}
				// WJ.eL runs once on the joined text of all items, not on each item.
				str = WJ.eL(str);
				return str;
			}
		}

		private string ToTeX(MathMLElement node, DN context)
		{
			DN newCtx = context.Ry();
			string btxString = LatexDispatcher.ToLatex(node, newCtx);
			btxString = WJ.eL(btxString);
			return btxString;
		}

		/// <summary>
		/// ToBlock gives the braced form that the script marks above are built from; ToTeX gives
		/// the unbraced form.
		/// </summary>
		private string ToBlock(MathMLElement node, DN context)
		{
			string str = ToTeX(node, context);
			str = LatexDispatcher.BraceArgument(str);
			return str;
		}
		

		/// <summary>
		/// Office math markup for a prescript element at indent level Q7
		/// </summary>
		public override string parseMath(MathMLElement E1, int Q7, CN w9)
		{
			// The cast takes only a MultiscriptsElement; Ax and zx each need at least one entry,
			// and only their first entries are written.
			MultiscriptsElement e = (MultiscriptsElement) E1;
			AQ sb = new AQ("");

			// The sPre block holds sPrePr with an empty ctrlPr, then sub from Ax, sup from zx and
			// e from Bx, each content two levels deeper.
			sb.append(rL(Q7) + "<" + w9.mR()+ "sPre>\n");

			sb.append(rL(Q7 + 1) + "<" + w9.mR()+ "sPrePr>\n");
			sb.append(rL(Q7 + 2) + "<" + w9.mR()+ "ctrlPr>\n");
			sb.append(rL(Q7 + 2) + "</" + w9.mR()+ "ctrlPr>\n");
			sb.append(rL(Q7 + 1) + "</" + w9.mR()+ "sPrePr>\n");

			MathMLElement sub = (MathMLElement) e.Ax().get(0);
			sb.append(rL(Q7 + 1) + "<" + w9.mR()+ "sub>\n");
			sb.append(OfficeMathConverter.ToOfficeMath(sub, Q7 + 2, NestedSettings(w9)));
			sb.append(rL(Q7 + 1) + "</" + w9.mR()+ "sub>\n");

			MathMLElement sup = (MathMLElement) e.zx().get(0);
			sb.append(rL(Q7 + 1) + "<" + w9.mR()+ "sup>\n");
			// The sup part is written with ScriptSettings, the others with NestedSettings.
			sb.append(OfficeMathConverter.ToOfficeMath(sup, Q7 + 2, ScriptSettings(w9)));
			sb.append(rL(Q7 + 1) + "</" + w9.mR()+ "sup>\n");

			sb.append(rL(Q7 + 1) + "<" + w9.mR()+ "e>\n");
			sb.append(OfficeMathConverter.ToOfficeMath(e.Bx(), Q7 + 2, NestedSettings(w9)));
			sb.append(rL(Q7 + 1) + "</" + w9.mR()+ "e>\n");

			sb.append(rL(Q7) + "</" + w9.mR()+ "sPre>\n");

			w9.tR(false);
			return sb.ex();
		}
	}
}
