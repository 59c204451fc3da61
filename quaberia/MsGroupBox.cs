/*
 * Stacks a group's children vertically and adjusts their column offsets, recursing into nested
 * MsGroupBox children at every step. gV places the children and returns the offset for whatever
 * follows the group. The column helpers read or change each MsRowBox's and MsLineBox's Ez/Fz
 * offset, and oV shifts everything so the smallest offset becomes 0. jV and iV skip MsCarriesBox
 * children, but hV, nV and wV count them as ordinary rows. kV pairs each MsCarriesBox with the
 * first cell of the sibling after it so that crossouts can be drawn.
 */
namespace quaberia
{
	/// <summary>
	/// Row box; children may be nested MsGroupBox rows, MsRowBox cells, MsLineBox or NO, and most methods recurse
	/// through nested rows.
	/// </summary>
	public class MsGroupBox : LayoutBox
	{

		private StackGroupElement row;

		private MathLayoutManager box;

		public MsGroupBox(MathMLElement element, LayoutBox parent) : base(element, parent)
		{
		box = GetLayout();
		row = (StackGroupElement) GetElement();
		}

		public override void PlaceChildren()
		{
		}

		/// <summary>
		/// Children are placed from a running j that starts at 0, not at offset. Each child gets
		/// FU(j) and returns the next j, while children of other types leave j unchanged. The
		/// return uses Pu() read after MeasureWidth and MeasureHeight, e.g. offset 40, Pu() 30 and
		/// spacing 5 give 75.
		/// </summary>
		public virtual int gV(int offset, int columns, int width, int columnSpacing, int rowSpacing, string align)
		{
		int j = 0;

		for (int i = 0; i < box.zT().size(); i++)
		{
			LayoutBox ho = (LayoutBox) box.zT().@get(i);
			ho.FU(j);
			if (ho is MsGroupBox)
			{
				MsGroupBox ro = (MsGroupBox) ho;
				j = ro.gV(j, columns, width, columnSpacing, rowSpacing, align);
			}
			else if (ho is MsRowBox)
			{
				MsRowBox vo = (MsRowBox) ho;
				j = vo.dV(j, width, columnSpacing, rowSpacing, align);
			}
			else if (ho is MsLineBox)
			{
				MsLineBox qo = (MsLineBox) ho;
				j = qo.fV(j, columns, width, columnSpacing, rowSpacing);
			}
			// When row.Gz() is true, only the first child is followed by two extra row spacings.
			if (i == 0 && row.Gz())
			{
				j += 2 * rowSpacing;
			}
		}
		MeasureWidth();
		MeasureHeight();
		return offset + Pu() + rowSpacing;
		}

		public virtual void hV(XP cells)
		{
		XP en = box.zT();
		for (int i = 0; i < en.size(); i++)
		{
			LayoutBox ho = (LayoutBox) box.zT().@get(i);
			if (ho is MsGroupBox)
			{
				MsGroupBox ro = (MsGroupBox) ho;
				ro.hV(cells);
			}
			else if (ho is MsRowBox)
			{
				// Cells are collected depth-first in order; MsLineBox and NO are skipped.
				cells.@add(ho);
			}
		}
		}

		/// <summary>
		/// index counts MsRowBox cells across nested rows; null when out of range. E.g. children [MsGroupBox with
		/// 2 cells, MsRowBox], index 2: the nested row returns null, index drops to 0, the MsRowBox is
		/// returned.
		/// </summary>
		public virtual MsRowBox iV(int index)
		{
		XP en = box.zT();
		for (int i = 0; i < en.size(); i++)
		{
			LayoutBox ho = (LayoutBox) box.zT().@get(i);
			if (ho is MsGroupBox)
			{
				MsGroupBox ro = (MsGroupBox) ho;
				MsRowBox vo = ro.iV(index);
				if (vo != null)
				{
					return vo;
				}
				index -= ro.jV();
			}
			else if (ho is MsCarriesBox)
			{
			}
			else if (ho is MsRowBox)
			{
				if (index == 0)
				{
					return (MsRowBox) ho;
				}
				index--;
			}
		}
		return null;
		}

		/// <summary>
		/// The empty MsCarriesBox branch must stay ahead of the MsRowBox test, because MsCarriesBox
		/// derives from MsRowBox and would otherwise be counted. iV relies on this count to step
		/// past nested groups.
		/// </summary>
		public virtual int jV()
		{
		int i = 0;

		XP en = box.zT();
		for (int j = 0; j < en.size(); j++)
		{
			LayoutBox ho = (LayoutBox) box.zT().@get(j);
			if (ho is MsGroupBox)
			{
				MsGroupBox ro = (MsGroupBox) ho;
				i += ro.jV();
			}
			else if (ho is MsCarriesBox)
			{
			}
			else if (ho is MsRowBox)
			{
				i++;
			}
		}
		return i;
		}

		/// <summary>
		/// Only an MsCarriesBox that is not the last child acts. Its next sibling is the target, or
		/// that sibling's first cell when the sibling is a group; a group without a cell skips this
		/// carries row. eV runs only when the target is an MsRowBox, which includes another
		/// MsCarriesBox.
		/// </summary>
		public virtual void kV(int width)
		{
		XP en = box.zT();
		for (int i = 0; i < en.size(); i++)
		{
			LayoutBox ho = (LayoutBox) box.zT().@get(i);
			if (ho is MsGroupBox)
			{
				MsGroupBox ro = (MsGroupBox) ho;
				ro.kV(width);
			}
			else if (ho is MsCarriesBox)
			{
				MsCarriesBox no = (MsCarriesBox) ho;
				if (i < en.size() - 1)
				{
					ho = (LayoutBox) box.zT().@get(i + 1);
					if (ho is MsGroupBox)
					{
						MsGroupBox ro1 = (MsGroupBox) ho;
						ho = ro1.firstCell();
						if (ho == null)
						{
							continue;
						}
					}
					if (ho is MsRowBox)
					{
						MsRowBox vo = (MsRowBox) ho;
						no.eV(vo, width);
					}
				}
			}
		}
		}

		/// <summary>
		/// The search is depth-first. The first nested group ends it even when that group returns
		/// null, so siblings after that group are not looked at.
		/// </summary>
		private LayoutBox firstCell()
		{
		XP en = box.zT();
		for (int i = 0; i < en.size(); i++)
		{
			LayoutBox ho = (LayoutBox) box.zT().@get(i);
			if (ho is MsGroupBox)
			{
				MsGroupBox ro = (MsGroupBox) ho;
				return ro.firstCell();
			}
			if (ho is MsRowBox)
			{
				return ho;
			}
		}
		return null;
		}

		/// <summary>
		/// The result is the largest mV() of any MsRowBox below this group, with MsCarriesBox
		/// skipped, and 0 when there is none.
		/// </summary>
		public virtual int mV()
		{
		int i = 0;

		for (int j = 0; j < box.zT().size(); j++)
		{
			LayoutBox ho = (LayoutBox) box.zT().@get(j);
			int k = 0;
			if (ho is MsGroupBox)
			{
				MsGroupBox ro = (MsGroupBox) ho;
				k = ro.mV();
			}
			else if (ho is MsCarriesBox)
			{
			}
			else if (ho is MsRowBox)
			{
				MsRowBox vo = (MsRowBox) ho;
				k = vo.mV();
			}
			if (k > i)
			{
				i = k;
			}
		}
		return i;
		}

		/// <summary>
		/// The result is the largest Ez() plus cell count over MsRowBox descendants, MsCarriesBox
		/// included. For example, Ez() 2 with 3 cells gives 5.
		/// </summary>
		public virtual int nV()
		{
		int i = 0;

		for (int j = 0; j < box.zT().size(); j++)
		{
			LayoutBox ho = (LayoutBox) box.zT().@get(j);
			int k = 0;
			if (ho is MsGroupBox)
			{
				MsGroupBox ro = (MsGroupBox) ho;
				k = ro.nV();
			}
			else if (ho is MsRowBox)
			{
				MsRowBox vo = (MsRowBox) ho;
				k = vo.Ez() + vo.GetLayout().zT().size();
			}
			if (k > i)
			{
				i = k;
			}
		}
		return i;
		}

		/// <summary>
		/// For example, offsets -3 and -1 become 0 and 2. When there are no rows or lines,
		/// minColumn gives 0 and nothing moves.
		/// </summary>
		public virtual void oV()
		{
		int i = minColumn();
		shiftColumns(-i);
		}

		private void shiftColumns(int shift)
		{
		for (int i = 0; i < box.zT().size(); i++)
		{
			LayoutBox ho = (LayoutBox) box.zT().@get(i);
			if (ho is MsGroupBox)
			{
				MsGroupBox ro = (MsGroupBox) ho;
				ro.shiftColumns(shift);
			}
			else if (ho is MsRowBox)
			{
				MsRowBox vo = (MsRowBox) ho;
				vo.Fz(vo.Ez() + shift);
			}
			else if (ho is MsLineBox)
			{
				MsLineBox qo = (MsLineBox) ho;
				qo.Fz(qo.Ez() + shift);
			}
		}
		}

		/// <summary>
		/// The result is the smallest Ez() over rows, lines and nested groups, or 0 when none
		/// exist.
		/// </summary>
		private int minColumn()
		{
		// -BoxFactory.Unset is both the start value and the "none found" marker; no column yields 0.
		int i = -BoxFactory.Unset;

		for (int j = 0; j < box.zT().size(); j++)
		{
			LayoutBox ho = (LayoutBox) box.zT().@get(j);
			int k = -BoxFactory.Unset;
			if (ho is MsGroupBox)
			{
				MsGroupBox ro = (MsGroupBox) ho;
				k = ro.minColumn();
			}
			else if (ho is MsRowBox)
			{
				MsRowBox vo = (MsRowBox) ho;
				k = vo.Ez();
			}
			else if (ho is MsLineBox)
			{
				MsLineBox qo = (MsLineBox) ho;
				k = qo.Ez();
			}
			if (k != -BoxFactory.Unset && k < i)
			{
				i = k;
			}
		}
		if (i == -BoxFactory.Unset)
		{
			return 0;
		}
		return i;
		}

		/// <summary>
		/// The shift starts at the argument plus row.Ez() and grows by row.Cz() after every child.
		/// With argument 0, Ez() 1 and Cz() 2, successive children lose 1, 3 and 5. A nested group
		/// receives the running shift and adds its own Ez() and Cz().
		/// </summary>
		public virtual void rV(int shift)
		{
		shift += row.Ez();
		for (int i = 0; i < box.zT().size(); i++)
		{
			LayoutBox ho = (LayoutBox) box.zT().@get(i);
			if (ho is MsGroupBox)
			{
				MsGroupBox ro = (MsGroupBox) ho;
				ro.rV(shift);
			}
			else if (ho is MsRowBox)
			{
				MsRowBox vo = (MsRowBox) ho;
				vo.Fz(vo.Ez() - shift);
			}
			else if (ho is MsLineBox)
			{
				MsLineBox qo = (MsLineBox) ho;
				qo.Fz(qo.Ez() - shift);
			}
			shift += row.Cz();
		}
		}

		/// <summary>
		/// For example, column 6 with EV() 4 and Ez() 1 sets Ez() to 3.
		/// </summary>
		public virtual void sV(int column)
		{
		for (int i = 0; i < box.zT().size(); i++)
		{
			LayoutBox ho = (LayoutBox) box.zT().@get(i);
			if (ho is MsGroupBox)
			{
				MsGroupBox ro = (MsGroupBox) ho;
				ro.sV(column);
			}
			else if (ho is MsRowBox)
			{
				MsRowBox vo = (MsRowBox) ho;
				// Moves the cell so its EV() lands on column; MsLineBox cells are set to column itself.
				int j = column - vo.EV();
				vo.Fz(vo.Ez() + j);
			}
			else if (ho is MsLineBox)
			{
				MsLineBox qo = (MsLineBox) ho;
				qo.Fz(column);
			}
		}
		}

		/// <summary>
		/// The result is the largest EV() over MsRowBox descendants, or 0 when there is none.
		/// </summary>
		public virtual int tV()
		{
		int i = 0;

		for (int j = 0; j < box.zT().size(); j++)
		{
			LayoutBox ho = (LayoutBox) box.zT().@get(j);
			int k = 0;
			if (ho is MsGroupBox)
			{
				MsGroupBox ro = (MsGroupBox) ho;
				k = ro.tV();
			}
			else if (ho is MsRowBox)
			{
				MsRowBox vo = (MsRowBox) ho;
				k = vo.EV();
			}
			if (k > i)
			{
				i = k;
			}
		}
		return i;
		}

		/// <summary>
		/// Adds half the gap between columns and the row's cell count, truncated toward zero. For
		/// example, 7 columns and 4 cells add 1, while 3 columns and 4 cells add 0.
		/// </summary>
		public virtual void uV(int columns)
		{
		for (int i = 0; i < box.zT().size(); i++)
		{
			LayoutBox ho = (LayoutBox) box.zT().@get(i);
			if (ho is MsGroupBox)
			{
				MsGroupBox ro = (MsGroupBox) ho;
				ro.uV(columns);
			}
			else if (ho is MsRowBox)
			{
				MsRowBox vo = (MsRowBox) ho;
				int j = (columns - vo.GetLayout().zT().size()) / 2;
				vo.Fz(vo.Ez() + j);
			}
			else if (ho is MsLineBox)
			{
				MsLineBox qo = (MsLineBox) ho;
				qo.Fz(columns);
			}
		}
		}

		/// <summary>
		/// Adds the whole gap, e.g. 7 columns and 4 cells add 3. A row with more cells than columns
		/// moves to a lower offset.
		/// </summary>
		public virtual void vV(int columns)
		{
		for (int i = 0; i < box.zT().size(); i++)
		{
			LayoutBox ho = (LayoutBox) box.zT().@get(i);
			if (ho is MsGroupBox)
			{
				MsGroupBox ro = (MsGroupBox) ho;
				ro.vV(columns);
			}
			else if (ho is MsRowBox)
			{
				MsRowBox vo = (MsRowBox) ho;
				int j = columns - vo.GetLayout().zT().size();
				vo.Fz(vo.Ez() + j);
			}
			else if (ho is MsLineBox)
			{
				MsLineBox qo = (MsLineBox) ho;
				qo.Fz(columns);
			}
		}
		}

		/// <summary>
		/// The result is the largest cell count of any MsRowBox descendant, MsCarriesBox included,
		/// or 0 when there is none.
		/// </summary>
		public virtual int wV()
		{
		int i = 0;

		for (int j = 0; j < box.zT().size(); j++)
		{
			LayoutBox ho = (LayoutBox) box.zT().@get(j);
			int k = 0;
			if (ho is MsGroupBox)
			{
				MsGroupBox ro = (MsGroupBox) ho;
				k = ro.wV();
			}
			else if (ho is MsRowBox)
			{
				MsRowBox vo = (MsRowBox) ho;
				k = vo.GetLayout().zT().size();
			}
			if (k > i)
			{
				i = k;
			}
		}
		return i;
		}

	}

}
