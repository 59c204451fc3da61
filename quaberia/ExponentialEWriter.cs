/*
 * Writes the exponential constant as a MathML mi using ExponentialE.
 */
using System;
namespace quaberia
{
	public class ExponentialEWriter:OpenMathWriter
	{
		public override System.String toMathML(TJ hx0)
		{
			return (WJ.rL(hx0) + "<mi>&ExponentialE;</mi" + WJ.sL(">", hx0));
		}
	}
}
