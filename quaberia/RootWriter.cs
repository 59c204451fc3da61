/*
 * Converts a root element to LaTeX as \sqrt with an optional degree, and to Office Math as a rad
 * element. Both methods take the degree from GetIndex and the radicand from GetBase, so
 * ApplyContext must have run on the element first.
 */
namespace quaberia
{

	public class RootWriter : ElementWriter
	{

		public override string ToLatex(MathMLElement element, DN options)
		{
		RootElement vl = (RootElement) element;
		// GetIndex() is the root degree and GetBase() the radicand, as in the deg and e elements below.
		string s = LatexDispatcher.ToLatex(vl.GetIndex(), options);
		s = WJ.eL(s);
		string s1 = LatexDispatcher.ToLatex(vl.GetBase(), options);
		s1 = WJ.eL(s1);
		// Each part is converted and then passed through WJ.eL before it is wrapped; converted
		// texts 3 and x give \sqrt[3]{x}.
		return "\\sqrt[" + s + "]{" + s1 + "}";
		}

		public override string parseMath(MathMLElement element, int level, CN context)
		{
		RootElement vl = (RootElement) element;
		AQ buf = new AQ("");
		// Writes rad with an empty ctrlPr inside radPr, then deg and e; each tag is indented
		// through rL at its nesting level.
		buf.append(rL(level) + "<" + context.mR() + "rad>\n");
		buf.append(rL(level + 1) + "<" + context.mR() + "radPr>\n");
		buf.append(rL(level + 2) + "<" + context.mR() + "ctrlPr>\n");
		buf.append(rL(level + 2) + "</" + context.mR() + "ctrlPr>\n");
		buf.append(rL(level + 1) + "</" + context.mR() + "radPr>\n");
		buf.append(rL(level + 1) + "<" + context.mR() + "deg>\n");
		// Both the degree and the radicand are written two levels deeper than rad, with
		// NestedSettings built from the same context.
		buf.append(OfficeMathConverter.ToOfficeMath(vl.GetIndex(), level + 2, NestedSettings(context)));
		buf.append(rL(level + 1) + "</" + context.mR() + "deg>\n");
		buf.append(rL(level + 1) + "<" + context.mR() + "e>\n");
		buf.append(OfficeMathConverter.ToOfficeMath(vl.GetBase(), level + 2, NestedSettings(context)));
		buf.append(rL(level + 1) + "</" + context.mR() + "e>\n");
		buf.append(rL(level) + "</" + context.mR() + "rad>\n");
		context.tR(false);
		return buf.ex();
		}

	}

}
