using System.Text;

namespace quaberia
{
	/// <summary>
	/// Writes one child with a macron accent above it. Any other child count yields an empty
	/// string.
	/// </summary>
	public class HC : LC
	{
		public override string qD(TJ context)
		{
			StringBuilder sb = new StringBuilder("");
			if (us().Eba() == 1)
			{
				LC mf = (LC) us().get(0);
				sb.Append(WJ.rL(context) + "<mover" + WJ.sL(">", context));
				sb.Append(mf.qD(context.pK(1)));
				sb.Append(WJ.rL(context.pK(1)) + "<mo>&#xaf;</mo" + WJ.sL(">", context));
				sb.Append(WJ.rL(context) + "</mover" + WJ.sL(">", context));
			}
			return sb.ToString();
		}

	}

}
