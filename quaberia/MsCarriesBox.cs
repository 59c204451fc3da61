/*
 * A carries row that draws strike lines over the cells of another row. The constructor reads
 * location, crossout and thickness from the CarriesElement once. eV walks this box's children and
 * lets each MsCarryBox child override crossout and thickness for itself. It then sends each
 * child's settings to the cell of the target row whose index is this box's Ez() plus the child
 * index. DrawCrossout turns one notation string into up to four LineDrawable objects on that
 * cell's layout.
 */
using System;

namespace quaberia
{
	public class MsCarriesBox : MsRowBox
	{
		private CarriesElement element;

		private MathLayoutManager box;

		private string location;

		private string crossout;

		private string thickness;

		/// <summary>
		/// Copies the element-level crossout settings once at construction time; rows of type MsCarryBox
		/// can override them later.
		/// </summary>
		public MsCarriesBox(MathMLElement node, LayoutBox parent) : base(node, parent)
		{
			element = (CarriesElement)GetElement();
			box = GetLayout();
			location = element.uz();
			crossout = element.wz();
			thickness = element.Az();
		}

		public override int dV(int x, int y, int width, int height, string align)
		{
			int result = base.dV(x, y, width, height, align);
			// Takes half of the fourth argument off the base result, e.g. 20 lowers it by 10.
			// MsGroupBox.gV passes its row spacing in this position and uses the return as the
			// offset for the next child, so the child after a carries row starts half a spacing
			// earlier.
			result -= height / 2;
			return result;
		}

		public virtual void eV(MsRowBox table, int width)
		{
			for (int i = 0; i < box.zT().size(); i++)
			{
				LayoutBox row = (LayoutBox)box.zT().@get(i);
				string notation = crossout;
				string lineThickness = thickness;
				MsCarryBox carry;
				// A non-null crossout or thickness on an MsCarryBox row replaces the element-level value
				// for that row only.
				if (row is MsCarryBox)
				{
					carry = (MsCarryBox)row;
					if (carry.wz() != null)
					{
						notation = carry.wz();
					}
					if (carry.Az() != null)
					{
						lineThickness = carry.Az();
					}
				}
				// The cell index is this box's Ez() plus the child index, e.g. Ez() 2 and child 1
				// use cell 3. When FV returns null, that child draws nothing.
				LayoutBox cell = table.FV(Ez() + i);
				if (cell != null)
				{
					DrawCrossout(cell, notation, lineThickness, width);
				}
			}
		}

		private void DrawCrossout(LayoutBox cell, string notation, string thickness, int width)
		{
			// A null notation or "none" draws nothing. Each keyword is found by substring search,
			// so a notation with several keywords adds several lines to the same cell.
			if (notation == null || "none".Equals(notation))
			{
				return;
			}
			int lineWidth = (int)M.bv(thickness, cell.GetElement().Tw().rI());
			// A converted thickness below 1, including 0, is raised to 1.
			if (lineWidth < 1)
			{
				lineWidth = 1;
			}
			RgbColor color = F.Lt(cell.GetElement().Tw().Lt(), 0);
			if (notation.IndexOf("updiagonalstrike") > -1)
			{
				LineDrawable line = new LineDrawable();
				line.LW(true);
				line.aw(lineWidth);
				line.Qs(color);
				// Both diagonals pair lineWidth / 2 with width - 1 - lineWidth / 2. Here the first
				// pairs with cell.Pu() - 1 and the second with 1, while the down-diagonal case
				// swaps those two values.
				line.DU(lineWidth / 2);
				line.FU(cell.Pu() - 1);
				line.PW(width - 1 - lineWidth / 2);
				line.RW(1);
				cell.GetLayout().dD().@add(line);
			}
			if (notation.IndexOf("downdiagonalstrike") > -1)
			{
				LineDrawable line = new LineDrawable();
				line.LW(true);
				line.aw(lineWidth);
				line.Qs(color);
				line.DU(lineWidth / 2);
				line.FU(1);
				line.PW(width - 1 - lineWidth / 2);
				line.RW(cell.Pu() - 1);
				cell.GetLayout().dD().@add(line);
			}
			if (notation.IndexOf("verticalstrike") > -1)
			{
				LineDrawable line = new LineDrawable();
				line.LW(true);
				line.aw(lineWidth);
				line.Qs(color);
				line.DU(width / 2);
				line.FU(1);
				line.PW(width / 2);
				line.RW(cell.Pu() - 1);
				cell.GetLayout().dD().@add(line);
			}
			if (notation.IndexOf("horizontalstrike") > -1)
			{
				LineDrawable line = new LineDrawable();
				line.LW(true);
				line.aw(lineWidth);
				line.Qs(color);
				line.DU(lineWidth / 2);
				// Both ends use (cell.Pu() - 1) / 2, e.g. Pu() 21 gives 10 for each.
				line.FU((cell.Pu() - 1) / 2);
				line.PW(width - 1 - lineWidth / 2);
				line.RW((cell.Pu() - 1) / 2);
				cell.GetLayout().dD().@add(line);
			}
		}
	}

}
