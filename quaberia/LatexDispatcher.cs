/*
 * Converts a MathML element tree to LaTeX text by picking a writer class from the element's
 * runtime type and calling that writer's ToLatex. A new writer is made on every call, and it
 * receives a context derived through Ry() rather than the one passed in. The static helpers join
 * the output of an element's children and wrap arguments in LaTeX braces.
 */
using System;


namespace quaberia
{

	public class LatexDispatcher
	{

		/// <summary>
		/// Picks a converter by element type, and unknown types give an empty string. The first
		/// matching test wins, so a type has to be tested before any type it derives from.
		/// </summary>
		public static string ToLatex(MathMLElement DX, DN x9)
		{
			// Every converter below receives this derived context instead of x9; a null x9 throws
			// here, while a null DX fails every is test and returns the empty string.
			DN context = x9.Ry();
			if (DX is MathElement)
			{
				MathWriter converter = new MathWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is PhantomElement)
			{
				PhantomWriter converter = new PhantomWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is TableElement)
			{
				TableWriter converter = new TableWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is FencedElement)
			{
				FencedWriter converter = new FencedWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is SquareRootElement)
			{
				SquareRootWriter converter = new SquareRootWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is LineElement)
			{
				LineWriter converter = new LineWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is RowElement)
			{
				RowWriter converter = new RowWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is TextElement)
			{
				TextTokenWriter converter = new TextTokenWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is OperatorElement)
			{
				OperatorWriter converter = new OperatorWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is NumberElement)
			{
				NumberWriter converter = new NumberWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is SuperscriptElement)
			{
				// Superscript, multiscripts, over, subscript, under, underover and subsuperscript
				// elements all go to ScriptWriter through the same call, so any difference between
				// them is left to that writer.
				ScriptWriter converter = new ScriptWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is ActionElement)
			{
				ActionWriter converter = new ActionWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is ErrorElement)
			{
				ErrorWriter converter = new ErrorWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is FractionElement)
			{
				FractionWriter converter = new FractionWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is IdentifierElement)
			{
				IdentifierWriter converter = new IdentifierWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is EncloseElement)
			{
				EncloseWriter converter = new EncloseWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is LongDivisionElement)
			{
				LongDivisionWriter converter = new LongDivisionWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is MultiscriptsElement)
			{
				ScriptWriter converter = new ScriptWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is NoneElement)
			{
				NoneWriter converter = new NoneWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is OverElement)
			{
				ScriptWriter converter = new ScriptWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is PaddedElement)
			{
				PaddedWriter converter = new PaddedWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is RootElement)
			{
				RootWriter converter = new RootWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is StringLiteralElement)
			{
				StringLiteralWriter converter = new StringLiteralWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is CarriesElement)
			{
				CarriesWriter converter = new CarriesWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is CarryElement)
			{
				CarryWriter converter = new CarryWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is StackGroupElement)
			{
				StackGroupWriter converter = new StackGroupWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is StackLineElement)
			{
				StackLineWriter converter = new StackLineWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is SpaceElement)
			{
				SpaceWriter converter = new SpaceWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is StackRowElement)
			{
				StackRowWriter converter = new StackRowWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is StackElement)
			{
				StackWriter converter = new StackWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is StyleElement)
			{
				StyleWriter converter = new StyleWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is SubscriptElement)
			{
				ScriptWriter converter = new ScriptWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is TableCellElement)
			{
				TableCellWriter converter = new TableCellWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is TokenElement)
			{
				// TokenElement is tested after the text, operator, number, identifier and other
				// earlier branches, so any element that matches one of those has already returned
				// before it gets here.
				TokenWriter converter = new TokenWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is TableRowElement)
			{
				TableRowWriter converter = new TableRowWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is UnderElement)
			{
				ScriptWriter converter = new ScriptWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is UnderOverElement)
			{
				ScriptWriter converter = new ScriptWriter();
				return converter.ToLatex(DX, context);
			}
			else if (DX is SubSuperscriptElement)
			{
				ScriptWriter converter = new ScriptWriter();
				return converter.ToLatex(DX, context);
			}
			return "";
		}

		/// <summary>
		/// Joins the conversions of all children. When the text so far ends in a space, the next
		/// piece goes through WJ.cL first, and no children give an empty string.
		/// </summary>
		public static string ChildrenToLatex(MathMLElement DX, DN uX)
		{
			AQ sb = new AQ("");
			// us() may return null, and the check below then skips the loop.
			XP children = DX.us();
			if (children != null)
			{
				// Children are converted in index order, so the output follows the element's child
				// order.
				for (int i = 0; i < children.size(); i++)
				{
					MathMLElement child = (MathMLElement) children.@get(i);
					// Each child is converted with the same uX, and ToLatex derives a fresh
					// context from it for each child.
					string s = ToLatex(child, uX);
					// The space test runs only once some text exists, since the first child has
					// nothing before it.
					if (sb.ex().Length > 0)
					{
						string current = sb.ex();
						// LastIndexOf(" ") equals Length - 1 only when the last character is a
						// space: after "a " the next piece goes through WJ.cL, and after "ab" it
						// does not.
						if (current.LastIndexOf(" ") == current.Length - 1)
						{
							s = WJ.cL(s);
						}
					}
					sb.append(s);
				}
			}
			return sb.ex();
		}

		/// <summary>
		/// Braces an argument unless it is one character long or starts with a backslash, so "ab"
		/// becomes "{ab}" and "x" stays "x". Null becomes "{}".
		/// </summary>
		public static string BraceArgument(string CX)
		{
			if (CX == null)
			{
				return "{}";
			}
			// A single character such as a digit or a letter needs no group; an empty string is
			// not caught here and falls through to the later tests.
			if (CX.Length == 1)
			{
				return CX;
			}
			// A control sequence stays bare even when it is long, so "\frac{1}{2}" comes back
			// unchanged rather than as "{\frac{1}{2}}".
			if (System.StringEx.JavaIndexOf(CX, "\\") == 0)
			{
				return CX;
			}
			return "{" + CX + "}";
		}

		/// <summary>
		/// Text that starts with "{" and ends with "}" is returned as it is, so "{a}{b}" is not
		/// wrapped again. Null becomes "{}".
		/// </summary>
		public static string Brace(string CX)
		{
			if (CX == null)
			{
				return "{}";
			}
			// Both ends are tested: "{a" has no closing brace, so LastIndexOf gives -1 against a
			// Length - 1 of 1 and the result is "{{a}".
			if (System.StringEx.JavaIndexOf(CX, "{") == 0 && CX.LastIndexOf("}") == CX.Length - 1)
			{
				return CX;
			}
			// Plain text such as "x+1" becomes "{x+1}".
			return "{" + CX + "}";
		}
	}
}
