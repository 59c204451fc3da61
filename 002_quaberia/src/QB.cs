using System;
namespace quaberia
{
	/// <summary> Writer for the minus element.
	/// </summary>
	public class QB:LC
	{
		/// <summary>
		/// One child renders as unary minus and two as binary; any other count writes only what aE
		/// adds around an empty string.
		/// </summary>
		public override System.String qD(TJ hx0)
		{
			AQ sb = new AQ("");
			if (us().Eba() == 1)
			{
				sb.append(WJ.rL(hx0.pK(1)) + "<mo>-</mo" + WJ.sL(">", hx0));
				LC child1 = (LC) us().get(0);
				sb.append(child1.qD(hx0.pK(1)));
			}
			else if (us().Eba() == 2)
			{
				LC child1 = (LC) us().get(0);
				sb.append(child1.qD(hx0.pK(1)));
				sb.append(WJ.rL(hx0.pK(1)) + "<mo>-</mo" + WJ.sL(">", hx0));
				LC child2 = (LC) us().get(1);
				sb.append(child2.qD(hx0.pK(1)));
			}
			return (aE(sb.ex(), hx0));
		}
	}
}
