namespace quaberia
{
	/// <summary>
	/// Writer of transpose (linalg1): the argument with a superscript T.
	/// </summary>
	public class TransposeWriter : OpenMathWriter
	{
		public override string toMathML(TJ format)
		{
			if (getArguments().size() == 0)
			{
				return "";
			}
			OpenMathWriter child = (OpenMathWriter)getArguments().@get(0);
			AQ output = new AQ("");
			output.append(WJ.rL(format) + "<msup" + WJ.sL(">", format));
			output.append(child.toMathML(format.qK(1, true)));
			output.append(WJ.rL(format.pK(1)) + "<mi>T</mi" + WJ.sL(">", format));
			output.append(WJ.rL(format) + "</msup" + WJ.sL(">", format));
			return output.ex();
		}
	}
}
