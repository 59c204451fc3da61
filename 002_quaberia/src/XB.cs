using System.Text;

namespace quaberia
{
	/// <summary>
	/// Unary minus. Output is produced only for exactly one child; the style is still applied to an
	/// empty result.
	/// </summary>
	public class XB : LC
	{
		public override string toMathML(TJ context)
		{
			StringBuilder sb = new StringBuilder("");
			if (getContents().size() == 1)
			{
				sb.Append(WJ.tabs(context.tab(1)) + "<mo>-</mo" + WJ.nextLine(">", context));
				LC mf = (LC) getContents().get(0);
				sb.Append(mf.toMathML(context.tab(1)));
			}
			return addStyle(sb.ToString(), context);
		}
	}

}
