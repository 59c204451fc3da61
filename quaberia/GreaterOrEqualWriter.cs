/*
 * Renders a chain of arguments as one MathML row with a ≥ operator between neighbours.
 */
namespace quaberia
{
	/// <summary>
	/// Inequalities notation
	/// </summary>
	public class GreaterOrEqualWriter : OpenMathWriter
	{
		public override string toMathML(TJ HX)
		{
			AQ buf = new AQ("");

			for (int n = 0; n < this.getArguments().size(); n++)
			{
				// Only arguments after the first get an operator in front, so a, b, c gives a ≥ b
				// ≥ c.
				if (n > 0)
				{
					buf.append(WJ.rL(HX.pK(1)) + "<mo>&#x2265;</mo" + WJ.sL(">", HX));
				}
				OpenMathWriter mb = (OpenMathWriter) this.getArguments().get(n);
				buf.append(mb.toMathML(HX.pK(1)));
			}

			return wrapInRow(buf.ex(), HX);
		}
	}

}
