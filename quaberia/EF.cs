/*
 * Renders a two-argument object as one MathML table row with three cells: the first argument
 * left-aligned, the word "if" centred, then the second argument left-aligned. The row has no
 * mtable around it, and MathML expects an mtr to sit inside one.
 */
namespace quaberia
{
	public class EF : OpenMathWriter
	{
		/// <summary>
		/// Writes one table row of three cells: the value, the word "if", and the condition.
		/// </summary>
		public override string toMathML(TJ options)
		{
			// Argument 0 is the value and argument 1 is the condition. If either is not an
			// OpenMathWriter, the cast throws InvalidCastException.
			OpenMathWriter value = (OpenMathWriter)getArguments().@get(0);
			OpenMathWriter condition = (OpenMathWriter)getArguments().@get(1);
			AQ builder = new AQ("");
			builder.append(WJ.rL(options) + "<mtr" + WJ.sL(">", options));
			builder.append(WJ.rL(options.pK(1)) + "<mtd columnalign='left'" + WJ.sL(">", options));
			// Children are rendered with options.pK(2), their mtd tags use pK(1), and the mtr tags
			// use the options as passed.
			builder.append(value.toMathML(options.pK(2)));
			builder.append(WJ.rL(options.pK(1)) + "</mtd" + WJ.sL(">", options));
			builder.append(WJ.rL(options.pK(1)) + "<mtd columnalign='center'" + WJ.sL(">", options));
			builder.append(WJ.rL(options.pK(2)) + "<mtext>if</mtext" + WJ.sL(">", options));
			builder.append(WJ.rL(options.pK(1)) + "</mtd" + WJ.sL(">", options));
			builder.append(WJ.rL(options.pK(1)) + "<mtd columnalign='left'" + WJ.sL(">", options));
			builder.append(condition.toMathML(options.pK(2)));
			builder.append(WJ.rL(options.pK(1)) + "</mtd" + WJ.sL(">", options));
			builder.append(WJ.rL(options) + "</mtr" + WJ.sL(">", options));
			return builder.ex();
		}
	}

}
