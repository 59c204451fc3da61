/*
 * Renders as an empty mrow, ignoring every argument and the indent.
 */
namespace quaberia
{

	public class KE : OpenMathWriter
	{

		public override string toMathML(TJ indent)
		{
			return "<mrow></mrow>";
		}
	}

}
