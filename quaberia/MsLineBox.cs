using System;

namespace quaberia
{
	/// <summary>
	/// The box of msline in an mstack or mlongdiv: a horizontal rule over
	/// length columns (all of the stack when 0), starting at the column given by the position
	/// attribute, lengthened by the overhangs and as thick as mslinethickness. Its column offset
	/// (Ez) moves like that of a row (MsRowBox); MsGroupBox places it with fV.
	/// </summary>
	public class MsLineBox : LayoutBox
	{
		private StackLineElement element;

		private int offset;

		public MsLineBox(MathMLElement E1, LayoutBox raa) : base(E1, raa)
		{
			element = (StackLineElement)GetElement();
			offset = -FN.QR(element.Ez(), 0);
		}

		public virtual int Ez()
		{
			return offset;
		}

		public virtual void Fz(int value)
		{
			offset = value;
		}

		/// <summary>
		/// Draws the rule for the column grid at position y and returns where the next row
		/// starts (after the rule and one row spacing).
		/// </summary>
		public virtual int fV(int y, int columns, int columnWidth, int columnSpacing, int rowSpacing)
		{
			MathLayoutManager layout = GetLayout();
			layout.dD().clear();
			double size = element.Tw().rI();
			int thickness = (int)M.bv(element.Nz() == null ? "medium" : element.Nz(), size);
			if (thickness < 1)
			{
				thickness = 1;
			}
			int pitch = columnWidth + columnSpacing;
			int start;
			int end;
			if (element.dv() <= 0)
			{
				start = 0;
				end = Math.Max(0, columns * pitch - columnSpacing);
			}
			else
			{
				start = offset * pitch;
				end = start + element.dv() * pitch - columnSpacing;
			}
			start -= (int)M.dv(element.Jz(), columnWidth);
			end += (int)M.dv(element.Lz(), columnWidth);
			LineDrawable rule = new LineDrawable();
			rule.LW(false);
			rule.aw(thickness);
			rule.Qs(F.Lt(element.Tw().Lt(), 0));
			rule.DU(start);
			rule.FU(thickness / 2);
			rule.PW(end);
			rule.RW(thickness / 2);
			rule.jw(end - start);
			rule.kw(thickness);
			layout.dD().@add(rule);
			layout.DT(Math.Max(0, end));
			layout.FT(thickness);
			FU(y);
			return y + Pu() + rowSpacing;
		}
	}
}
