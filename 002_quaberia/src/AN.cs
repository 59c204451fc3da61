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
			HN.paa = false;
			HN.qaa = false;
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
			Z root = A.Parse(text, settings);
			return doConvert(root);
		}


		public static string doConvert(Z root)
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
		public static string pr(Z node, int nest, CN wmlmathns)
		{
			checkParseMathOverride(node);
			if (node is Y)
			{
				QL em = new QL();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is JA)
			{
				AM em = new AM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is CB)
			{
				TM em = new TM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is T)
			{
				NL em = new NL();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is UA)
			{
				MM em = new MM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is NA)
			{
				EM em = new EM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is MA)
			{
				DM em = new DM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is DB)
			{
				UM em = new UM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is GA)
			{
				XL em = new XL();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is EA)
			{
				VL em = new VL();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is BB)
			{
				SM em = new SM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is O)
			{
				JL em = new JL();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is S)
			{
				ML em = new ML();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is U)
			{
				OL em = new OL();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is W)
			{
				PL em = new PL();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is AA)
			{
				RL em = new RL();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is BA)
			{
				SL em = new SL();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is CA)
			{
				TL em = new TL();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is FA)
			{
				WL em = new WL();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is HA)
			{
				YL em = new YL();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is IA)
			{
				ZL em = new ZL();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is LA)
			{
				CM em = new CM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is OA)
			{
				FM em = new FM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is PA)
			{
				GM em = new GM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is QA)
			{
				HM em = new HM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is RA)
			{
				IM em = new IM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is SA)
			{
				JM em = new JM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is TA)
			{
				KM em = new KM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is VA)
			{
				NM em = new NM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is XA)
			{
				PM em = new PM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is ZA)
			{
				QM em = new QM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is EB)
			{
				VM em = new VM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is GB)
			{
				WM em = new WM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is HB)
			{
				XM em = new XM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is JB)
			{
				YM em = new YM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is KB)
			{
				ZM em = new ZM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is AB)
			{
				RM em = new RM();
				return em.parseMath(node, nest, wmlmathns);
			}
			else if (node is DA)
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
		private static void checkParseMathOverride(Z node)
		{
			if (node is MA)
			{
				if (node is T)
				{
					return;
				}
				XP contents = node.us();
				for (int i = 0; i < contents.Eba(); i++)
				{
					Z current = (Z) contents.get(i);
					// The bound check keeps get(i + 1) in range for the last child.
					if (isOverride(current) && i < contents.Eba() - 1)
					{
						Z next = (Z) contents.get(i + 1);
						if (isOverride(next))
						{
							string sp = getString(current);
							sp += getString(next);
							// The higher index is removed first so the lower index still points at
							// the current node.
							contents.remove(i + 1);
							contents.remove(i);
							DB operatorNode = A.CreateTextBox(node, sp);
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
		private static string getString(Z node)
		{
			if (node is GB)
			{
				GB symbol = (GB) node;
				return symbol.kq();
			}
			return "";
		}

		/// <summary>
		/// Functions with limits above and below, or in display style, are kept as they are and
		/// never merged.
		/// </summary>
		private static bool isOverride(Z node)
		{
			if (node is DB || node is EA || node is W)
			{
				return true;
			}
			else if (node is GA)
			{
				GA nf = (GA) node;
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
		public static string parseContents(Z node, int nest, CN wmlmathns)
		{
			StringBuilder sb = new StringBuilder("");
			XP v = node.us();
			if (v != null)
			{
				for (int i = 0; i < v.Eba(); i++)
				{
					Z child = (Z) v.get(i);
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
