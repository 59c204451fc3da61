/*
 * Writes pi as a MathML mi element, using WJ's indent and line-end helpers.
 */
namespace quaberia
{
	public class PiWriter:OpenMathWriter
	{
		public override string toMathML(TJ format)
		{
			return WJ.rL(format) + "<mi>&pi;</mi" + WJ.sL(">", format);
		}
	}
}
