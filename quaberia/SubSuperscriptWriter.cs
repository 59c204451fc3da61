/*
 * Writes a MathML sub-superscript element as an Office Math sSubSup block, with the base,
 * subscript and superscript each converted by OfficeMathConverter two levels deeper than the outer
 * tag and every tag name prefixed by mR().
 */
using System.Text;

namespace quaberia
{

	public class SubSuperscriptWriter : ElementWriter
	{
		public override string parseMath(MathMLElement node, int nest, CN wmlmathns)
		{
			SubSuperscriptElement subSup = (SubSuperscriptElement) node;
			StringBuilder sb = new StringBuilder("");
			sb.Append(rL(nest) + "<" + wmlmathns.mR() + "sSubSup>\n");
			sb.Append(rL(nest + 1) + "<" + wmlmathns.mR() + "e>\n");
			sb.Append(OfficeMathConverter.ToOfficeMath(subSup.GetBase(), nest + 2, NestedSettings(wmlmathns)));
			sb.Append(rL(nest + 1) + "</" + wmlmathns.mR() + "e>\n");
			sb.Append(rL(nest + 1) + "<" + wmlmathns.mR() + "sub>\n");
			sb.Append(OfficeMathConverter.ToOfficeMath(subSup.GetSubscript(), nest + 2, NestedSettings(wmlmathns)));
			sb.Append(rL(nest + 1) + "</" + wmlmathns.mR() + "sub>\n");
			sb.Append(rL(nest + 1) + "<" + wmlmathns.mR() + "sup>\n");
			// The superscript alone is converted with ScriptSettings; the base and subscript get
			// NestedSettings.
			sb.Append(OfficeMathConverter.ToOfficeMath(subSup.GetSuperscript(), nest + 2, ScriptSettings(wmlmathns)));
			sb.Append(rL(nest + 1) + "</" + wmlmathns.mR() + "sup>\n");
			sb.Append(rL(nest) + "</" + wmlmathns.mR() + "sSubSup>\n");
			// tR(false) runs on the passed settings only after all three children are written.
			wmlmathns.tR(false);
			return sb.ToString();
		}
	}

}
