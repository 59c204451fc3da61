namespace quaberia
{
	/// <summary>
	/// Writer of root (arith1): the radicand and the degree (an ME
	/// qualifier, or else the second argument). A square root (no degree, or degree 2) is written
	/// as msqrt, any other as mroot.
	/// </summary>
	public class NthRootWriter : OpenMathWriter
	{
		public override string toMathML(TJ format)
		{
			OpenMathWriter radicand = null;
			OpenMathWriter degree = null;
			for (int i = 0; i < getArguments().size(); i++)
			{
				OpenMathWriter child = (OpenMathWriter)getArguments().@get(i);
				if (child is DegreeWriter && degree == null)
				{
					degree = (OpenMathWriter)child.getArguments().@get(0);
				}
				else if (radicand == null)
				{
					radicand = child;
				}
				else if (degree == null)
				{
					degree = child;
				}
			}
			if (radicand == null)
			{
				return "";
			}
			AQ output = new AQ("");
			if (degree == null || "2".Equals(degree.getText()))
			{
				output.append(WJ.rL(format) + "<msqrt" + WJ.sL(">", format));
				output.append(radicand.toMathML(format.pK(1)));
				output.append(WJ.rL(format) + "</msqrt" + WJ.sL(">", format));
				return output.ex();
			}
			output.append(WJ.rL(format) + "<mroot" + WJ.sL(">", format));
			output.append(radicand.toMathML(format.pK(1)));
			output.append(degree.toMathML(format.pK(1)));
			output.append(WJ.rL(format) + "</mroot" + WJ.sL(">", format));
			return output.ex();
		}
	}
}
