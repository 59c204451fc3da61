/*
 * Writes exactly two arguments as an msub, with the first as the base and the second as the
 * subscript; any other count gives an empty string.
 */
namespace quaberia
{
	/// <summary>
	/// _ and ^ operations
	/// </summary>
	public class SelectorWriter : OpenMathWriter
	{
		private bool reversed;

		public SelectorWriter(bool b6)
		{
			reversed = b6;
		}

		public override string toMathML(TJ HX)
		{
			if (this.getArguments().size() != 2)
			{
				return "";
			}

			int n = 0;
			int m = 1;
			// Constructed with true, the roles swap: argument 1 becomes the base and argument 0
			// the subscript.
			if (reversed)
			{
				n = 1;
				m = 0;
			}

			AQ buf = new AQ("");

			buf.append(WJ.rL(HX) + "<msub" + WJ.sL(">", HX));
			OpenMathWriter mb = (OpenMathWriter) this.getArguments().get(n);
			buf.append(mb.toMathML(HX.qK(1, false)));
			OpenMathWriter mb1 = (OpenMathWriter) this.getArguments().get(m);
			buf.append(mb1.toMathML(HX.qK(1, false)));
			buf.append(WJ.rL(HX) + "</msub" + WJ.sL(">", HX));

			return buf.ex();
		}
	}

}
