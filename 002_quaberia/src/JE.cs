using System.Text;

namespace quaberia
{
	/// <summary>
	/// Error form: the first child is written as plain text. Any further children follow a colon as
	/// markup. At least one child must exist.
	/// </summary>
	public class JE : LC
	{
		public override string toMathML(TJ context)
		{
			LC mf = (LC) getContents().get(0);
			StringBuilder sb = new StringBuilder("");
			sb.Append(WJ.tabs(context.tab(1)) + "<merror" + WJ.nextLine(">", context));
			sb.Append(WJ.tabs(context.tab(2)) + "<mtext>" + mf.toString() + "</mtext" + WJ.nextLine(">", context));
			if (getContents().size() > 1)
			{
				sb.Append(WJ.tabs(context.tab(2)) + "<mo>:</mo" + WJ.nextLine(">", context));
				for (int i = 1;i < getContents().size();i++)
				{
					LC mf2 = (LC) getContents().get(i);
					sb.Append(mf2.toMathML(context.tab(2)));
				}
			}
			sb.Append(WJ.tabs(context.tab(1)) + "</merror" + WJ.nextLine(">", context));
			return sb.ToString();
		}
	}

}
