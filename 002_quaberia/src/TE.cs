using System;
namespace quaberia
{
	public class TE:LC
	{
		public override System.String qD(TJ hx0)
		{
			return (WJ.rL(hx0) + "<mi>&ExponentialE;</mi" + WJ.sL(">", hx0));
		}
	}
}
