/*
 * Writes a math element in two forms: ToLatex passes straight to LatexDispatcher, and parseMath
 * wraps each child's Office Math output in one oMath element whose tags carry the wmlmathns.mR()
 * prefix and rL(nest) indentation.
 */
using System.Text;

namespace quaberia
{

	public class MathWriter : StyleWriter
	{
		public override string ToLatex(MathMLElement node, DN settings)
		{
			return LatexDispatcher.ToLatex(node, settings);
		}

		public override string parseMath(MathMLElement node, int nest, CN wmlmathns)
		{
			MathElement math = (MathElement) node;
			StringBuilder sb = new StringBuilder("");
			sb.Append(rL(nest) + "<" + wmlmathns.mR() + "oMath>\n");
			wmlmathns.tR(true);
			XP contents = math.us();
			// One child and several children give the same output, each converted one level
			// deeper; with no children only the opening and closing tags are written.
			if (contents.size() == 1)
			{
				MathMLElement child = (MathMLElement) contents.get(0);
				sb.Append(OfficeMathConverter.ToOfficeMath(child, nest + 1, wmlmathns));
			}
			else if (contents.size() > 1)
			{
				for (int i = 0; i < contents.size(); i++)
				{
					MathMLElement child = (MathMLElement) contents.get(i);
					sb.Append(OfficeMathConverter.ToOfficeMath(child, nest + 1, wmlmathns));
				}
			}
			sb.Append(rL(nest) + "</" + wmlmathns.mR() + "oMath>\n");
			return sb.ToString();
		}
	}

}
