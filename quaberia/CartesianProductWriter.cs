/*
 * Renders a Cartesian product as its factors in argument order, separated by a times sign and
 * wrapped in a row.
 */
namespace quaberia
{
	public class CartesianProductWriter : OpenMathWriter
	{
		/// <summary>
		/// Joins the factors with the times sign U+00D7.
		/// </summary>
		public override string toMathML(TJ options)
		{
			AQ builder = new AQ("");
			for (int i = 0; i < getArguments().size(); i++)
			{
				// The sign goes only between factors: one factor gives no sign, and no factors
				// give nothing to wrap.
				if (i > 0)
				{
					builder.append(WJ.rL(options.pK(1)) + "<mo>&#xd7;</mo" + WJ.sL(">", options));
				}
				OpenMathWriter child = (OpenMathWriter)getArguments().@get(i);
				builder.append(child.toMathML(options.qK(1, true)));
			}
			return wrapInRow(builder.ex(), options);
		}
	}

}
