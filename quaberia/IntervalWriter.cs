/*
 * Renders a two-argument interval as a MathML mfenced element whose open and close fences come
 * from the constructor, so one class covers open, closed and half-open intervals.
 */
namespace quaberia
{
	public class IntervalWriter : OpenMathWriter
	{
		private string open;

		private string close;

		public IntervalWriter(string openFence, string closeFence)
		{
			open = openFence;
			close = closeFence;
		}

		public override string toMathML(TJ options)
		{
			AQ builder = new AQ("");
			builder.append(WJ.rL(options) + "<mfenced open='" + open + "' close='" + close + "'" + WJ.sL(">", options));
			OpenMathWriter lower = (OpenMathWriter)getArguments().@get(0);
			// Only arguments 0 and 1 are written, as lower then upper bound; any further arguments
			// are ignored.
			builder.append(lower.toMathML(options.pK(1)));
			OpenMathWriter upper = (OpenMathWriter)getArguments().@get(1);
			builder.append(upper.toMathML(options.pK(1)));
			builder.append(WJ.rL(options) + "</mfenced" + WJ.sL(">", options));
			return builder.ex();
		}
	}

}
