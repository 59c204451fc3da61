using System.Text;

namespace quaberia
{
	/// <summary>
	/// Unary minus. Output is produced only for exactly one child; the style is still applied to an
	/// empty result.
	/// </summary>
	public class XB : LC
	{
		public override string qD(TJ context)
		{
			StringBuilder sb = new StringBuilder("");
			if (us().Eba() == 1)
			{
				sb.Append(WJ.rL(context.pK(1)) + "<mo>-</mo" + WJ.sL(">", context));
				LC mf = (LC) us().get(0);
				sb.Append(mf.qD(context.pK(1)));
			}
			return aE(sb.ToString(), context);
		}
	}

}
