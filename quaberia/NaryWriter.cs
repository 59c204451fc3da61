/*
 * Writes a NaryElement as Office Math nary markup. A naryPr block comes first: chr is omitted for
 * ∫, limLoc comes from Mx(), and supHide or subHide is added when Wx() or Sx() is set. Then sub,
 * sup and e follow, each converted through OfficeMathConverter two levels deeper. A set hide flag
 * writes an empty sub or sup element, and that child is never read.
 */
namespace quaberia
{

	public class NaryWriter : ElementWriter
	{

		public override string parseMath(MathMLElement E1, int Q7, CN w9)
		{
			NaryElement nary = (NaryElement) E1;
			AQ sb = new AQ("");
			sb.append(rL(Q7) + "<" + w9.mR() + "nary>\n");
			sb.append(rL(Q7 + 1) + "<" + w9.mR() + "naryPr>\n");
			if (!"∫".Equals(nary.Ox()))
			{
				sb.append(rL(Q7 + 2) + "<" + w9.mR() + "chr m:val=\"" + nary.Ox() + "\"/>\n");
			}
			sb.append(rL(Q7 + 2) + "<" + w9.mR() + "limLoc m:val=\"" + nary.Mx() + "\"/>\n");
			if (nary.Wx())
			{
				sb.append(rL(Q7 + 2) + "<" + w9.mR() + "supHide m:val=\"on\"/>\n");
			}
			if (nary.Sx())
			{
				sb.append(rL(Q7 + 2) + "<" + w9.mR() + "subHide m:val=\"on\"/>\n");
			}
			sb.append(rL(Q7 + 2) + "<" + w9.mR() + "ctrlPr>\n");
			sb.append(rL(Q7 + 2) + "</" + w9.mR() + "ctrlPr>\n");
			sb.append(rL(Q7 + 1) + "</" + w9.mR() + "naryPr>\n");
			// When Sx() is true the subscript is hidden, so Qx() is not converted at all.
			if (nary.Sx())
			{
				sb.append(rL(Q7 + 1) + "<" + w9.mR() + "sub/>\n");
			}
			else
			{
				sb.append(rL(Q7 + 1) + "<" + w9.mR() + "sub>\n");
				sb.append(OfficeMathConverter.ToOfficeMath((MathMLElement)nary.Qx(), Q7 + 2, NestedSettings(w9)));
				sb.append(rL(Q7 + 1) + "</" + w9.mR() + "sub>\n");
			}
			if (nary.Wx())
			{
				sb.append(rL(Q7 + 1) + "<" + w9.mR() + "sup/>\n");
			}
			else
			{
				sb.append(rL(Q7 + 1) + "<" + w9.mR() + "sup>\n");
				sb.append(OfficeMathConverter.ToOfficeMath((MathMLElement)nary.Ux(), Q7 + 2, NestedSettings(w9)));
				sb.append(rL(Q7 + 1) + "</" + w9.mR() + "sup>\n");
			}
			sb.append(rL(Q7 + 1) + "<" + w9.mR() + "e>\n");
			sb.append(OfficeMathConverter.ToOfficeMath((MathMLElement)nary.Yx(), Q7 + 2, NestedSettings(w9)));
			sb.append(rL(Q7 + 1) + "</" + w9.mR() + "e>\n");
			sb.append(rL(Q7) + "</" + w9.mR() + "nary>\n");
			w9.tR(false);
			return sb.ex();
		}
	}
}
