/*
 * Lays out a column of LineBox rows. PlaceChildren stacks the rows downward, adding the group's
 * Hw() spacing before each one. It places each row across by its tw() value, mirrored for rtl, and
 * lines "id" rows up on a box found through FindById. Axis, baseline and superscript line come
 * from the row when there is exactly one, otherwise from ET(). cV splits rows that reach a given
 * width into added "newlinezero" rows, which PlaceChildren puts at 0 in ltr.
 */
using System;

namespace quaberia
{
	public class MRowBox : LayoutBox
	{
		public MRowBox(MathMLElement E1, LayoutBox raa) : base(E1, raa)
		{
		}

		public override void PlaceChildren()
		{
			RowElement group = (RowElement)this.GetElement();
			MathLayoutManager layout = this.GetLayout();
			// First pass: every row starts at 0,0. An "id" row whose xw() target is found gets DU
			// from the target's offset summed up to this group plus the vw() shift; in rtl its
			// CU()+Ou() instead equals the target's offset plus Ou(), less the shift.
			for (int i = 0; i < layout.zT().size(); i++)
			{
				LineBox row = (LineBox)layout.zT().@get(i);
				row.FU(0);
				row.DU(0);
				LineElement rowElement = (LineElement)row.GetElement();
				string align = rowElement.tw();
				if ("id".Equals(align))
				{
					int shift = (int)M.dv(rowElement.vw(), rowElement.Tw().rI());
					string targetId = rowElement.xw();
					if (targetId != null)
					{
						LayoutBox target = this.FindById(targetId);
						if (target != null)
						{
							if ("rtl".Equals(row.Direction()))
							{
								row.DU(this.OffsetWithinGroup(target) + target.Ou() - row.Ou() - shift);
							}
							else
							{
								row.DU(this.OffsetWithinGroup(target) + shift);
							}
						}
					}
				}
			}
			layout.yT();
			// Starts at 1, so the first row is not reset here, and "id" rows keep the place set
			// above.
			for (int j = 1; j < layout.zT().size(); j++)
			{
				LineBox row = (LineBox)layout.zT().@get(j);
				LineElement rowElement = (LineElement)row.GetElement();
				string align = rowElement.tw();
				if (!"id".Equals(align))
				{
					row.DU(0);
				}
			}
			// width is the largest CU()+Ou() over the rows, 0 with none; rows at CU 0, Ou 50 and
			// CU 10, Ou 30 give 50.
			int width = 0;
			for (int k = 0; k < layout.zT().size(); k++)
			{
				LineBox row = (LineBox)layout.zT().@get(k);
				if (row.CU() + row.Ou() > width)
				{
					width = row.CU() + row.Ou();
				}
			}
			// Spacing is added before every row, the first included, and the row's Pu() after it,
			// so spacing 4 and rows of Pu 20 and 10 give FU 4 and 28.
			int y = 0;
			for (int l = 0; l < layout.zT().size(); l++)
			{
				LineBox row = (LineBox)layout.zT().@get(l);
				LineElement rowElement = (LineElement)row.GetElement();
				string align = rowElement.tw();
				int shift = (int)M.dv(rowElement.vw(), rowElement.Tw().rI());
				int spacing = (int)M.dv(group.Hw(), rowElement.Tw().rI());
				y += spacing;
				row.FU(y);
				// In rtl, left, auto, newlinezero, null and unknown values all give width - Ou() -
				// shift, and right gives -shift; center with width 100 and Ou 40 gives 30 - shift.
				if ("rtl".Equals(row.Direction()))
				{
					if (align == null || "left".Equals(align) || "auto".Equals(align))
					{
						row.DU(width - row.Ou() - shift);
					}
					else if ("right".Equals(align))
					{
						row.DU(-shift);
					}
					else if ("center".Equals(align))
					{
						row.DU((width - row.Ou()) / 2 - shift);
					}
					else if ("newlinezero".Equals(align))
					{
						row.DU(width - row.Ou() - shift);
					}
					else if (!"id".Equals(align))
					{
						row.DU(width - row.Ou() - shift);
					}
				}
				else if (align == null || "left".Equals(align) || "auto".Equals(align))
				{
					row.DU(shift);
				}
				else if ("right".Equals(align))
				{
					row.DU(width - row.Ou() + shift);
				}
				else if ("center".Equals(align))
				{
					row.DU((width - row.Ou()) / 2 + shift);
				}
				else if ("newlinezero".Equals(align))
				{
					// In ltr a row added by cV ignores its shift.
					row.DU(0);
				}
				else if (!"id".Equals(align))
				{
					row.DU(shift);
				}
				y += row.Pu();
			}
			layout.xT();
			layout.yT();
		}

		/// <summary>
		/// Adds the CU and ContentLeft of each ancestor below the first one whose qv() equals this group's.
		/// Without a match, the sum runs to the root.
		/// </summary>
		private int OffsetWithinGroup(LayoutBox box)
		{
			// The box's own CU() counts but not its ContentLeft(); a target at CU 5 under a parent
			// with ContentLeft 2 and CU 10 that sits directly in this group gives 17.
			int offset = box.CU();
			LayoutBox ancestor = box.GetParent();
			while (ancestor != null)
			{
				if (ancestor.Id().Equals(this.Id()))
				{
					return offset;
				}
				offset += ancestor.ContentLeft();
				offset += ancestor.CU();
				ancestor = ancestor.GetParent();
			}
			return offset;
		}

		public override void FindAxis()
		{
			MathLayoutManager layout = this.GetLayout();
			// No rows or several rows put the axis at half of ET(), e.g. 20 for ET 40.
			if (layout.zT().size() != 1)
			{
				layout.HT(layout.ET() / 2);
			}
			else if (layout.zT().size() == 1)
			{
				LineBox row = (LineBox)layout.zT().@get(0);
				layout.HT(row.EU() + row.GT());
			}
		}

		public override void FindBaseline()
		{
			MathLayoutManager layout = this.GetLayout();
			// With one row whose IT() is Unset, JT is not called at all.
			if (layout.zT().size() != 1)
			{
				layout.JT(BoxFactory.Unset);
			}
			else if (layout.zT().size() == 1)
			{
				LineBox row = (LineBox)layout.zT().@get(0);
				if (row.IT() != BoxFactory.Unset)
				{
					layout.JT(row.EU() + row.IT());
				}
			}
		}

		public override void FindSuperscriptLine()
		{
			MathLayoutManager layout = this.GetLayout();
			// Any count other than one, zero included, falls back to ET().
			if (layout.zT().size() == 1)
			{
				LineBox row = (LineBox)layout.zT().@get(0);
				if (row.GetLayout().KT() != BoxFactory.Unset)
				{
					layout.LT(row.EU() + row.GetLayout().KT());
				}
			}
			else
			{
				layout.LT(layout.ET());
			}
		}

		/// <summary>
		/// These overrides are empty, so the base LayoutBox versions do not run for a row group.
		/// </summary>
		public override void RecordNaturalSize()
		{
		}

		public override void StretchVertically()
		{
		}

		public override void StretchHorizontally()
		{
		}

		public override void VT()
		{
		}

		public override void WT()
		{
		}

		public override bool IsTextOnly()
		{
			MathLayoutManager layout = this.GetLayout();
			if (layout.zT().size() == 1)
			{
				LayoutBox child = (LayoutBox)layout.zT().@get(0);
				return child.IsTextOnly();
			}
			return false;
		}

		public override double LargestFontSize()
		{
			double maxValue = this.GetElement().Tw().rI();
			MathLayoutManager layout = this.GetLayout();
			for (int i = 0; i < layout.zT().size(); i++)
			{
				LayoutBox child = (LayoutBox)layout.zT().@get(i);
				if (child.LargestFontSize() > maxValue)
				{
					maxValue = child.LargestFontSize();
				}
			}
			return maxValue;
		}

		public override bool CanBreak(int bba, int cba)
		{
			// Every row whose CU()+Ou() reaches bba must be able to break at bba measured from its
			// own CU(); rows ending before bba are ignored, and no rows gives true.
			if (bba < 0)
			{
				return false;
			}
			MathLayoutManager layout = this.GetLayout();
			for (int i = 0; i < layout.zT().size(); i++)
			{
				LineBox row = (LineBox)layout.zT().@get(i);
				if (row.CU() + row.Ou() >= bba && !row.CanBreak(bba - row.CU(), cba))
				{
					return false;
				}
			}
			return true;
		}

		public virtual void cV(int bba, int cba)
		{
			// Nothing is split when the group already fits within bba.
			if (this.Ou() <= bba)
			{
				return;
			}
			RowElement group = (RowElement)this.GetElement();
			if (bba < 0)
			{
				return;
			}
			bool broken = false;
			MathLayoutManager layout = this.GetLayout();
			XP rows = layout.zT();
			// Rows.size() is read on each pass, so a row inserted at i + 1 is visited next and can
			// be split again.
			for (int i = 0; i < rows.size(); i++)
			{
				LineBox row = (LineBox)rows.@get(i);
				if (row.CU() + row.Ou() >= bba)
				{
					// The first row to break gets bba less its CU(); once any row has broken,
					// later rows, inserted ones among them, get cba. With bba 100 and a row at CU
					// 20, the first try uses 80.
					int available = bba - row.CU();
					if (broken)
					{
						available = cba;
					}
					XP overflow = row.XU(available, cba);
					if (overflow.size() != 0)
					{
						LineElement newElement = group.jz(null);
						newElement.SetParent(group);
						// "newlinezero" makes PlaceChildren place this row at 0.
						newElement.uw("newlinezero");
						broken = true;
						LineBox newRow = (LineBox)BoxFactory.CreateBox(newElement, this);
						newRow.DU(0);
						newRow.ZU(overflow);
						newRow.aV();
						// The new row takes the split row's ET, IT, GT and KT values before it is
						// inserted and measured.
						newRow.GetLayout().FT(row.GetLayout().ET());
						newRow.GetLayout().JT(row.GetLayout().IT());
						newRow.GetLayout().HT(row.GetLayout().GT());
						newRow.GetLayout().LT(row.GetLayout().KT());
						rows.@add(i + 1, newRow);
						newRow.MeasureWidth();
						this.SetDirty(true);
					}
				}
			}
		}

		public override bool StretchesHorizontally()
		{
			MathLayoutManager layout = this.GetLayout();
			for (int i = 0; i < layout.zT().size(); i++)
			{
				LayoutBox child = (LayoutBox)layout.zT().@get(i);
				if (child.StretchesHorizontally())
				{
					return true;
				}
			}
			return false;
		}

		public override void StretchToWidth(int bba)
		{
			MathLayoutManager layout = this.GetLayout();
			XP rows = layout.zT();
			for (int i = 0; i < rows.size(); i++)
			{
				LineBox row = (LineBox)rows.@get(i);
				if (row.StretchesHorizontally())
				{
					row.StretchToWidth(bba);
				}
			}
		}
	}
}
