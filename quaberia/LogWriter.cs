/*
 * Writes a logarithm as MathML, with the shape chosen by argument count. One argument gives log,
 * the &#x2061; operator, a 0.2em space and the argument, all inside an mrow. Two arguments give
 * log with a subscripted base followed by the operand. Any other count gives a bare log
 * identifier.
 */
namespace quaberia
{
	public class LogWriter : OpenMathWriter
	{
		public override string toMathML(TJ context)
		{
			AQ buf = new AQ("");
			if (getArguments().size() == 1)
			{
				OpenMathWriter y0 = (OpenMathWriter)getArguments().get(0);
				buf.append(WJ.rL(context) + "<mrow" + WJ.sL(">", context));
				buf.append(WJ.rL(context.pK(1)) + "<mi>log</mi" + WJ.sL(">", context));
				// A null single argument still produces an mrow, holding only log.
				if (y0 != null)
				{
					buf.append(WJ.rL(context.pK(1)) + "<mo>&#x2061;</mo" + WJ.sL(">", context));
					buf.append(WJ.rL(context.pK(1)) + "<mspace width='0.2em'></mspace" + WJ.sL(">", context));
					buf.append(y0.toMathML(context.qK(1,true)));
				}
				buf.append(WJ.rL(context) + "</mrow" + WJ.sL(">", context));
			}
			else
			{
				if (getArguments().size() == 2)
				{
					OpenMathWriter z0 = (OpenMathWriter)getArguments().get(0);
					OpenMathWriter a1 = (OpenMathWriter)getArguments().get(1);
					// Arguments can arrive in either order; when the second is a LogBaseWriter
					// they are swapped so z0 is always the base in the msub. For example (x, base
					// 2) renders as log subscript 2 followed by x.
					if (a1 is LogBaseWriter)
					{
						OpenMathWriter temp = z0;
						z0 = a1;
						a1 = temp;
					}
					buf.append(WJ.rL(context) + "<mrow" + WJ.sL(">", context));
					buf.append(WJ.rL(context.pK(1)) + "<msub" + WJ.sL(">", context));
					buf.append(WJ.rL(context.pK(2)) + "<mi>log</mi" + WJ.sL(">", context));
					buf.append(z0.toMathML(context.qK(1,false)));
					buf.append(WJ.rL(context.pK(1)) + "</msub" + WJ.sL(">", context));
					buf.append(WJ.rL(context.pK(1)) + "<mspace width='0.2em'></mspace" + WJ.sL(">", context));
					buf.append(a1.toMathML(context.qK(1,true)));
					buf.append(WJ.rL(context) + "</mrow" + WJ.sL(">", context));
				}
				else
				{
					// With zero arguments, or three or more, no operand is written.
					buf.append(WJ.rL(context.pK(1)) + "<mi>log</mi" + WJ.sL(">", context));
				}
			}
			return buf.ex();
		}
	}
}
