using System;

namespace quaberia
{
	/// <summary>
	/// The box of mpadded: the content laid out as a row, then its width,
	/// height above the baseline and depth below it set from the attributes, shifted right by
	/// lspace and raised by voffset. A value is a length ("2em", "10px"), a percentage of the
	/// content's own size ("150%"), a multiple of one of the content's sizes ("2 height"), or any
	/// of these with a sign, added to the content's size.
	/// </summary>
	public class MPaddedBox : MRowBox
	{
		public MPaddedBox(MathMLElement E1, LayoutBox raa) : base(E1, raa)
		{
		}

		private PaddedElement Element()
		{
			return (PaddedElement)GetElement();
		}

		public override void PlaceChildren()
		{
			base.PlaceChildren();
			MathLayoutManager layout = GetLayout();
			PaddedElement element = Element();
			int width = layout.CT();
			int height = ContentHeight();
			int depth = layout.ET() - height;
			int left = (int)Length(element.my(), 0, width, height, depth);
			if (left != 0)
			{
				layout.qT(left);
				layout.sT(left);
			}
			int raise = (int)Length(element.Zy(), 0, width, height, depth);
			if (raise != 0)
			{
				layout.rT(-raise);
				layout.tT(-raise);
			}
		}

		public override void MeasureWidth()
		{
			base.MeasureWidth();
			MathLayoutManager layout = GetLayout();
			PaddedElement element = Element();
			if (element.Ou() != null)
			{
				int width = layout.CT();
				int newWidth = (int)Length(element.Ou(), width, width, ContentHeight(), layout.ET() - ContentHeight());
				layout.DT(Math.Max(0, newWidth));
			}
		}

		/// <summary>
		/// Sets height and depth once the baseline is known: the content moves down by what the
		/// height grows, so the baseline stays at the new height.
		/// </summary>
		public override void FindSuperscriptLine()
		{
			base.FindSuperscriptLine();
			MathLayoutManager layout = GetLayout();
			PaddedElement element = Element();
			if (element.Pu() == null && element.Xy() == null)
			{
				return;
			}
			int width = layout.CT();
			int height = ContentHeight();
			int depth = layout.ET() - height;
			int newHeight = Math.Max(0, (int)Length(element.Pu(), height, width, height, depth));
			int newDepth = Math.Max(0, (int)Length(element.Xy(), depth, width, height, depth));
			int shift = newHeight - height;
			if (shift != 0)
			{
				layout.rT(shift);
				layout.tT(shift);
				if (layout.GT() != BoxFactory.Unset)
				{
					layout.HT(layout.GT() + shift);
				}
				if (layout.KT() != BoxFactory.Unset)
				{
					layout.LT(layout.KT() + shift);
				}
			}
			layout.FT(newHeight + newDepth);
			layout.JT(newHeight);
		}

		/// <summary>
		/// The height above the baseline; the whole height when the content has no baseline.
		/// </summary>
		private int ContentHeight()
		{
			MathLayoutManager layout = GetLayout();
			if (layout.IT() == BoxFactory.Unset)
			{
				return layout.ET();
			}
			return layout.IT();
		}

		/// <summary>
		/// The value of an attribute for a size whose present value is current; a missing
		/// attribute keeps it.
		/// </summary>
		private double Length(string value, double current, double width, double height, double depth)
		{
			if (value == null)
			{
				return current;
			}
			value = WJ.eL(value);
			if (value.Length == 0)
			{
				return current;
			}
			int sign = 0;
			if (value[0] == '+')
			{
				sign = 1;
				value = value.Substring(1);
			}
			else if (value[0] == '-')
			{
				sign = -1;
				value = value.Substring(1);
			}
			value = WJ.eL(value);
			double amount;
			string[] pseudo = { "width", "height", "depth" };
			double[] sizes = { width, height, depth };
			int unit = -1;
			for (int i = 0; i < pseudo.Length; i++)
			{
				if (value.EndsWith(pseudo[i]))
				{
					unit = i;
				}
			}
			if (unit > -1)
			{
				string factor = WJ.eL(value.Substring(0, value.Length - pseudo[unit].Length));
				double times = FN.RR(factor.EndsWith("%") ? factor.Substring(0, factor.Length - 1) : factor, 1);
				if (factor.EndsWith("%"))
				{
					times = times / 100.0;
				}
				amount = times * sizes[unit];
			}
			else if (value.EndsWith("%"))
			{
				amount = M.dv(value, current);
			}
			else
			{
				amount = M.dv(value, GetElement().Tw().rI());
			}
			if (sign == 0)
			{
				return amount;
			}
			return current + sign * amount;
		}
	}
}
