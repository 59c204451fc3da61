using System.Text;

namespace quaberia
{

	/// <summary>
	/// Expects at least two children. Writes left ⊈ right inside an mrow, and any extra children
	/// are ignored.
	/// </summary>
	public class LG : LC
	{
		public override string qD(TJ context)
		{
			LC left = (LC) us().get(0);
			LC right = (LC) us().get(1);
			StringBuilder sb = new StringBuilder("");
			sb.Append(WJ.rL(context) + "<mrow" + WJ.sL(">", context));
			sb.Append(left.qD(context.pK(1)));
			sb.Append(WJ.rL(context.pK(1)) + "<mo>&#x2288;</mo" + WJ.sL(">", context));
			sb.Append(right.qD(context.pK(1)));
			sb.Append(WJ.rL(context) + "</mrow" + WJ.sL(">", context));
			return sb.ToString();
		}
	}

}
