using System.Text;

namespace quaberia
{
	/// <summary>
	/// Binary form only. Writes left | right inside an mrow; any other child count yields an empty
	/// string.
	/// </summary>
	public class YC : LC
	{
		public override string toMathML(TJ context)
		{
			StringBuilder sb = new StringBuilder("");
			if (getContents().size() == 2)
			{
				sb.Append(WJ.tabs(context) + "<mrow" + WJ.nextLine(">", context));
				LC mf = (LC) getContents().get(0);
				sb.Append(mf.toMathML(context.cloneInc(1, true)));
				sb.Append(WJ.tabs(context.tab(1)) + "<mo>|</mo" + WJ.nextLine(">", context));
				LC mf2 = (LC) getContents().get(1);
				sb.Append(mf2.toMathML(context.cloneInc(1, true)));
				sb.Append(WJ.tabs(context) + "</mrow" + WJ.nextLine(">", context));
			}
			return sb.ToString();
		}
	}

}
