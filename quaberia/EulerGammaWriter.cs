/*
 * Writes Euler's constant as a MathML mi element showing gamma.
 */
namespace quaberia
{
	public class EulerGammaWriter : OpenMathWriter
	{
		public override string toMathML(TJ context)
		{
			return WJ.rL(context) + "<mi>&gamma;</mi" + WJ.sL(">", context);
		}
	}
}
