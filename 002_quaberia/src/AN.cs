using System;
using System.Text;

namespace quaberia
{
	/// <summary>
	/// Entry point that turns typed expression text into equation markup, one namespace prefix
	/// tracker per call.
	/// </summary>
	public class AN
	{

		public static bool main;

		/// <summary>
		/// Resets the two HN flags before each conversion, so state left by an earlier call never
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
			// Ampersands are escaped first; escaping after the character replacement would also
			// escape any entities that step produces.
			text = WJ.fL(text, "&", "&amp;");
			text = I.hu(text);
			QJ settings = new QJ();
			MathMLElement root = MathMLTranslator.Parse(text, settings);
			return doConvert(root);
		}


		public static string doConvert(MathMLElement root)
		{
			int nest = 0;
			CN wmlmathns = new CN();
			string st = pr(root, nest, wmlmathns);
			return st;
		}


		/// <summary>
		/// Dispatches on node type. The order matters where one type derives from another: MA is
		/// tested before T, so a T that is also an MA goes to DM. Unknown nodes yield an empty
		/// string.
		/// </summary>
		public static string pr(MathMLElement node, int nest, CN wmlmathns)
		{
			checkParseMathOverride(node);
			if (node is MathElement)
			{
				QL em = new QL();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is PhantomElement)
			{
				AM em = new AM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is TableElement)
			{
				TM em = new TM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is FencedElement)
			{
				NL em = new NL();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is SquareRootElement)
			{
				MM em = new MM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is LineElement)
			{
				EM em = new EM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is RowElement)
			{
				DM em = new DM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is TextElement)
			{
				UM em = new UM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is OperatorElement)
			{
				XL em = new XL();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is NumberElement)
			{
				VL em = new VL();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is SuperscriptElement)
			{
				SM em = new SM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is ActionElement)
			{
				JL em = new JL();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is ErrorElement)
			{
				ML em = new ML();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is FractionElement)
			{
				OL em = new OL();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is IdentifierElement)
			{
				PL em = new PL();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is EncloseElement)
			{
				RL em = new RL();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is LongDivisionElement)
			{
				SL em = new SL();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is MultiscriptsElement)
			{
				TL em = new TL();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is NoneElement)
			{
				WL em = new WL();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is OverElement)
			{
				YL em = new YL();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is PaddedElement)
			{
				ZL em = new ZL();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is RootElement)
			{
				CM em = new CM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is StringLiteralElement)
			{
				FM em = new FM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is CarriesElement)
			{
				GM em = new GM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is CarryElement)
			{
				HM em = new HM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is StackGroupElement)
			{
				IM em = new IM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is StackLineElement)
			{
				JM em = new JM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is SpaceElement)
			{
				KM em = new KM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is StackRowElement)
			{
				NM em = new NM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is StyleElement)
			{
				PM em = new PM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is SubscriptElement)
			{
				QM em = new QM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is TableCellElement)
			{
				VM em = new VM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is TokenElement)
			{
				WM em = new WM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is TableRowElement)
			{
				XM em = new XM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is UnderElement)
			{
				YM em = new YM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is UnderOverElement)
			{
				ZM em = new ZM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is SubSuperscriptElement)
			{
				RM em = new RM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is NaryElement)
			{
				UL em = new UL();
				return em.parseMath(node, nest, wmlmathns);
			}
			return "";
		}


		/// <summary>
		/// Merges each pair of adjacent override nodes inside an MA into one operator built from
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
				for (int i = 0; i < contents.Eba(); i++)
				{
					MathMLElement current = (MathMLElement) contents.get(i);
					// The bound check keeps get(i + 1) in range for the last child.
					if (isOverride(current) && i < contents.Eba() - 1)
					{
						MathMLElement next = (MathMLElement) contents.get(i + 1);
						if (isOverride(next))
						{
							string sp = getString(current);
							sp += getString(next);
							// The higher index is removed first so the lower index still points at
							// the current node.
							contents.remove(i + 1);
							contents.remove(i);
							TextElement operatorNode = MathMLTranslator.CreateTextBox(node, sp);
							contents.add(i, operatorNode);
							checkParseMathOverride(node);
						}
					}
				}
			}
		}

		/// <summary>
		/// Only GB symbols contribute text; any other node adds an empty string to the merged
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
		/// Functions with limits above and below, or in display style, are kept as they are and
		/// never merged.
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
		/// Renders each child in order at the same nest level. When the text so far ends in a
		/// space, the next piece is left-trimmed so no double spaces appear. A null contents list
		/// yields an empty string.
		/// </summary>
		public static string parseContents(MathMLElement node, int nest, CN wmlmathns)
		{
			StringBuilder sb = new StringBuilder("");
			XP v = node.us();
			if (v != null)
			{
				for (int i = 0; i < v.Eba(); i++)
				{
					MathMLElement child = (MathMLElement) v.get(i);
					string s = pr(child, nest, wmlmathns);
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
