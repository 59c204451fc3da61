namespace quaberia
{
	/// <summary>
	/// Base of the content-MathML (OpenMath) writers. ContentDictionaries and the
	/// dictionary factories make one per symbol, OpenMathApplication and OpenMathPresentationNode add the arguments (addArgument) and close it
	/// (vD), and ContentMathConverter writes the whole tree as presentation MathML through toMathML. A writer keeps its
	/// arguments and the settings of the conversion.
	/// The TJ handed to toMathML gives the indent; its primary flag (TJ.qK(n, true)) tells a writer that
	/// it stands as the operand of another one, so a compound result is put in parentheses.
	/// </summary>
	public class OpenMathWriter
	{
		private XP children = new JavaArrayList();

		private FormulaSettings settings;

		public OpenMathWriter()
		{
		}

		public virtual XP getArguments()
		{
			return children;
		}

		/// <summary>
		/// Adds an argument; a missing one (null) is skipped.
		/// </summary>
		public virtual void addArgument(OpenMathWriter child)
		{
			if (child != null)
			{
				children.@add(child);
			}
		}

		/// <summary>
		/// Called when all arguments are in: arguments made without settings take this writer's.
		/// </summary>
		public virtual void closeArguments()
		{
			for (int i = 0; i < children.size(); i++)
			{
				OpenMathWriter child = (OpenMathWriter)children.@get(i);
				if (child.getSettings() == null)
				{
					child.setSettings(settings);
				}
			}
		}

		public virtual FormulaSettings getSettings()
		{
			return settings;
		}

		public virtual void setSettings(FormulaSettings value)
		{
			settings = value;
		}

		/// <summary>
		/// Writes the node as presentation MathML. A symbol without a writer of its own writes
		/// its arguments in a row.
		/// </summary>
		public virtual string toMathML(TJ format)
		{
			return wrapInRow(writeArguments(format), format);
		}

		/// <summary>
		/// The plain text of the node: that of its arguments, in order.
		/// </summary>
		public virtual string getText()
		{
			string text = "";
			for (int i = 0; i < children.size(); i++)
			{
				string part = ((OpenMathWriter)children.@get(i)).getText();
				if (part != null)
				{
					text += part;
				}
			}
			return text;
		}

		/// <summary>
		/// The arguments written one level deeper than the format.
		/// </summary>
		public virtual string writeArguments(TJ format)
		{
			AQ result = new AQ("");
			for (int i = 0; i < children.size(); i++)
			{
				OpenMathWriter child = (OpenMathWriter)children.@get(i);
				result.append(child.toMathML(format.pK(1)));
			}
			return result.ex();
		}

		/// <summary>
		/// Puts written content (one level deeper than the format) in an mrow, with parentheses
		/// when the node is the operand of another one. Empty content stays empty.
		/// </summary>
		public virtual string wrapInRow(string content, TJ format)
		{
			if (content == null || content.Length == 0)
			{
				return "";
			}
			AQ result = new AQ("");
			result.append(WJ.rL(format) + "<mrow" + WJ.sL(">", format));
			if (format.lK())
			{
				result.append(WJ.rL(format.pK(1)) + "<mo>(</mo" + WJ.sL(">", format));
			}
			result.append(content);
			if (format.lK())
			{
				result.append(WJ.rL(format.pK(1)) + "<mo>)</mo" + WJ.sL(">", format));
			}
			result.append(WJ.rL(format) + "</mrow" + WJ.sL(">", format));
			return result.ex();
		}

		/// <summary>
		/// Writes a big operator (sum, product, union ...) over a function: the operator with the
		/// bound variables and the domain (the first argument) below it, then the body of the
		/// function (the last argument, a lambda LambdaWriter, whose last child is the body).
		/// </summary>
		public virtual string writeBigOperator(TJ format, XP args, string op)
		{
			OpenMathWriter domain = (OpenMathWriter)args.@get(0);
			OpenMathWriter function = (OpenMathWriter)args.@get(args.size() - 1);
			XP parts = function.getArguments();
			AQ result = new AQ("");
			result.append(WJ.rL(format) + "<mrow" + WJ.sL(">", format));
			result.append(WJ.rL(format.pK(1)) + "<munder" + WJ.sL(">", format));
			result.append(WJ.rL(format.pK(2)) + "<mo>" + op + "</mo" + WJ.sL(">", format));
			result.append(WJ.rL(format.pK(2)) + "<mrow" + WJ.sL(">", format));
			for (int i = 0; i < parts.size() - 1; i++)
			{
				if (i > 0)
				{
					result.append(WJ.rL(format.pK(3)) + "<mo>,</mo" + WJ.sL(">", format));
				}
				result.append(((OpenMathWriter)parts.@get(i)).toMathML(format.pK(3)));
			}
			if (parts.size() > 1)
			{
				result.append(WJ.rL(format.pK(3)) + "<mo>&#x2208;</mo" + WJ.sL(">", format));
			}
			result.append(domain.toMathML(format.pK(3)));
			result.append(WJ.rL(format.pK(2)) + "</mrow" + WJ.sL(">", format));
			result.append(WJ.rL(format.pK(1)) + "</munder" + WJ.sL(">", format));
			if (parts.size() > 0)
			{
				result.append(((OpenMathWriter)parts.@get(parts.size() - 1)).toMathML(format.qK(1, true)));
			}
			result.append(WJ.rL(format) + "</mrow" + WJ.sL(">", format));
			return result.ex();
		}
	}
}
