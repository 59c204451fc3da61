/*
 * Renders a power as an msup element, with the first argument as the base and the second as the
 * superscript. With any other argument count, nothing is appended to the buffer.
 */
namespace quaberia
{
	public class PowerWriter : OpenMathWriter
	{
		public override string toMathML(TJ context)
		{
			AQ buf = new AQ("");
			if (getArguments().size() == 2)
			{
				buf.append(WJ.rL(context) + "<msup" + WJ.sL(">", context));
				OpenMathWriter base1 = (OpenMathWriter)getArguments().get(0);
				// The base and the script both get the same derived context, context.qK(1,true).
				buf.append(base1.toMathML(context.qK(1,true)));
				OpenMathWriter script1 = (OpenMathWriter)getArguments().get(1);
				buf.append(script1.toMathML(context.qK(1,true)));
				buf.append(WJ.rL(context) + "</msup" + WJ.sL(">", context));
			}
			return buf.ex();
		}
	}
}
