/*
 * Lays out a row box. WU places the children side by side, with the vertical alignment taken from
 * the wrapped RowElement's kz(). The FindBaseline, FindAxis and FindSuperscriptLine overrides take
 * those lines from the children. StretchVertically grows stretchy children to cover the row, and
 * StretchToWidth shares extra width among horizontally stretchy children. For line breaking, XU
 * cuts the children at a width and returns the moved boxes, ZU inserts boxes at the front, and aV
 * shifts the children so the first one starts at 0.
 */
using System;

namespace quaberia
{
	public class LineBox : LayoutBox
	{
		/// <summary>
		/// Set by the first StretchVertically call. Being private and never cleared here, it also
		/// makes later LayOut calls on the same box skip stretching.
		/// </summary>
		private bool stretchDone;
		public LineBox(MathMLElement E1, LayoutBox raa) : base(E1, raa)
		{
		}

		public override void PlaceChildren()
		{
			LineElement node = (LineElement)GetElement();
			LineBox.WU(this, node.qs().kz());
		}
		/// <summary>
		/// WU is static and works on any LayoutBox. An empty box returns before xT. For "bottom" it
		/// reads ET() before MeasureHeight of the current pass runs, so it uses the height from an
		/// earlier measure.
		/// </summary>
		public static void WU(LayoutBox V9, string h3)
		{
			MathLayoutManager box = V9.GetLayout();
			if(box.zT().size() == 0)
			{
				return;
			}
			if("rtl".Equals(V9.Direction()))
			{
				box.jT();
			}
			else
			{
				box.iT();
			}
			if(h3 == null || h3.Equals("baseline"))
			{
				box.vT(0);
				box.kT();
			}
			else if(h3.Equals("top"))
			{
				box.nT(0);
			}
			else if(h3.Equals("bottom"))
			{
				for(int i = 0; i < box.zT().size(); i++)
				{
					LayoutBox child = (LayoutBox)box.zT().get(i);
					// Bottom alignment puts each child's lower edge at the content height; with
					// ET() 40 and a child height of 12, the child's y is 28.
					child.FU(box.ET() - child.Pu());
				}
			}
			else
			{
				// Any alignment other than null, "baseline", "top" or "bottom" goes to uT().
				box.uT();
			}
			box.xT();
		}
		/// <summary>
		/// Unlike the base version there is no fallback: when no child has an axis, HT keeps its
		/// earlier value.
		/// </summary>
		public override void FindAxis()
		{
			MathLayoutManager box = GetLayout();
			for(int i = 0; i < box.zT().size(); i++)
			{
				LayoutBox child = (LayoutBox)box.zT().get(i);
				if(child.GT() != BoxFactory.Unset)
				{
					box.HT(child.EU() + child.GT());
					return;
				}
			}
		}
		public override void FindBaseline()
		{
			MathLayoutManager box = GetLayout();
			// The reset comes first, so a baseline from an earlier layout never survives the early
			// return.
			box.JT(BoxFactory.Unset);
			LineElement node = (LineElement)GetElement();
			string valign = node.qs().kz();
			// With these alignments JT is left at BoxFactory.Unset.
			if("top".Equals(valign) || "center".Equals(valign) || "axis".Equals(valign) || "bottom".Equals(valign))
			{
				return;
			}
			for(int i = 0; i < box.zT().size(); i++)
			{
				LayoutBox child = (LayoutBox)box.zT().get(i);
				if(child.IT() != BoxFactory.Unset)
				{
					box.JT(child.EU() + child.IT());
					return;
				}
			}
		}
		public override void FindSuperscriptLine()
		{
			MathLayoutManager box = GetLayout();
			box.LT(BoxFactory.Unset);
			// LT stays at BoxFactory.Unset when IT is BoxFactory.Unset or any child's KT is BoxFactory.Unset.
			if(box.IT() == BoxFactory.Unset)
			{
				return;
			}
			for(int i = 0; i < box.zT().size(); i++)
			{
				LayoutBox child = (LayoutBox)box.zT().get(i);
				// This check uses the child's content-relative KT, while the loop below uses the
				// box-relative KT, which includes ContentTop.
				if(child.GetLayout().KT() == BoxFactory.Unset)
				{
					return;
				}
			}
			// -BoxFactory.Unset is a sentinel, and the loop keeps the smallest EU+KT. With IT 30
			// and child lines at 12 and 8, LT becomes 22. With no children, LT stays Unset.
			int lowest = -BoxFactory.Unset;
			for(int i = 0; i < box.zT().size(); i++)
			{
				LayoutBox child = (LayoutBox)box.zT().get(i);
				if(lowest > child.EU() + child.KT())
				{
					lowest = child.EU() + child.KT();
				}
			}
			if(lowest != -BoxFactory.Unset)
			{
				box.LT(box.IT() - lowest);
			}
		}

		public override void StretchVertically()
		{
			// Stretching runs at most once for each instance, even if StretchVertically is called again.
			if(stretchDone)
			{
				return;
			}
			stretchDone = true;
			// The box is marked dirty even when nothing stretches, so LayOut always re-arranges
			// once after this call.
			SetDirty(true);
			MathLayoutManager box = GetLayout();
			if(box.zT().size() < 2)
			{
				return;
			}
			bool hasStretchy = false;
			for(int i = 0; i < box.zT().size(); i++)
			{
				LayoutBox child = (LayoutBox)box.zT().get(i);
				if(child.StretchesVertically())
				{
					hasStretchy = true;
					break;
				}
			}
			if(!hasStretchy)
			{
				return;
			}

			bool allMatch = true;
			for(int i = 0; i < box.zT().size(); i++)
			{
				LayoutBox child = (LayoutBox)box.zT().get(i);
				if(!child.IsTextOnly())
				{
					allMatch = false;
					break;
				}
			}
			if(allMatch)
			{
				double maxSize = 0.0;
				for(int i = 0; i < box.zT().size(); i++)
				{
					LayoutBox child = (LayoutBox)box.zT().get(i);
					if(child.LargestFontSize() > maxSize)
					{
						maxSize = child.LargestFontSize();
					}
				}
				// When every child passes wU(), stretching still goes ahead if some stretchy
				// child's size is below the largest LargestFontSize().
				hasStretchy = false;
				for(int i = 0; i < box.zT().size(); i++)
				{
					LayoutBox child = (LayoutBox)box.zT().get(i);
					if(child.StretchesVertically() && child.GetElement().Tw().rI() < maxSize)
					{
						hasStretchy = true;
						break;
					}
				}
				if(!hasStretchy)
				{
					return;
				}
			}
			// The target height is twice the larger distance from the child's axis to either
			// limit. With limits 0 and 40 and an axis at 25, half is 25 and the target is 50.
			int upperLimit = box.MT();
			int lowerLimit = box.NT();
			for(int i = 0; i < box.zT().size(); i++)
			{
				LayoutBox child = (LayoutBox)box.zT().get(i);
				if(child.StretchesVertically())
				{
					int center = child.EU() + child.GT();
					int half = lowerLimit - center;
					if(half < 0)
					{
						half = 0;
					}
					if(center - upperLimit > half)
					{
						half = center - upperLimit;
					}
					int target = 2 * half;
					if(child.Pu() < target)
					{
						// Only the content height is passed on. Continuing the example, with
						// ContentTop plus ContentBottom equal to 4, StretchToHeight gets 46.
						int extra = target - child.ContentTop() - child.ContentBottom();
						child.StretchToHeight(extra);
					}
				}
			}
		}

		public override bool StretchesVertically()
		{
			return false;
		}
		public override bool StretchesHorizontally()
		{
			MathLayoutManager box = GetLayout();
			for(int i = 0; i < box.zT().size(); i++)
			{
				LayoutBox child = (LayoutBox)box.zT().get(i);
				if(child.StretchesHorizontally())
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// An empty row counts as text-only.
		/// </summary>
		public override bool IsTextOnly()
		{
			MathLayoutManager box = GetLayout();
			for(int i = 0; i < box.zT().size(); i++)
			{
				LayoutBox child = (LayoutBox)box.zT().get(i);
				bool b = child.IsTextOnly();
				if(!b)
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Every vertically stretchy child gets the same height. The row is re-placed only if some
		/// child was asked to stretch.
		/// </summary>
		public override void StretchToHeight(int aba)
		{
			MathLayoutManager box = GetLayout();
			bool changed = false;
			for(int i = 0; i < box.zT().size(); i++)
			{
				LayoutBox child = (LayoutBox)box.zT().get(i);
				bool b = child.StretchesVertically();
				if(b)
				{
					child.StretchToHeight(aba);
					changed = true;
				}
			}
			if(changed)
			{
				PlaceChildren();
			}
		}
		/// <summary>
		/// Takes the maximum of the box's own rI() and the result of each child's call,
		/// recursively.
		/// </summary>
		public override double LargestFontSize()
		{
			double maxSize = GetElement().Tw().rI();
			MathLayoutManager box = GetLayout();
			for(int i = 0; i < box.zT().size(); i++)
			{
				LayoutBox child = (LayoutBox)box.zT().get(i);
				if(child.LargestFontSize() > maxSize)
				{
					maxSize = child.LargestFontSize();
				}
			}
			return maxSize;
		}

		public override void StretchToWidth(int bba)
		{
			MathLayoutManager box = GetLayout();
			int current = box.CT();
			// The row only grows, and only when a child passes StretchesHorizontally().
			if(bba < current)
			{
				return;
			}
			int extra = bba - current;
			int count = 0;
			for(int i = 0; i < box.zT().size(); i++)
			{
				LayoutBox child = (LayoutBox)box.zT().get(i);
				if(child.StretchesHorizontally())
				{
					count++;
				}
			}
			if(count == 0)
			{
				return;
			}
			for(int i = 0; i < box.zT().size(); i++)
			{
				LayoutBox child = (LayoutBox)box.zT().get(i);
				if(child.StretchesHorizontally())
				{
					// The extra width is split by integer division, so the remainder is dropped.
					// With a width of 100, a target of 107 and two stretchy children, each child
					// is asked to widen by 3.
					child.StretchToWidth(child.GetLayout().CT() + extra / count);
				}
			}
			PlaceChildren();
			// Marking the box dirty makes LayOut run Arrange again after the stretch.
			SetDirty(true);
		}
		/// <summary>
		/// Only a row with exactly one child defers to that child; any other count, zero included,
		/// reports true.
		/// </summary>
		public override bool CanBreak(int bba, int cba)
		{
			MathLayoutManager box = GetLayout();
			if(box.zT().size() == 1)
			{
				LayoutBox child = (LayoutBox)box.zT().get(0);
				bool b = child.CanBreak(bba, cba);
				if(!b)
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// XU finds the first child whose right edge passes bba. It returns the boxes that move to
		/// the next line and removes them from this row. bba below 0, or nothing to move, returns
		/// an empty list and leaves the row unchanged.
		/// </summary>
		public virtual XP XU(int bba, int cba)
		{
			XP rest = new JavaArrayList();
			if(bba < 0)
			{
				return rest;
			}
			MathLayoutManager box = GetLayout();
			bool splitFound = false;
			int cutIndex = -1;
			for(int i = 0; i < box.zT().size(); i++)
			{
				LayoutBox child = (LayoutBox)box.zT().get(i);
				if(splitFound)
				{
					rest.add(child);
				}
				else if(child.CU() + child.Ou() > bba)
				{
					bool b = child.CanBreak(bba - child.CU(), cba);
					if(!b)
					{
						// A first child that cannot break stays on this line even if it is too
						// wide; cutIndex 1 moves everything after it.
						if(i == 0)
						{
							splitFound = true;
							cutIndex = i + 1;
							continue;
						}
						rest.add(child);
						cutIndex = i;
					}
					else if(child.CU() > bba * 0.5)
					{
						if(i == 0)
						{
							continue;
						}
						rest.add(child);
						cutIndex = i;
					}
					else if(child is TokenBox)
					{
						TokenBox source = (TokenBox)child;
						TokenBox part = source.bW(bba - child.CU(), cba);
						if(part != null)
						{
							// The remainder piece from bW joins the same parent as its source and
							// is placed first on the next line.
							part.SetParent(source.GetParent());
							rest.add(part);
							cutIndex = i + 1;
						}
					}
					else if(child is MRowBox)
					{
						MRowBox inner = (MRowBox)child;
						// The inner row is cut in place; nothing from it is added to rest.
						inner.cV(bba - child.CU(), cba);
						cutIndex = i + 1;
					}
					// A breakable child that gave no part stays on this line; only what follows moves.
					if(cutIndex == -1)
					{
						cutIndex = i + 1;
					}
					splitFound = true;
				}
			}
			if(rest.size() == 0)
			{
				return rest;
			}
			if(cutIndex > -1)
			{
				// Removing at cutIndex total-cutIndex times drops the whole tail, since each
				// removal shifts the next child down into that index.
				int total = box.zT().size();
				for(int i = cutIndex; i < total; i++)
				{
					box.zT().remove(cutIndex);
				}
			}
			// A lone moved BreakableTokenElement whose Jw() is "duplicate" is dropped from the
			// returned list. It has already been removed from this row.
			DropDuplicate(rest);
			MeasureWidth();
			return rest;
		}

		private void DropDuplicate(XP jca)
		{
			if(jca.size() == 1)
			{
				LayoutBox child = (LayoutBox)jca.get(0);
				if(child.GetElement() is BreakableTokenElement)
				{
					BreakableTokenElement x = (BreakableTokenElement)child.GetElement();
					if("duplicate".Equals(x.Jw()))
					{
						jca.clear();
					}
				}
			}
		}
		/// <summary>
		/// Inserts the boxes at the front in list order and reparents both each box and its
		/// element. Only the width is re-measured.
		/// </summary>
		public virtual void ZU(XP kca)
		{
			MathLayoutManager box = GetLayout();
			XP children = box.zT();
			for(int i = 0; i < kca.size(); i++)
			{
				LayoutBox child = (LayoutBox)kca.get(i);
				child.SetParent(this);
				child.GetElement().SetParent(GetElement());
				children.add(i, child);
			}
			MeasureWidth();
		}
		/// <summary>
		/// Shifts every child left by the x of the first child in reading order (the last one for
		/// rtl). A first child at 80 moves all children by -80. Height and width are then
		/// re-measured.
		/// </summary>
		public virtual void aV()
		{
			MathLayoutManager box = GetLayout();
			int offset = 0;
			int index = 0;
			if(box.zT().size() > 0)
			{
				if("rtl".Equals(Direction()))
				{
					index = box.zT().size() - 1;
				}
				else
				{
					index = 0;
				}
				LayoutBox child = (LayoutBox)box.zT().get(index);
				offset = child.CU();
			}
			if(offset != 0)
			{
				for(int i = 0; i < box.zT().size(); i++)
				{
					LayoutBox child = (LayoutBox)box.zT().get(i);
					child.DU(child.CU() - offset);
				}
			}
			MeasureHeight();
			MeasureWidth();
		}
	}
}
