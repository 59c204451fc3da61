using System.Text;

namespace quaberia
{
	/// <summary>
	/// Renders the literal word false as an operator, one tab deeper than the context.
	/// </summary>
	public class ZD : LC
	{
		public override string toMathML(TJ context)
		{
			StringBuilder sb = new StringBuilder("");
			sb.Append(WJ.tabs(context.tab(1)) + "<mo>false</mo" + WJ.nextLine(">", context));
			return sb.ToString();
		}
	}

}
