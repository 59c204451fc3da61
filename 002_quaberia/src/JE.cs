using System.Text;

namespace quaberia
{
	/// <summary>
	/// Error form: the first child is written as plain text. Any further children follow a colon as
	/// markup. At least one child must exist.
	/// </summary>
	public class JE : LC
	{
		public override string qD(TJ context)
		{
			LC mf = (LC) us().get(0);
			StringBuilder sb = new StringBuilder("");
			sb.Append(WJ.rL(context.pK(1)) + "<merror" + WJ.sL(">", context));
			sb.Append(WJ.rL(context.pK(2)) + "<mtext>" + mf.xD() + "</mtext" + WJ.sL(">", context));
			if (us().Eba() > 1)
			{
				sb.Append(WJ.rL(context.pK(2)) + "<mo>:</mo" + WJ.sL(">", context));
				for (int i = 1;i < us().Eba();i++)
				{
					LC mf2 = (LC) us().get(i);
					sb.Append(mf2.qD(context.pK(2)));
				}
			}
			sb.Append(WJ.rL(context.pK(1)) + "</merror" + WJ.sL(">", context));
			return sb.ToString();
		}
	}

}
