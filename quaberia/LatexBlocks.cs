/*
 * Restructures a LatexNode tree in place: math-mode text is broken into nested "block" nodes at
 * braces, wrappers are collapsed into their parents, and node text is normalized and split at
 * spaces. Each public pass edits the child list from us() while walking it, steps the index back
 * after a replacement so the new occupant is checked too, and then recurses into the resulting
 * children.
 */
namespace quaberia
{

	public class LatexBlocks
	{

		/// <summary>
		/// Re-parses the text of each LatexMathMode child into block children, clearing the text first so it
		/// is not kept twice.
		/// </summary>
		public static void wL(LatexNode xX)
		{
			XP children = xX.us();
			for (int i = 0; i < children.size(); i++)
			{
				LatexNode child = (LatexNode) children.@get(i);
				if (child is LatexMathMode)
				{
					string text = child.kq();
					child.cD(null);
					// Only direct children of xX are handled, and wL does not recurse.
					cM(child, text);
				}
			}
		}

		public static void xL(LatexNode xX)
		{
			XP children = xX.us();
			for (int i = 0; i < children.size(); i++)
			{
				LatexNode child = (LatexNode) children.@get(i);
				XP grandChildren = child.us();
				if (grandChildren.size() == 1)
				{
					LatexNode onlyChild = (LatexNode) grandChildren.@get(0);
					if (yL(child, onlyChild))
					{
						// Before the swap, the wrapper's Tw() value goes to the child's Tw()
						// through aO, and a set yN flag carries over as zN(true).
						onlyChild.Tw().aO(child.Tw());
						if (child.yN())
						{
							onlyChild.zN(true);
						}
						children.@remove(i);
						children.@add(i, onlyChild);
						// Stepping back re-checks the promoted node, so block>block>mo collapses
						// fully to mo.
						i--;
					}
				}
			}
			children = xX.us();
			for (int j = 0; j < children.size(); j++)
			{
				LatexNode child = (LatexNode) children.@get(j);
				xL(child);
			}
		}

		/// <summary>
		/// True only for a "block" parent whose single child has one of the listed kinds. Any other
		/// parent kind never collapses.
		/// </summary>
		private static bool yL(LatexNode P5, LatexNode f8)
		{
			if ("block".Equals(P5.oF()))
			{
				if ("block".Equals(f8.oF()))
				{
					return true;
				}
				if ("mfrac".Equals(f8.oF()))
				{
					return true;
				}
				if ("multi".Equals(f8.oF()))
				{
					return true;
				}
				if ("mo".Equals(f8.oF()))
				{
					return true;
				}
				if ("runtime".Equals(f8.oF()))
				{
					return true;
				}
				if ("mfenced".Equals(f8.oF()))
				{
					return true;
				}
				if ("matrix".Equals(f8.oF()))
				{
					return true;
				}
				if ("mphantom".Equals(f8.oF()))
				{
					return true;
				}
				if ("textmode".Equals(f8.oF()))
				{
					return true;
				}
			}
			return false;
		}

		public static void zL(LatexNode xX)
		{
			XP children = xX.us();
			for (int i = 0; i < children.size(); i++)
			{
				LatexNode child = (LatexNode) children.@get(i);
				if (aM(xX, child))
				{
					children.@remove(i);
					XP grandChildren = child.us();
					for (int j = 0; j < grandChildren.size(); j++)
					{
						// Grandchildren keep their order; two of them spliced at index 2 land at 2
						// and 3.
						children.@add(i + j, grandChildren.@get(j));
					}
					i--;
				}
			}
			children = xX.us();
			for (int k = 0; k < children.size(); k++)
			{
				LatexNode child = (LatexNode) children.@get(k);
				zL(child);
			}
		}

		/// <summary>
		/// A child is spliced only if it is a "block" with empty rN() and at least one child, under
		/// a block, math, mathmode or mfenced parent.
		/// </summary>
		private static bool aM(LatexNode BX, LatexNode P5)
		{
			if (P5.rN().Length > 0)
			{
				return false;
			}
			if (P5.us().size() == 0)
			{
				return false;
			}
			if ("block".Equals(BX.oF()) || "math".Equals(BX.oF()) || "mathmode".Equals(BX.oF()) || "mfenced".Equals(BX.oF()))
			{
				if ("block".Equals(P5.oF()))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Passes the text through WJ.eL, drops children left empty, and splits text at its first
		/// space into a new "block" right after the child. LatexText children are skipped here but are
		/// still recursed into.
		/// </summary>
		public static void bM(LatexNode xX)
		{
			XP children = xX.us();
			for (int i = 0; i < children.size(); i++)
			{
				LatexNode child = (LatexNode) children.@get(i);
				if (child is LatexText)
				{
					continue;
				}
				string text = child.kq();
				if (text != null)
				{
					text = WJ.eL(text);
					child.cD(text);
					if (text.Length == 0)
					{
						children.@remove(i);
						// Stepping back keeps the following child from being skipped.
						i--;
					}
					else if (System.StringEx.JavaIndexOf(text, " ") > -1)
					{
						int space = System.StringEx.JavaIndexOf(text, " ");
						string head = System.StringEx.JavaSubstring(text, 0, space);
						head = WJ.eL(head);
						// The tail starts at the space itself, so "ab cd" gives head "ab" and tail
						// " cd" before eL runs on each.
						string tail = System.StringEx.JavaSubstring(text, space, text.Length);
						tail = WJ.eL(tail);
						child.cD(head);
						LatexBlock block = new LatexBlock("block");
						block.cD(tail);
						block.Uw(child.Tw().iP());
						// At i+1 the new block is visited next in this loop, so its own text can
						// be split again.
						children.@add(i + 1, block);
					}
				}
			}
			for (int j = 0; j < children.size(); j++)
			{
				LatexNode child = (LatexNode) children.@get(j);
				bM(child);
			}
		}

		/// <summary>
		/// Plain characters grow the current block's text from start. '{' adds a zN block filled by
		/// recursion on the rest of CX, and '}' returns its offset so the caller can jump past it.
		/// Trace "a{b}c": 'a' makes block "a"; at '{' (1) recursion on "b}c" returns 1, position
		/// goes to 3 then 4, and 'c' starts a new block. Returns 0 when the text runs out.
		/// </summary>
		private static int cM(LatexNode g8, string CX)
		{
			LatexBlock block = null;
			int position = 0;
			int start = 0;
			if (CX != null && CX.Length > 0)
			{
				do
				{
					char c = CX[position];
					if (c == '{')
					{
						position++;
						block = new LatexBlock("block");
						block.zN(true);
						g8.us().@add(block);
						position += cM(block, System.StringEx.JavaSubstring(CX, position, CX.Length));
						position++;
						start = position;
						block = null;
						continue;
					}
					if (c == '}')
					{
						return position;
					}
					if (block == null)
					{
						block = new LatexBlock("block");
						g8.us().@add(block);
					}
					block.cD(System.StringEx.JavaSubstring(CX, start, position + 1));
					position++;
				}
				while (position < CX.Length);
				return 0;
			}
			return 0;
		}
	}
}
