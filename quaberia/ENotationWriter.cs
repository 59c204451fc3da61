/*
 * Renders a two-argument node as MathML: the first argument, an invisible-times operator, then the
 * settings symbol raised to the second argument, all inside one mrow.
 */
namespace quaberia
{
	public class ENotationWriter : OpenMathWriter
	{
		public override string toMathML(TJ options)
		{
			OpenMathWriter factor = (OpenMathWriter)getArguments().@get(0);
			OpenMathWriter exponent = (OpenMathWriter)getArguments().@get(1);
			string symbol = getSettings().hJ();
			AQ builder = new AQ("");
			builder.append(WJ.rL(options) + "<mrow" + WJ.sL(">", options));
			builder.append(factor.toMathML(options.pK(1)));
			builder.append(WJ.rL(options.pK(1)) + "<mo>&#x2062;</mo" + WJ.sL(">", options));
			builder.append(WJ.rL(options.pK(1)) + "<msup" + WJ.sL(">", options));
			// The symbol from getSettings().hJ() is the msup base, so factor 3 and exponent 5 read
			// as 3 times symbol to the power 5.
			builder.append(string.Format("{0}<mi>{1}</mi{2}", WJ.rL(options.pK(2)), symbol, WJ.sL(">", options)));
			builder.append(exponent.toMathML(options.pK(2)));
			builder.append(WJ.rL(options.pK(1)) + "</msup" + WJ.sL(">", options));
			builder.append(WJ.rL(options) + "</mrow" + WJ.sL(">", options));
			return builder.ex();
		}
	}

}
