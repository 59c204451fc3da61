using System.Text;

namespace quaberia
{
	/// <summary>
	/// Writes det, an invisible function application, then the first child. With no children the
	/// output is an empty string.
	/// </summary>
	public class ID : LC
	{
		public override string toMathML(TJ context)
		{
			if (getContents().size() == 0)
			{
				return "";
			}
			StringBuilder sb = new StringBuilder("");
			sb.Append(WJ.tabs(context) + "<mrow" + WJ.nextLine(">", context));
			sb.Append(WJ.tabs(context.tab(1)) + "<mi>det</mi" + WJ.nextLine(">", context));
			sb.Append(WJ.tabs(context.tab(1)) + "<mo>&#x2061;</mo" + WJ.nextLine(">", context));
			LC mf = (LC) getContents().get(0);
			sb.Append(mf.toMathML(context.cloneInc(1, false)));
			sb.Append(WJ.tabs(context) + "</mrow" + WJ.nextLine(">", context));
			return sb.ToString();
		}

	}

}
