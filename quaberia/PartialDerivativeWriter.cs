using System;
namespace quaberia
{
	/// <summary>
	/// Renders a derivative, either as a partial fraction or as a D with a subscript list,
	/// depending on whether the first argument is a ListWriter or a LambdaWriter.
	/// </summary>
	public class PartialDerivativeWriter:OpenMathWriter
	{
		
		public override System.String toMathML(TJ HX)
		{
			XP args = getArguments();
			AQ buf = new AQ("");
			// With no arguments, or a first argument that is neither ListWriter nor LambdaWriter, the result is an
			// empty string.
			if (args.size() > 0)
			{
				OpenMathWriter arg0 = (OpenMathWriter) args.get(0);
				if (arg0 is ListWriter)
				{
					ListWriter fset = (ListWriter) arg0;
					if (args.size() == 2)
					{
						OpenMathWriter expression = (OpenMathWriter) args.get(1);
						if (expression is LambdaWriter)
						{
							LambdaWriter fn = (LambdaWriter) expression;
							int n = fn.getArguments().size();
							// The last child of the function is the expression being
							// differentiated; the children before it are the variables.
							OpenMathWriter exr = (OpenMathWriter) fn.getArguments().get(n - 1);
							buf.append(WJ.rL(HX) + "<mfrac" + WJ.sL(">", HX));
							buf.append(WJ.rL(HX.pK(1)) + "<mrow" + WJ.sL(">", HX));
							// The total order appears as a superscript only when there are two or
							// more variables, so n = 3 gives the exponent 2.
							if (n > 2)
							{
								buf.append(WJ.rL(HX.pK(2)) + "<msup" + WJ.sL(">", HX));
								buf.append(WJ.rL(HX.pK(3)) + "<mo>&#x2202;</mo" + WJ.sL(">", HX));
								buf.append(WJ.rL(HX.pK(3)) + "<mi>" + (n - 1) + "</mi" + WJ.sL(">", HX));
								buf.append(WJ.rL(HX.pK(2)) + "</msup" + WJ.sL(">", HX));
							}
							else
							{
								buf.append(WJ.rL(HX.pK(2)) + "<mo>&#x2202;</mo" + WJ.sL(">", HX));
							}
							buf.append(exr.toMathML(HX.pK(2)));
							buf.append(WJ.rL(HX.pK(1)) + "</mrow" + WJ.sL(">", HX));
							buf.append(WJ.rL(HX.pK(1)) + "<mrow" + WJ.sL(">", HX));
							// For each variable, sD counts how often its 1-based position occurs
							// in fset; that count is the variable's order, and a count of 0 leaves
							// the variable out.
							for (int i = 0; i < n - 1; i++)
							{
								
								int ri = countOccurrences(i + 1, fset);
								OpenMathWriter ei = (OpenMathWriter) fn.getArguments().get(i);
								if (ri > 1)
								{
									buf.append(WJ.rL(HX.pK(3)) + "<mo>&#x2202;</mo" + WJ.sL(">", HX));
									buf.append(WJ.rL(HX.pK(2)) + "<msup" + WJ.sL(">", HX));
									buf.append(ei.toMathML(HX.pK(2)));
									buf.append(WJ.rL(HX.pK(3)) + "<mi>" + (ri) + "</mi" + WJ.sL(">", HX));
									buf.append(WJ.rL(HX.pK(2)) + "</msup" + WJ.sL(">", HX));
								}
								else if (ri > 0)
								{
									buf.append(WJ.rL(HX.pK(2)) + "<mo>&#x2202;</mo" + WJ.sL(">", HX));
									buf.append(ei.toMathML(HX.pK(2)));
								}
							}
							buf.append(WJ.rL(HX.pK(1)) + "</mrow" + WJ.sL(">", HX));
							buf.append(WJ.rL(HX) + "</mfrac" + WJ.sL(">", HX));
						}
						else
						{
							// A non-LambdaWriter expression is written as D with the comma-separated items
							// of fset in the subscript, followed by the expression.
							buf.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
							buf.append(WJ.rL(HX.pK(1)) + "<msub" + WJ.sL(">", HX));
							buf.append(WJ.rL(HX.pK(2)) + "<mi>D</mi" + WJ.sL(">", HX));
							buf.append(WJ.rL(HX.pK(2)) + "<mrow" + WJ.sL(">", HX));
							for (int j = 0; j < fset.getArguments().size(); j++)
							{
								if (j > 0)
								{
									buf.append(WJ.rL(HX.pK(3)) + "<mo>,</mo" + WJ.sL(">", HX));
								}
								OpenMathWriter item = (OpenMathWriter) fset.getArguments().get(j);
								buf.append(item.toMathML(HX.pK(3)));
							}
							buf.append(WJ.rL(HX.pK(2)) + "</mrow" + WJ.sL(">", HX));
							buf.append(WJ.rL(HX.pK(1)) + "</msub" + WJ.sL(">", HX));
							buf.append(expression.toMathML(HX.pK(1)));
							buf.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
						}
					}
				}
				else if (arg0 is LambdaWriter)
				{
					LambdaWriter fset = (LambdaWriter) arg0;
					int n = fset.getArguments().size();
					XP indices = new JavaArrayList();
					// Only BoundVariableWriter children with a non-null tD() value add to the list of indices used
					// to build the total order.
					for (int i = 0; i < n - 1; i++)
					{
						OpenMathWriter index = (OpenMathWriter) fset.getArguments().get(i);
						if (index is BoundVariableWriter)
						{
							BoundVariableWriter idx = (BoundVariableWriter) index;
							System.String sIdx = idx.getDegree();
							if (sIdx != null)
							{
								indices.add(sIdx);
							}
						}
					}
					System.String name = orderMarkup(indices);
					// With no usable index, the order falls back to the variable count, so n = 4
					// gives 3; when n <= 2 no superscript is drawn.
					if (name == null && n > 2)
					{
						name = "<mi>" + (n - 1) + "</mi";
					}
					// An ME among the variables replaces every computed order with its own getText()
					// text; the first one found wins.
					for (int i = 0; i < n - 1; i++)
					{
						OpenMathWriter lc = (OpenMathWriter) fset.getArguments().get(i);
						if (lc is DegreeWriter)
						{
							name = "<mi>" + lc.getText() + "</mi";
							break;
						}
					}
					// This assumes fset has at least one child; an empty fset makes n - 1 equal -1
					// here.
					OpenMathWriter exr = (OpenMathWriter) fset.getArguments().get(n - 1);
					buf.append(WJ.rL(HX) + "<mfrac" + WJ.sL(">", HX));
					buf.append(WJ.rL(HX.pK(1)) + "<mrow" + WJ.sL(">", HX));
					if (name != null)
					{
						buf.append(WJ.rL(HX.pK(2)) + "<msup" + WJ.sL(">", HX));
						buf.append(WJ.rL(HX.pK(3)) + "<mo>&#x2202;</mo" + WJ.sL(">", HX));
						buf.append(WJ.rL(HX.pK(3)) + name + WJ.sL(">", HX));
						buf.append(WJ.rL(HX.pK(2)) + "</msup" + WJ.sL(">", HX));
					}
					else
					{
						buf.append(WJ.rL(HX.pK(2)) + "<mo>&#x2202;</mo" + WJ.sL(">", HX));
					}
					buf.append(exr.toMathML(HX.pK(2)));
					buf.append(WJ.rL(HX.pK(1)) + "</mrow" + WJ.sL(">", HX));
					buf.append(WJ.rL(HX.pK(1)) + "<mrow" + WJ.sL(">", HX));
					for (int i = 0; i < n - 1; i++)
					{
						OpenMathWriter lc = (OpenMathWriter) fset.getArguments().get(i);
						if (lc is BoundVariableWriter)
						{
							buf.append(WJ.rL(HX.pK(2)) + "<mo>&#x2202;</mo" + WJ.sL(">", HX));
							buf.append(lc.toMathML(HX.pK(2)));
						}
					}
					buf.append(WJ.rL(HX.pK(1)) + "</mrow" + WJ.sL(">", HX));
					buf.append(WJ.rL(HX) + "</mfrac" + WJ.sL(">", HX));
				}
			}
			return buf.ex();
		}
		
		/// <summary>
		/// Returns the order markup without its final "&gt;", which callers add through WJ.sL; null
		/// means no order.
		/// </summary>
		private System.String orderMarkup(XP indices)
		{
			if (indices.size() == 0)
			{
				return null;
			}
			else if (indices.size() == 1)
			{
				return "<mi>" + indices.get(0) + "</mi";
			}
			else
			{
				int si = 0;
				System.String name = "";
				bool containsName = false;
				// Numeric indices are added together, and a non-numeric one switches to a symbolic
				// sum: "1","2" gives 3, while "n","2" gives n + 2, with the numeric total added
				// after the names.
				for (int i = 0; i < indices.size(); i++)
				{
					System.String ssi = (System.String) indices.get(i);
					int isi = FN.QR(ssi, - 1);
					if (isi == - 1)
					{
						containsName = true;
						if (name.Length > 0)
						{
							name += "<mo>+</mo>";
						}
						name += "<mi>" + ssi + "</mi>";
					}
					else
					{
						si += isi;
					}
				}
				if (containsName)
				{
					return "<mrow>" + name + (si != 0 ? "<mo>+</mo><mi>" + si + "</mi>" : "") + "</mrow";
				}
				else
				{
					return "<mi>" + si + "</mi";
				}
			}
		}
		
		/// <summary>
		/// Counts the children of CY whose getText() parses to tY; text that fails to parse becomes -1
		/// and so never matches a position of 1 or more.
		/// </summary>
		public static int countOccurrences(int tY, ListWriter CY)
		{
			int positionNum = 0;
			for (int i = 0; i < CY.getArguments().size(); i++)
			{
				
				OpenMathWriter ari = (OpenMathWriter) CY.getArguments().get(i);
				System.String si = ari.getText();
				int ii = FN.QR(si, - 1);
				if (ii == tY)
				{
					positionNum++;
				}
			}
			return positionNum;
		}
	}
}
