/*
 * Converts MathML text into Office Math markup. convert clears two XmlTreeNode flags and turns any
 * exception into an error literal. doConvert passes the text through WJ.fL with "&" and "&amp;",
 * then through CharacterEntities.hu, parses it with MathMLTranslator, and starts ToOfficeMath at
 * nesting 0. ToOfficeMath first merges adjacent token-like children of a row, then picks one
 * writer per node type. Writers such as NaryWriter call back into ToOfficeMath for their parts, so
 * these static methods carry the recursion of the whole conversion.
 */
using System;
using System.Text;

namespace quaberia
{
	public class OfficeMathConverter
	{

		public static bool main;

		/// <summary>
		/// Resets the two XmlTreeNode flags before each conversion, so state left by an earlier call never
		/// leaks in. Any exception becomes the literal "$ Error $" rather than propagating.
		/// </summary>
		public static string convert(string text)
		{
			XmlTreeNode.paa = false;
			XmlTreeNode.qaa = false;
			try
			{
				return doConvert(text);
			}
			catch (System.Exception)
			{
			}
			return "$ Error $";
		}

		private static string doConvert(string text)
		{
			text = WJ.fL(text, "&", "&amp;");
			text = CharacterEntities.hu(text);
			FormulaSettings settings = new FormulaSettings();
			// A new FormulaSettings is built for every call, so parse settings do not carry over
			// between conversions.
			MathMLElement root = MathMLTranslator.Parse(text, settings);
			return doConvert(root);
		}


		/// <summary>
		/// This overload is an entry point for a tree that is already parsed. Unlike convert, it
		/// neither resets the XmlTreeNode flags nor catches exceptions.
		/// </summary>
		public static string doConvert(MathMLElement root)
		{
			int nest = 0;
			// Each top-level conversion gets a fresh CN, which is handed down to the writers
			// called from here.
			CN wmlmathns = new CN();
			string st = ToOfficeMath(root, nest, wmlmathns);
			return st;
		}


		/// <summary>
		/// Dispatches on node type. The order matters where one type derives from another: RowElement is
		/// tested before T, so a T that is also an RowElement goes to RowWriter. Unknown nodes yield an empty
		/// string.
		/// </summary>
		public static string ToOfficeMath(MathMLElement node, int nest, CN wmlmathns)
		{
			// Runs before dispatch on every node the recursion reaches, so each row is merged just
			// before its own writer sees its children.
			checkParseMathOverride(node);
			if (node is MathElement)
			{
				MathWriter em = new MathWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is PhantomElement)
			{
				PhantomWriter em = new PhantomWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is TableElement)
			{
				TableWriter em = new TableWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is FencedElement)
			{
				FencedWriter em = new FencedWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is SquareRootElement)
			{
				SquareRootWriter em = new SquareRootWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is LineElement)
			{
				LineWriter em = new LineWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is RowElement)
			{
				RowWriter em = new RowWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is TextElement)
			{
				TextTokenWriter em = new TextTokenWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is OperatorElement)
			{
				OperatorWriter em = new OperatorWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is NumberElement)
			{
				NumberWriter em = new NumberWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is SuperscriptElement)
			{
				SuperscriptWriter em = new SuperscriptWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is ActionElement)
			{
				ActionWriter em = new ActionWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is ErrorElement)
			{
				ErrorWriter em = new ErrorWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is FractionElement)
			{
				FractionWriter em = new FractionWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is IdentifierElement)
			{
				IdentifierWriter em = new IdentifierWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is EncloseElement)
			{
				EncloseWriter em = new EncloseWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is LongDivisionElement)
			{
				LongDivisionWriter em = new LongDivisionWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is MultiscriptsElement)
			{
				ScriptWriter em = new ScriptWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is NoneElement)
			{
				NoneWriter em = new NoneWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is OverElement)
			{
				OverWriter em = new OverWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is PaddedElement)
			{
				PaddedWriter em = new PaddedWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is RootElement)
			{
				RootWriter em = new RootWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is StringLiteralElement)
			{
				StringLiteralWriter em = new StringLiteralWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is CarriesElement)
			{
				CarriesWriter em = new CarriesWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is CarryElement)
			{
				CarryWriter em = new CarryWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is StackGroupElement)
			{
				StackGroupWriter em = new StackGroupWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is StackLineElement)
			{
				StackLineWriter em = new StackLineWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is SpaceElement)
			{
				SpaceWriter em = new SpaceWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is StackRowElement)
			{
				StackRowWriter em = new StackRowWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is StyleElement)
			{
				StyleWriter em = new StyleWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is SubscriptElement)
			{
				SubscriptWriter em = new SubscriptWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is TableCellElement)
			{
				TableCellWriter em = new TableCellWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is TokenElement)
			{
				TokenWriter em = new TokenWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is TableRowElement)
			{
				TableRowWriter em = new TableRowWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is UnderElement)
			{
				UnderWriter em = new UnderWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is UnderOverElement)
			{
				UnderOverWriter em = new UnderOverWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is SubSuperscriptElement)
			{
				SubSuperscriptWriter em = new SubSuperscriptWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is NaryElement)
			{
				NaryWriter em = new NaryWriter();
				return em.parseMath(node, nest, wmlmathns);
			}
			// Null also ends here, because every type test is false for null and
			// checkParseMathOverride does nothing with it.
			return "";
		}


		/// <summary>
		/// Merges each pair of adjacent override nodes inside an RowElement into one operator built from
		/// their concatenated symbol strings. It then restarts from the same node, so runs of three
		/// or more collapse pairwise until no adjacent pair remains. T is excluded.
		/// </summary>
		private static void checkParseMathOverride(MathMLElement node)
		{
			if (node is RowElement)
			{
				if (node is FencedElement)
				{
					return;
				}
				XP contents = node.us();
				for (int i = 0; i < contents.size(); i++)
				{
					MathMLElement current = (MathMLElement) contents.get(i);
					// The last child has no right-hand partner, so it is only merged from its left
					// neighbour.
					if (isOverride(current) && i < contents.size() - 1)
					{
						MathMLElement next = (MathMLElement) contents.get(i + 1);
						if (isOverride(next))
						{
							string sp = getString(current);
							sp += getString(next);
							// Removing i + 1 before i keeps index i valid for the second removal.
							// The merged TextElement then takes slot i.
							contents.remove(i + 1);
							contents.remove(i);
							TextElement operatorNode = MathMLTranslator.CreateTextBox(node, sp);
							contents.add(i, operatorNode);
							// The recursive call restarts the scan, and this loop afterwards
							// continues over the shorter list, so a whole run ends as one node.
							// For example, numbers 1, 2 and 3 become "12" and then "123". Because
							// operators can qualify, x, + and y can merge into "x+y".
							checkParseMathOverride(node);
						}
					}
				}
			}
		}

		/// <summary>
		/// Only TokenElement symbols contribute text; any other node adds an empty string to the merged
		/// operator.
		/// </summary>
		private static string getString(MathMLElement node)
		{
			if (node is TokenElement)
			{
				TokenElement symbol = (TokenElement) node;
				return symbol.kq();
			}
			return "";
		}

		/// <summary>
		/// Text, number and identifier nodes always qualify. An operator qualifies only when both
		/// Cy() and Tw().oI() are false, and every other type, rows included, never does.
		/// </summary>
		private static bool isOverride(MathMLElement node)
		{
			if (node is TextElement || node is NumberElement || node is IdentifierElement)
			{
				return true;
			}
			else if (node is OperatorElement)
			{
				OperatorElement nf = (OperatorElement) node;
				if (nf.Cy())
				{
					return false;
				}
				else if (nf.Tw().oI())
				{
					return false;
				}
				else
				{
					return true;
				}
			}
			return false;
		}


		/// <summary>
		/// Converts each child in order and joins the results, and a null child list gives an empty
		/// string. When the text built so far ends in a space, the next piece goes through WJ.cL
		/// first.
		/// </summary>
		public static string parseContents(MathMLElement node, int nest, CN wmlmathns)
		{
			StringBuilder sb = new StringBuilder("");
			XP v = node.us();
			if (v != null)
			{
				for (int i = 0; i < v.size(); i++)
				{
					MathMLElement child = (MathMLElement) v.get(i);
					string s = ToOfficeMath(child, nest, wmlmathns);
					// The first piece is never passed to WJ.cL, because nothing precedes it.
					if (sb.ToString().Length > 0)
					{
						string last = sb.ToString();
						if (last.LastIndexOf(" ") == last.Length - 1)
						{
							s = WJ.cL(s);
						}
					}
					sb.Append(s);
				}
			}
			return sb.ToString();
		}
	}

}
