using System.Text;

namespace quaberia
{
	/// <summary>
	/// Binary form only. Writes left | right inside an mrow; any other child count yields an empty
	/// string.
	/// </summary>
	public class YC : LC
	{
		public override string qD(TJ context)
		{
			StringBuilder sb = new StringBuilder("");
			if (us().Eba() == 2)
			{
				sb.Append(WJ.rL(context) + "<mrow" + WJ.sL(">", context));
				LC mf = (LC) us().get(0);
				sb.Append(mf.qD(context.qK(1, true)));
				sb.Append(WJ.rL(context.pK(1)) + "<mo>|</mo" + WJ.sL(">", context));
				LC mf2 = (LC) us().get(1);
				sb.Append(mf2.qD(context.qK(1, true)));
				sb.Append(WJ.rL(context) + "</mrow" + WJ.sL(">", context));
			}
			return sb.ToString();
		}
	}

}
