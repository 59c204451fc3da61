/*
 * Turns integral applications into MathML text, with the sign passed in as a tag so that the
 * caller chooses it. The shape of the argument list decides the layout: one argument gives a form
 * with no limits, and two give a form bounded by an interval, a condition or a domain, with a
 * LambdaWriter as the integrand. Every layout is a single mrow built in an AQ buffer, and a shape
 * that matches no branch yields an empty string.
 */
using System;
namespace quaberia
{
	
	/// <summary> Writer for the integral element.
	/// </summary>
	public class IntegralWriter:OpenMathWriter
	{
		public override System.String toMathML(TJ hx0)
		{
			return (writeIntegral(getArguments(), hx0, "&#x222b;"));
		}
		
		/// <summary>
		/// A single LambdaWriter with one child gives the bare sign; with two it gives the sign, the lower
		/// limit, then "d" and the variable.
		/// </summary>
		public static System.String writeIntegral(XP kd, TJ hx0, System.String tag)
		{
			AQ sb = new AQ("");
			OpenMathWriter apply1 = (OpenMathWriter) kd.get(0);
			if (kd.size() == 1)
			{
				// A LambdaWriter with neither one nor two children matches no branch and appends
				// nothing, so the result is an empty string.
				if (apply1 is LambdaWriter)
				{
					LambdaWriter child = (LambdaWriter) apply1;
					if (child.getArguments().size() == 1)
					{
						sb.append(WJ.rL(hx0) + "<mrow" + WJ.sL(">", hx0));
						sb.append(WJ.rL(hx0.pK(2)) + "<mo>" + tag + "</mo" + WJ.sL(">", hx0));
						sb.append(apply1.toMathML(hx0.pK(2)));
						sb.append(WJ.rL(hx0) + "</mrow" + WJ.sL(">", hx0));
					}
					else if (child.getArguments().size() == 2)
					{
						// In the two-child case the first lambda child is the variable written
						// after d, and the second is written straight after the sign.
						OpenMathWriter bvar = (OpenMathWriter) child.getArguments().get(0);
						OpenMathWriter lowlimit = (OpenMathWriter) child.getArguments().get(1);
						
						sb.append(WJ.rL(hx0) + "<mrow" + WJ.sL(">", hx0));
						sb.append(WJ.rL(hx0.pK(2)) + "<mo>" + tag + "</mo" + WJ.sL(">", hx0));
						sb.append(lowlimit.toMathML(hx0.pK(2)));
						// A 0.2em space separates that part from the d, so the output reads as
						// sign, expression, space, d, variable.
						sb.append(WJ.rL(hx0.pK(1)) + "<mspace width='0.2em'></mspace" + WJ.sL(">", hx0));
						sb.append(WJ.rL(hx0.pK(1)) + "<mi>d</mi" + WJ.sL(">", hx0));
						sb.append(bvar.toMathML(hx0.pK(1)));
						sb.append(WJ.rL(hx0) + "</mrow" + WJ.sL(">", hx0));
					}
				}
				else
				{
					// Any other single argument is written after the sign in the same mrow, with
					// no d.
					sb.append(WJ.rL(hx0) + "<mrow" + WJ.sL(">", hx0));
					sb.append(WJ.rL(hx0.pK(2)) + "<mo>" + tag + "</mo" + WJ.sL(">", hx0));
					sb.append(apply1.toMathML(hx0.pK(2)));
					sb.append(WJ.rL(hx0) + "</mrow" + WJ.sL(">", hx0));
				}
			}
			else
			{
				// With two or more arguments the first holds the limits and the second the
				// integrand; any further arguments are ignored.
				OpenMathWriter InteExpression = (OpenMathWriter) kd.get(1);
				// With IntervalWriter limits it needs at least two limits and a LambdaWriter second child, or writes
				// nothing; with two LambdaWriter children the integrand comes before the "d" and the
				// variable.
				if (apply1 is IntervalWriter)
				{
					IntervalWriter cd = (IntervalWriter) apply1;
					LambdaWriter apply2 = null;
					if (InteExpression is LambdaWriter)
					{
						apply2 = (LambdaWriter) InteExpression;
					}
					else
					{
						return "";
					}
					
					// Both counts are checked before anything is read, and either shortfall turns
					// the whole result into an empty string.
					if (apply2.getArguments().size() < 1)
					{
						return "";
					}
					
					if (cd.getArguments().size() < 2)
					{
						return "";
					}
					
					// The interval children come lower first and upper second, and msubsup takes
					// base, subscript and superscript in that order, so the limits land below and
					// above the sign.
					OpenMathWriter lowlimit = (OpenMathWriter) cd.getArguments().get(0);
					OpenMathWriter upperLimit = (OpenMathWriter) cd.getArguments().get(1);
					OpenMathWriter var = (OpenMathWriter) apply2.getArguments().get(0);
					// A one-child lambda writes only that child after the limits, with no space
					// and no d.
					if (apply2.getArguments().size() == 1)
					{
						sb.append(WJ.rL(hx0) + "<mrow" + WJ.sL(">", hx0));
						sb.append(WJ.rL(hx0.pK(1)) + "<msubsup" + WJ.sL(">", hx0));
						sb.append(WJ.rL(hx0.pK(2)) + "<mo>" + tag + "</mo" + WJ.sL(">", hx0));
						sb.append(lowlimit.toMathML(hx0.pK(2)));
						sb.append(upperLimit.toMathML(hx0.pK(2)));
						sb.append(WJ.rL(hx0.pK(1)) + "</msubsup" + WJ.sL(">", hx0));
						sb.append(var.toMathML(hx0.pK(1)));
						sb.append(WJ.rL(hx0) + "</mrow" + WJ.sL(">", hx0));
					}
					else if (apply2.getArguments().size() == 2)
					{
						// With two children the second is the integrand and the first the
						// variable, so integrand f over variable x comes out as sign, limits, f,
						// space, d, x.
						OpenMathWriter bvar = (OpenMathWriter) apply2.getArguments().get(1);
						sb.append(WJ.rL(hx0) + "<mrow" + WJ.sL(">", hx0));
						sb.append(WJ.rL(hx0.pK(1)) + "<msubsup" + WJ.sL(">", hx0));
						sb.append(WJ.rL(hx0.pK(2)) + "<mo>" + tag + "</mo" + WJ.sL(">", hx0));
						sb.append(lowlimit.toMathML(hx0.pK(2)));
						sb.append(upperLimit.toMathML(hx0.pK(2)));
						sb.append(WJ.rL(hx0.pK(1)) + "</msubsup" + WJ.sL(">", hx0));
						sb.append(bvar.toMathML(hx0.pK(1)));
						sb.append(WJ.rL(hx0.pK(1)) + "<mspace width='0.2em'></mspace" + WJ.sL(">", hx0));
						sb.append(WJ.rL(hx0.pK(1)) + "<mi>d</mi" + WJ.sL(">", hx0));
						sb.append(var.toMathML(hx0.pK(1)));
						sb.append(WJ.rL(hx0) + "</mrow" + WJ.sL(">", hx0));
					}
				}
				else if (apply1 is ConditionWriter)
				{
					// The condition goes whole under the sign through msub, and only the lambda's
					// second child follows it.
					ConditionWriter li = (ConditionWriter) apply1;
					LambdaWriter apply2 = null;
					if (InteExpression is LambdaWriter)
					{
						apply2 = (LambdaWriter) InteExpression;
					}
					else
					{
						return "";
					}
					
					if (apply2.getArguments().size() < 2)
					{
						return "";
					}
					
					OpenMathWriter var = (OpenMathWriter) apply2.getArguments().get(0);
					OpenMathWriter rv = (OpenMathWriter) apply2.getArguments().get(1);
					
					sb.append(WJ.rL(hx0) + "<mrow" + WJ.sL(">", hx0));
					sb.append(WJ.rL(hx0.pK(1)) + "<msub" + WJ.sL(">", hx0));
					sb.append(WJ.rL(hx0.pK(2)) + "<mo>" + tag + "</mo" + WJ.sL(">", hx0));
					sb.append(li.toMathML(hx0.pK(2)));
					sb.append(WJ.rL(hx0.pK(1)) + "</msub" + WJ.sL(">", hx0));
					sb.append(rv.toMathML(hx0.pK(1)));
					sb.append(WJ.rL(hx0) + "</mrow" + WJ.sL(">", hx0));
				}
				else if (apply1 is DomainWriter)
				{
					DomainWriter domain = (DomainWriter) apply1;
					LambdaWriter apply2 = null;
					if (InteExpression is LambdaWriter)
					{
						apply2 = (LambdaWriter) InteExpression;
					}
					else
					{
						return "";
					}
					
					if (apply2.getArguments().size() < 1)
					{
						return "";
					}
					
					// A domain is written as a subscript; this assumes the domain has a child.
					OpenMathWriter DomainEle = (OpenMathWriter) domain.getArguments().get(0);
					// Only the lambda's first child is written after the domain subscript, with no
					// d.
					OpenMathWriter var = (OpenMathWriter) apply2.getArguments().get(0);
					sb.append(WJ.rL(hx0) + "<mrow" + WJ.sL(">", hx0));
					sb.append(WJ.rL(hx0.pK(1)) + "<msub" + WJ.sL(">", hx0));
					sb.append(WJ.rL(hx0.pK(2)) + "<mo>" + tag + "</mo" + WJ.sL(">", hx0));
					sb.append(DomainEle.toMathML(hx0.pK(2)));
					sb.append(WJ.rL(hx0.pK(1)) + "</msub" + WJ.sL(">", hx0));
					sb.append(var.toMathML(hx0.pK(1)));
					sb.append(WJ.rL(hx0) + "</mrow" + WJ.sL(">", hx0));
				}
			}
			// A first argument of any other type leaves the buffer empty, so the result is an
			// empty string.
			return (sb.ex());
		}
	}
}
