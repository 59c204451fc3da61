/*
 * Emits a lone mo element reading true, built with pK(1) options and no wrapper.
 */
namespace quaberia
{
	public class TrueWriter : OpenMathWriter
	{
		public override string toMathML(TJ options)
		{
			AQ builder = new AQ("");
			builder.append(WJ.rL(options.pK(1)) + "<mo>true</mo" + WJ.sL(">", options));
			return builder.ex();
		}
	}

}
