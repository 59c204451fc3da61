using System.Text;

namespace quaberia
{
	/// <summary>
	/// Writes one child with a macron accent above it. Any other child count yields an empty
	/// string.
	/// </summary>
	public class HC : LC
	{
		public override string toMathML(TJ context)
		{
			StringBuilder sb = new StringBuilder("");
			if (getContents().size() == 1)
			{
				LC mf = (LC) getContents().get(0);
				sb.Append(WJ.tabs(context) + "<mover" + WJ.nextLine(">", context));
				sb.Append(mf.toMathML(context.tab(1)));
				sb.Append(WJ.tabs(context.tab(1)) + "<mo>&#xaf;</mo" + WJ.nextLine(">", context));
				sb.Append(WJ.tabs(context) + "</mover" + WJ.nextLine(">", context));
			}
			return sb.ToString();
		}

	}

}
