using System.Text;

namespace quaberia
{

	/// <summary>
	/// Writes base, subscript and superscript in that fixed order. The superscript gets its own
	/// nested namespace variant. The open math flag is cleared afterwards.
	/// </summary>
	public class RM : KL
	{
		public override string parseMath(Z node, int nest, CN wmlmathns)
		{
			AB subSup = (AB) node;
			StringBuilder sb = new StringBuilder("");
			sb.Append(tabs(nest) + "<" + wmlmathns.getPrefix() + "sSubSup>\n");
			sb.Append(tabs(nest + 1) + "<" + wmlmathns.getPrefix() + "e>\n");
			sb.Append(AN.parseNode(subSup.getBase(), nest + 2, nestedNamespace(wmlmathns)));
			sb.Append(tabs(nest + 1) + "</" + wmlmathns.getPrefix() + "e>\n");
			sb.Append(tabs(nest + 1) + "<" + wmlmathns.getPrefix() + "sub>\n");
			sb.Append(AN.parseNode(subSup.getSubscript(), nest + 2, nestedNamespace(wmlmathns)));
			sb.Append(tabs(nest + 1) + "</" + wmlmathns.getPrefix() + "sub>\n");
			sb.Append(tabs(nest + 1) + "<" + wmlmathns.getPrefix() + "sup>\n");
			sb.Append(AN.parseNode(subSup.getSuperscript(), nest + 2, nestedSuperscriptNamespace(wmlmathns)));
			sb.Append(tabs(nest + 1) + "</" + wmlmathns.getPrefix() + "sup>\n");
			sb.Append(tabs(nest) + "</" + wmlmathns.getPrefix() + "sSubSup>\n");
			wmlmathns.setMathOpen(false);
			return sb.ToString();
		}
	}

}
