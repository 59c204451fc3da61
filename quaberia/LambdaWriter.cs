namespace quaberia
{
	/// <summary>
	/// Writer of lambda (fns1): the bound variables followed by the body
	/// as its last argument. Alone it is written as "variables ↦ body"; when map (ListMapWriter) gives it a
	/// domain (dE) or a condition (setCondition) it is written in set-builder form "body | variables ∈
	/// domain" or "body | condition", inside the fences set by fE. A lambda with only a body
	/// writes the body.
	/// </summary>
	public class LambdaWriter : OpenMathWriter
	{
		private OpenMathWriter domain;

		private OpenMathWriter condition;

		private string open;

		private string close;

		public virtual void setDomain(OpenMathWriter value)
		{
			domain = value;
		}

		public virtual void setCondition(OpenMathWriter value)
		{
			condition = value;
		}

		public virtual void setFences(string openFence, string closeFence)
		{
			open = openFence;
			close = closeFence;
		}

		public override string toMathML(TJ format)
		{
			XP parts = getArguments();
			if (parts.size() == 0)
			{
				return "";
			}
			OpenMathWriter body = (OpenMathWriter)parts.@get(parts.size() - 1);
			if (parts.size() == 1 && domain == null && condition == null && open == null)
			{
				return body.toMathML(format);
			}
			TJ inner = format.pK(1);
			AQ result = new AQ("");
			result.append(WJ.rL(format) + "<mrow" + WJ.sL(">", format));
			if (open != null)
			{
				result.append(WJ.rL(inner) + "<mo>" + open + "</mo" + WJ.sL(">", format));
			}
			if (domain == null && condition == null)
			{
				AppendVariables(result, parts, inner, format);
				if (parts.size() > 1)
				{
					result.append(WJ.rL(inner) + "<mo>&#x21a6;</mo" + WJ.sL(">", format));
				}
				result.append(body.toMathML(format.qK(1, true)));
			}
			else
			{
				result.append(body.toMathML(format.qK(1, true)));
				result.append(WJ.rL(inner) + "<mo>|</mo" + WJ.sL(">", format));
				if (condition != null)
				{
					// A condition given as a function of the variables is written as its body.
					OpenMathWriter test = condition;
					if (test is LambdaWriter && test.getArguments().size() > 0)
					{
						test = (OpenMathWriter)test.getArguments().@get(test.getArguments().size() - 1);
					}
					result.append(test.toMathML(format.qK(1, true)));
				}
				else
				{
					AppendVariables(result, parts, inner, format);
					if (parts.size() > 1)
					{
						result.append(WJ.rL(inner) + "<mo>&#x2208;</mo" + WJ.sL(">", format));
					}
					result.append(domain.toMathML(format.qK(1, true)));
				}
			}
			if (close != null)
			{
				result.append(WJ.rL(inner) + "<mo>" + close + "</mo" + WJ.sL(">", format));
			}
			result.append(WJ.rL(format) + "</mrow" + WJ.sL(">", format));
			return result.ex();
		}

		/// <summary>
		/// The bound variables (all arguments but the last), separated by commas.
		/// </summary>
		private static void AppendVariables(AQ result, XP parts, TJ inner, TJ format)
		{
			for (int i = 0; i < parts.size() - 1; i++)
			{
				if (i > 0)
				{
					result.append(WJ.rL(inner) + "<mo>,</mo" + WJ.sL(">", format));
				}
				result.append(((OpenMathWriter)parts.@get(i)).toMathML(inner));
			}
		}
	}
}
