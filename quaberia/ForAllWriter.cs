/*
 * Renders a universal quantifier as MathML by passing the ∀ symbol to the static writeQuantifier.
 * writeQuantifier takes the last child as the body. It writes the symbol and the bound variables,
 * then a dot, then the body in parentheses, combined with any condition found among the earlier
 * children.
 */
namespace quaberia
{
	/// <summary>
	/// Represents the MathML forall element.
	/// </summary>
	public class ForAllWriter : OpenMathWriter
	{

		public override string toMathML(TJ HX)
		{
			return writeQuantifier(HX, getArguments(), "&#x2200;");
		}

		/// <summary>
		/// The last child is the body; earlier BoundVariableWriter children are bound variables and any other child
		/// is the condition, the last one winning.
		/// </summary>
		public static string writeQuantifier(TJ HX, XP tZ, string tag)
		{
			// An empty argument list produces an empty string rather than a malformed mrow.
			if (tZ.size() == 0)
			{
				return "";
			}
			int lastIndex = tZ.size() - 1;
			OpenMathWriter body = (OpenMathWriter)tZ.@get(lastIndex);
			AQ result = new AQ("");
			result.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
			// The inner mrow grouping the symbol with the variables opens only when at least two
			// children precede the body. For example, one variable plus a body gives lastIndex 1
			// and no inner mrow.
			if (lastIndex > 1)
			{
				result.append(WJ.rL(HX.pK(1)) + "<mrow" + WJ.sL(">", HX));
			}
			result.append(WJ.rL(HX.pK(2)) + "<mo>" + tag + "</mo" + WJ.sL(">", HX));
			int variableCount = 0;
			OpenMathWriter condition = null;
			// variableCount puts a comma only between bound variables, never before the first.
			for (int index = 0; index < lastIndex; index++)
			{
				OpenMathWriter item = (OpenMathWriter)tZ.@get(index);
				if (item is BoundVariableWriter)
				{
					if (variableCount > 0)
					{
						result.append(WJ.rL(HX.pK(2)) + "<mo>,</mo" + WJ.sL(">", HX));
					}
					result.append(item.toMathML(HX.pK(2)));
					variableCount++;
				}
				else
				{
					condition = item;
				}
			}
			// This must test the same condition as the opening mrow so the tags stay balanced.
			if (lastIndex > 1)
			{
				result.append(WJ.rL(HX.pK(1)) + "</mrow" + WJ.sL(">", HX));
			}
			result.append(WJ.rL(HX.pK(1)) + "<mo>.</mo" + WJ.sL(">", HX));
			result.append(WJ.rL(HX.pK(1)) + "<mrow" + WJ.sL(">", HX));
			result.append(WJ.rL(HX.pK(2)) + "<mo>(</mo" + WJ.sL(">", HX));
			// Without a condition, the body alone goes inside the parentheses.
			if (condition == null)
			{
				result.append(body.toMathML(HX.qK(2, false)));
			}
			else
			{
				// A SetNameWriter condition becomes "(x ∈ set)" per variable joined to the body by logical
				// and; other conditions become condition ⇒ body.
				if (condition is SetNameWriter)
				{
					// Each bound variable gets its own "(x ∈ set)" group. For variables x and y
					// with set S, this gives (x∈S)(y∈S) ∧ body, with no operator between the
					// groups.
					for (int position = 0; position < lastIndex; position++)
					{
						OpenMathWriter variable = (OpenMathWriter)tZ.@get(position);
						if (variable is BoundVariableWriter)
						{
							result.append(WJ.rL(HX.pK(2)) + "<mrow" + WJ.sL(">", HX));
							result.append(WJ.rL(HX.pK(3)) + "<mo>(</mo" + WJ.sL(">", HX));
							result.append(variable.toMathML(HX.pK(3)));
							result.append(WJ.rL(HX.pK(3)) + "<mo>&#x2208;</mo" + WJ.sL(">", HX));
							result.append(condition.toMathML(HX.qK(3, true)));
							result.append(WJ.rL(HX.pK(3)) + "<mo>)</mo" + WJ.sL(">", HX));
							result.append(WJ.rL(HX.pK(2)) + "</mrow" + WJ.sL(">", HX));
						}
					}
					result.append(WJ.rL(HX.pK(2)) + "<mo>&#x2227;</mo" + WJ.sL(">", HX));
					result.append(body.toMathML(HX.qK(2, true)));
				}
				else
				{
					// Any other condition is written as condition ⇒ body inside a single mrow.
					result.append(WJ.rL(HX.pK(2)) + "<mrow" + WJ.sL(">", HX));
					result.append(condition.toMathML(HX.qK(3, true)));
					result.append(WJ.rL(HX.pK(3)) + "<mo>&#x21d2;</mo" + WJ.sL(">", HX));
					result.append(body.toMathML(HX.qK(3, true)));
					result.append(WJ.rL(HX.pK(2)) + "</mrow" + WJ.sL(">", HX));
				}
			}
			// The closing parenthesis and mrows are written in the reverse order of their opening.
			result.append(WJ.rL(HX.pK(2)) + "<mo>)</mo" + WJ.sL(">", HX));
			result.append(WJ.rL(HX.pK(1)) + "</mrow" + WJ.sL(">", HX));
			result.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
			return result.ex();
		}
	}

}
