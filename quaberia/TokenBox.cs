/*
 * Lays out a token element's child boxes and splits the row for line breaking. ZV checks whether a
 * break at a width is possible, and bW performs it: the children from the crossing point on, or a
 * TextContentBox's remainder, move into a new row of the same token kind that receives this
 * element's style objects.
 */
using System;

namespace quaberia
{
	public class TokenBox : LayoutBox
	{
		public TokenBox(MathMLElement E1, LayoutBox raa) : base(E1, raa)
		{
		}

		public override void PlaceChildren()
		{
			MathLayoutManager layout = this.GetLayout();
			// Only the exact value "rtl" selects jT; any other direction, null included, takes iT.
			if ("rtl".Equals(this.Direction()))
			{
				layout.jT();
			}
			else
			{
				layout.iT();
			}
			layout.vT(0);
			layout.xT();
		}

		public override void FindBaseline()
		{
			MathLayoutManager layout = this.GetLayout();
			// Children whose IT() equals BoxFactory.Unset are skipped.
			for (int i = 0; i < layout.zT().size(); i++)
			{
				LayoutBox child = (LayoutBox)layout.zT().@get(i);
				if (child.IT() != BoxFactory.Unset)
				{
					// Each qualifying child overwrites the value, so the last child with a set
					// IT() decides what JT receives.
					layout.JT(child.EU() + child.IT());
				}
			}
		}

		public override void FindSuperscriptLine()
		{
			MathLayoutManager layout = this.GetLayout();
			// Starts at BoxFactory.Unset, so LT receives BoxFactory.Unset when no child qualifies.
			int maxValue = BoxFactory.Unset;
			for (int i = 0; i < layout.zT().size(); i++)
			{
				LayoutBox child = (LayoutBox)layout.zT().@get(i);
				if (child.KT() != BoxFactory.Unset && child.GetLayout().KT() > maxValue)
				{
					maxValue = child.GetLayout().KT();
				}
			}
			layout.LT(maxValue);
		}

		/// <summary>
		/// True only when every child is a TextContentBox, and also true for a row with no children.
		/// </summary>
		public override bool IsTextOnly()
		{
			MathLayoutManager layout = this.GetLayout();
			for (int i = 0; i < layout.zT().size(); i++)
			{
				LayoutBox child = (LayoutBox)layout.zT().@get(i);
				if (!(child is TextContentBox))
				{
					return false;
				}
			}
			return true;
		}

		public override double LargestFontSize()
		{
			return this.GetElement().Tw().rI();
		}

		public virtual bool ZV(int bba, int cba)
		{
			MathLayoutManager layout = this.GetLayout();
			// A lone child must be breakable at the full width bba.
			if (layout.zT().size() == 1)
			{
				LayoutBox child = (LayoutBox)layout.zT().@get(0);
				if (!this.CanBreakInside(child, bba))
				{
					return false;
				}
			}
			for (int i = 0; i < layout.zT().size(); i++)
			{
				LayoutBox child = (LayoutBox)layout.zT().@get(i);
				// Only the first child is rechecked, with the width left after its CU(); for
				// example, bba 100, CU() 20 and Ou() 90 cross at 110 and test 80. Later crossing
				// children never make this return false.
				if (child.CU() + child.Ou() > bba && i == 0 && !this.CanBreakInside(child, bba - child.CU()))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// A MGlyphBox never breaks, a TextContentBox decides through UV, and any other box counts as breakable.
		/// </summary>
		private bool CanBreakInside(LayoutBox child, int width)
		{
			if (child is MGlyphBox)
			{
				return false;
			}
			if (child is TextContentBox)
			{
				TextContentBox breakable = (TextContentBox)child;
				return breakable.UV(width);
			}
			return true;
		}

		public TokenBox bW(int bba, int cba)
		{
			MathLayoutManager layout = this.GetLayout();
			XP moved = new JavaArrayList();
			// Once the first crossing child has been handled, every later child moves as it is.
			bool splitting = false;
			int splitIndex = 0;
			for (int i = 0; i < layout.zT().size(); i++)
			{
				LayoutBox child = (LayoutBox)layout.zT().@get(i);
				if (splitting)
				{
					moved.@add(child);
				}
				else if (child.CU() + child.Ou() > bba)
				{
					bool canBreak = this.CanBreakInside(child, bba - child.CU());
					// splitIndex is the first child index removed from this row: i + 1 keeps the
					// crossing child here, while i moves it as well.
					splitIndex = i + 1;
					if (!canBreak)
					{
						moved.@add(child);
						splitIndex = i;
					}
					else if (child is TextContentBox)
					{
						TextContentBox breakable = (TextContentBox)child;
						// A breakable TextContentBox stays here, and only the remainder from XV moves.
						TextContentBox remainder = breakable.XV(bba - child.CU());
						// When XV returns null, splitIndex stays i + 1 and nothing of this child
						// moves.
						if (remainder != null)
						{
							moved.@add(remainder);
							splitIndex = i + 1;
						}
					}
					splitting = true;
				}
			}
			// With nothing to move there is no split, so no new row is made.
			if (moved.size() == 0)
			{
				return null;
			}
			TokenElement element = (TokenElement)this.GetElement();
			int j = 0;
			int count = element.us().size();
			// Removing at splitIndex once for each j from splitIndex up to count - 1 takes out
			// every entry from splitIndex onward, both from the element's children and from the
			// layout list.
			while (j < count)
			{
				if (j >= splitIndex)
				{
					element.us().@remove(splitIndex);
					layout.zT().@remove(splitIndex);
				}
				j++;
			}
			this.MeasureWidth();
			// The new element sits under this element's parent and gets Tw().Rz(), Vw() and Rw()
			// through Uw, Ww and Sw.
			TokenElement newElement = this.CreateElement(this.GetElement());
			newElement.Uw(this.GetElement().Tw().Rz());
			newElement.Ww(this.GetElement().Vw());
			newElement.Sw(this.GetElement().Rw());
			TokenBox newRow = this.CreateRow(newElement, this.GetParent());
			for (int k = 0; k < moved.size(); k++)
			{
				LayoutBox movedChild = (LayoutBox)moved.@get(k);
				newRow.GetLayout().zT().@add(movedChild);
				newElement.AddChild(movedChild.GetElement());
			}
			newRow.MeasureWidth();
			// The new row's layout gets FT with this row's ET().
			newRow.GetLayout().FT(layout.ET());
			return newRow;
		}

		/// <summary>
		/// Only StringLiteralElement and TextElement elements are handled. Other types give null.
		/// </summary>
		private TokenBox CreateRow(TokenElement element, LayoutBox parent)
		{
			if (element is StringLiteralElement)
			{
				return new MSBox(element, this.GetParent());
			}
			if (element is TextElement)
			{
				return new MTextBox(element, this.GetParent());
			}
			return null;
		}

		/// <summary>
		/// Creates an empty element of the same token kind under the same parent; any other kind
		/// gives null.
		/// </summary>
		private TokenElement CreateElement(MathMLElement source)
		{
			if (source is StringLiteralElement)
			{
				return new StringLiteralElement(this.GetElement().GetParent());
			}
			if (source is TextElement)
			{
				return new TextElement(this.GetElement().GetParent());
			}
			return null;
		}
	}
}
