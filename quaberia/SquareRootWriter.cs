/*
 * Converts a square root two ways. ToLatex passes the base row's LaTeX through WJ.eL and wraps it
 * in \sqrt{}. parseMath writes an Office Math rad element whose e element holds each child,
 * converted at depth + 2. oMaths.tR is set true before the children are converted and false after
 * the closing tags, so the flag is on only during that conversion.
 */
namespace quaberia
{
	public class SquareRootWriter : RowWriter
	{
		public override string ToLatex(MathMLElement node, DN options)
		{
			string mstr = base.ToLatex(node, options);
			mstr = WJ.eL(mstr);
			return "\\sqrt{" + mstr + "}";
		}

		public override string parseMath(MathMLElement node, int depth, CN oMaths)
		{
			AQ buf = new AQ("");
			buf.append(rL(depth) + "<" + oMaths.mR() + "rad>\n");
			buf.append(rL(depth + 1) + "<" + oMaths.mR() + "radPr>\n");
			// degHide on, together with the empty deg element below, shows the radical without an
			// index, as a plain square root.
			buf.append(rL(depth + 2) + "<" + oMaths.mR() + "degHide m:val=\"on\"/>\n");
			buf.append(rL(depth + 2) + "<" + oMaths.mR() + "ctrlPr>\n");
			buf.append(rL(depth + 2) + "</" + oMaths.mR() + "ctrlPr>\n");
			buf.append(rL(depth + 1) + "</" + oMaths.mR() + "radPr>\n");
			buf.append(rL(depth + 1) + "<" + oMaths.mR() + "deg/>\n");
			buf.append(rL(depth + 1) + "<" + oMaths.mR() + "e>\n");
			oMaths.tR(true);
			XP children = node.us();
			for (int i = 0; i < children.size(); i++)
			{
				MathMLElement child = (MathMLElement) children.get(i);
				// Each child is converted with NestedSettings(oMaths), not with oMaths itself.
				buf.append(OfficeMathConverter.ToOfficeMath(child, depth + 2, NestedSettings(oMaths)));
			}
			buf.append(rL(depth + 1) + "</" + oMaths.mR() + "e>\n");
			buf.append(rL(depth) + "</" + oMaths.mR() + "rad>\n");
			oMaths.tR(false);
			return buf.ex();
		}
	}
}
