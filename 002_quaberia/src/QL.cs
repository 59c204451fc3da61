using System.Text;

namespace quaberia
{

	/// <summary>
	/// Wraps the children in an oMath element and marks math as open before they render, so nested
	/// writers see an open math context. Empty contents yield just the open and close tags.
	/// </summary>
	public class QL : PM
	{
		public override string parseText(Z node, DN settings)
		{
			return EN.parseContents(node, settings);
		}

		public override string parseMath(Z node, int nest, CN wmlmathns)
		{
			Y math = (Y) node;
			StringBuilder sb = new StringBuilder("");
			sb.Append(tabs(nest) + "<" + wmlmathns.getPrefix() + "oMath>\n");
			wmlmathns.setMathOpen(true);
			XP contents = math.getContents();
			if (contents.size() == 1)
			{
				Z child = (Z) contents.get(0);
				sb.Append(AN.parseNode(child, nest + 1, wmlmathns));
			}
			else if (contents.size() > 1)
			{
				for (int i = 0; i < contents.size(); i++)
				{
					Z child = (Z) contents.get(i);
					sb.Append(AN.parseNode(child, nest + 1, wmlmathns));
				}
			}
			sb.Append(tabs(nest) + "</" + wmlmathns.getPrefix() + "oMath>\n");
			return sb.ToString();
		}
	}

}
