using System;
namespace quaberia
{
	/// <summary> Writer for logical or.
	/// </summary>
	public class CE:LC
	{
		public override System.String qD(TJ hx0)
		{
			// With two children and a VC second, this is written as a large n-ary or over a bound
			// variable.
			if (us().Eba() == 2)
			{
				LC apply1 = (LC) us().get(1);
				if (apply1 is VC)
				{
					return bE(hx0, us(), "&#x22C1;");
				}
			}
			AQ sb = new AQ("");
			for (int i = 0; i < us().Eba(); i++)
			{
				if (i > 0)
				{
					sb.append(WJ.rL(hx0.pK(1)) + "<mo>&#x2228;</mo" + WJ.sL(">", hx0));
				}
				LC child = ((LC) us().get(i));
				sb.append(child.qD(hx0.qK(1, true)));
			}
			return (aE(sb.ex(), hx0));
		}
	}
}
