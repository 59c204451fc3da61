/*
 * Defines a LaTeX text-mode node, built on a "textmode" block, that is written as a MathML mtext
 * element, with lN making spaces at either end visible.
 */
namespace quaberia
{
	public class LatexText : LatexBlock
	{
		public LatexText():base("textmode")
		{
			return ;
		}
		
		public override string ToMathML(int indent)
		{
			AQ sb = new AQ("");
			// The rN() string is appended inside the opening tag, right after "<mtext".
			sb.append(fw(indent) + "<mtext" + rN() + ">");
			sb.append(lN(kq()));
			sb.append("</mtext>\n");
			return sb.ex();
		}
		
		/// <summary>
		/// Null text yields "". Only one space at each end is converted: " x " becomes
		/// "&amp;nbsp;x&amp;nbsp;", while a lone " " becomes just "&amp;nbsp;", because after the
		/// first step its last character is ';'.
		/// </summary>
		public override string lN(string text)
		{
			if (text == null)
			{
				return "";
			}
			// A leading or trailing space becomes &nbsp; so it survives in mtext output.
			if (System.StringEx.JavaIndexOf(text, " ") == 0)
			{
				text = "&nbsp;" + System.StringEx.JavaSubstring(text, 1, text.Length);
			}
			if (text.Length > 0 && text.LastIndexOf(" ") == text.Length - 1)
			{
				text = System.StringEx.JavaSubstring(text, 0, text.Length - 1) + "&nbsp;";
			}
			return text;
		}
	}
}
