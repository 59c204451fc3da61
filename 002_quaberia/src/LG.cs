using System.Text;

namespace quaberia
{

	/// <summary>
	/// Expects at least two children. Writes left ⊈ right inside an mrow, and any extra children
	/// are ignored.
	/// </summary>
	public class LG : LC
	{
		public override string toMathML(TJ context)
		{
			LC left = (LC) getContents().get(0);
			LC right = (LC) getContents().get(1);
			StringBuilder sb = new StringBuilder("");
			sb.Append(WJ.tabs(context) + "<mrow" + WJ.nextLine(">", context));
			sb.Append(left.toMathML(context.tab(1)));
			sb.Append(WJ.tabs(context.tab(1)) + "<mo>&#x2288;</mo" + WJ.nextLine(">", context));
			sb.Append(right.toMathML(context.tab(1)));
			sb.Append(WJ.tabs(context) + "</mrow" + WJ.nextLine(">", context));
			return sb.ToString();
		}
	}

}
