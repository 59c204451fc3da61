namespace quaberia
{
	/// <summary>
	/// Builds MathML for this node: a parenthesised table when the first child is a MatrixRowWriter, or a
	/// bracketed "m_{...} | m_{...} = last ; second-to-last" form when it is an BoundVariableWriter.
	/// </summary>
	public class MatrixWriter : OpenMathWriter
	{
		public override string toMathML(TJ format)
		{
			// No children yields an empty string, not an empty mrow.
			if (getArguments().size() == 0)
			{
				return "";
			}
			AQ result = new AQ("");
			result.append(WJ.rL(format) + "<mrow" + WJ.sL(">", format));
			OpenMathWriter first = (OpenMathWriter)getArguments().@get(0);
			if (first is MatrixRowWriter)
			{
				result.append(WJ.rL(format.pK(1)) + "<mo>(</mo" + WJ.sL(">", format));
				result.append(WJ.rL(format.pK(1)) + "<mtable" + WJ.sL(">", format));
				
				for (int i = 0; i < getArguments().size(); i++)
				{
					OpenMathWriter row = (OpenMathWriter)getArguments().@get(i);
					result.append(row.toMathML(format.qK(2, false)));
				}
				result.append(WJ.rL(format.pK(1)) + "</mtable" + WJ.sL(">", format));
				result.append(WJ.rL(format.pK(1)) + "<mo>)</mo" + WJ.sL(">", format));
			}
			else if (first is BoundVariableWriter)
			{
				
				
				// The BoundVariableWriter branch reads the last two children, so it needs at least two; with one
				// child the index last - 1 is -1.
				int last = getArguments().size() - 1;
				result.append(WJ.rL(format.pK(1)) + "<mo>[</mo" + WJ.sL(">", format));
				// The subscript is built once and appended twice, so both copies always list the
				// same indices.
				AQ subscript = new AQ("");
				subscript.append(WJ.rL(format.pK(1)) + "<msub" + WJ.sL(">", format));
				subscript.append(WJ.rL(format.pK(2)) + "<mi>m</mi" + WJ.sL(">", format));
				subscript.append(WJ.rL(format.pK(2)) + "<mrow" + WJ.sL(">", format));
				for (int i = 0; i < getArguments().size(); i++)
				{
					OpenMathWriter child = (OpenMathWriter)getArguments().@get(i);
					// Only BoundVariableWriter children enter the subscript; the last two children are emitted
					// separately below even if they are also BoundVariableWriter.
					if (child is BoundVariableWriter)
					{
						if (i > 0)
						{
							subscript.append(WJ.rL(format.pK(3)) + "<mo>,</mo" + WJ.sL(">", format));
						}
						subscript.append(child.toMathML(format.qK(3, false)));
					}
				}
				subscript.append(WJ.rL(format.pK(2)) + "</mrow" + WJ.sL(">", format));
				subscript.append(WJ.rL(format.pK(1)) + "</msub" + WJ.sL(">", format));
				
				result.append(subscript.ex());
				
				result.append(WJ.rL(format.pK(1)) + "<mspace width='0.2em'></mspace" + WJ.sL(">", format));
				result.append(WJ.rL(format.pK(1)) + "<mo>|</mo" + WJ.sL(">", format));
				result.append(WJ.rL(format.pK(1)) + "<mspace width='0.2em'></mspace" + WJ.sL(">", format));
				
				result.append(subscript.ex());
				
				result.append(WJ.rL(format.pK(1)) + "<mo>=</mo" + WJ.sL(">", format));
				OpenMathWriter lastChild = (OpenMathWriter)getArguments().@get(last);
				result.append(lastChild.toMathML(format.qK(1, false)));
				result.append(WJ.rL(format.pK(1)) + "<mspace width='0.2em'></mspace" + WJ.sL(">", format));
				result.append(WJ.rL(format.pK(1)) + "<mo>;</mo" + WJ.sL(">", format));
				result.append(WJ.rL(format.pK(1)) + "<mspace width='0.2em'></mspace" + WJ.sL(">", format));
				// The second-to-last child goes after the last one, so output order is the reverse
				// of child order.
				OpenMathWriter previousChild = (OpenMathWriter)getArguments().@get(last - 1);
				result.append(previousChild.toMathML(format.qK(1, false)));
				result.append(WJ.rL(format.pK(1)) + "<mo>]</mo" + WJ.sL(">", format));
			}
			result.append(WJ.rL(format) + "</mrow" + WJ.sL(">", format));
			return result.ex();
		}
	}
	
}
