using System;
namespace quaberia
{
	public class TE:OpenMathWriter
	{
		public override System.String toMathML(TJ hx0)
		{
			return (WJ.rL(hx0) + "<mi>&ExponentialE;</mi" + WJ.sL(">", hx0));
		}
	}
}
