/// <summary>
/// ●pow部case output
/// </summary>
namespace quaberia
{
	/// <summary>
	/// Renders first → second with a superscript minus. With any child count other than two, it
	/// returns "".
	/// </summary>
	public class FD : LC
	{

		public override string qD(TJ HX)
		{
			AQ builder = new AQ("");
			if (us().Eba() == 2)
			{
				LC first = (LC) us().get(0);
				LC second = (LC) us().get(1);
				builder.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
				builder.append(first.qD(HX.qK(1, false)));
				builder.append(WJ.rL(HX.pK(1)) + "<mo>&#x2192;</mo" + WJ.sL(">", HX));
				builder.append(WJ.rL(HX.pK(1)) + "<msup" + WJ.sL(">", HX));
				builder.append(second.qD(HX.qK(2, true)));
				// The minus is written as the msup's superscript, after the second operand, which
				// is its base.
				builder.append(WJ.rL(HX.qK(2, true)) + "<mo>-</mo" + WJ.sL(">", HX));
				builder.append(WJ.rL(HX.pK(1)) + "</msup" + WJ.sL(">", HX));
				builder.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
			}
			return builder.ex();
		}
	}
}
