/*
 * Builds the decoration lists of a layout box tree. lS walks the tree depth first, clearing each
 * box's list and refilling it with colored guide lines, border lines and a background rectangle
 * taken from the element's style and attributes. kS runs that pass and then adds one extra
 * vertical guide on the root box only. The methods share nothing but the per-box list returned by
 * Decorations(), which lS empties, so anything placed there before lS runs is lost. Every item is
 * inserted at index 0, so later additions end up ahead of earlier ones.
 */
namespace quaberia
{
	/// <summary>
	/// <p>
	/// 機能概要: mrowなどの要素の描画を行う
	/// </p>
	/// </summary>
	public class BoxDecorations
	{
		/// <summary>
		/// Applies the decorations of lS, then, for MathBox items whose flag is set, adds a red vertical
		/// guide at the computed x position.
		/// </summary>
		public static void kS(LayoutBox V9)
		{
			// lS clears this box's list, so it has to run before the vertical guide below is
			// inserted, or that guide would be wiped.
			lS(V9);
			XP items = V9.Decorations();
			if (V9 is MathBox)
			{
				// The cast throws InvalidCastException if a MathBox carries an element that is not
				// a MathElement.
				MathElement element = (MathElement)V9.GetElement();
				if (element.Tw().rB())
				{
					// The x value comes from M.dv applied to the element's Lw() and the
					// attributes' rI(), truncated to int; the same x is passed to DU and PW, while
					// FU gets 0 and RW gets Pu() - 1.
					int x = (int)M.dv(element.Lw(), V9.GetElement().Tw().rI());
					LineDrawable line = new LineDrawable();
					line.LW(false);
					line.aw(1);
					line.Qs(new RgbColor("FF0000", "red"));
					line.DU(x);
					line.FU(0);
					line.PW(x);
					line.RW(V9.Pu() - 1);
					items.add(0, line);
				}
			}
		}

		/// <summary>
		/// Rebuilds the frame, guide and background items of V9 and recurses into every child; LabeledTableBox
		/// items keep their own items but their children are still processed.
		/// </summary>
		public static void lS(LayoutBox V9)
		{
			bool decorate = true;
			if (V9 is LabeledTableBox)
			{
				decorate = false;
			}
			MathMLElement element;
			BoxStyle style;
			XP items;
			LineDrawable firstGuide;
			LineDrawable secondGuide;
			LineDrawable thirdGuide;
			LineDrawable topBorder;
			int topWidth;
			int topHalf;
			int topExtra;
			LineDrawable leftBorder;
			int leftWidth;
			int leftHalf;
			int leftExtra;
			LineDrawable bottomBorder;
			int bottomWidth;
			int bottomHalf;
			int bottomExtra;
			LineDrawable rightBorder;
			int rightWidth;
			int rightHalf;
			int rightExtra;
			RgbColor fill;
			RectangleDrawable background;
			if (decorate)
			{
				element = V9.GetElement();
				style = element.Vw();
				// Clearing first makes repeated passes give the same result; without it each call
				// would append another copy of every guide, border and background.
				V9.Decorations().clear();
				items = V9.Decorations();
				// Guides are drawn only when their offset is above BoxFactory.Unset.
				if (element.Tw().lB() && V9.IT() > BoxFactory.Unset)
				{
					firstGuide = new LineDrawable();
					firstGuide.LW(false);
					firstGuide.aw(1);
					firstGuide.Qs(new RgbColor("FF0000", "red"));
					firstGuide.DU(0);
					firstGuide.FU(V9.IT());
					firstGuide.PW(V9.Ou() - 1);
					firstGuide.RW(V9.IT());
					items.add(0, firstGuide);
				}
				if (element.Tw().pB() && V9.KT() > BoxFactory.Unset)
				{
					secondGuide = new LineDrawable();
					secondGuide.LW(false);
					secondGuide.aw(1);
					secondGuide.Qs(new RgbColor("0000FF", "blue"));
					secondGuide.DU(0);
					secondGuide.FU(V9.KT());
					secondGuide.PW(V9.Ou() - 1);
					secondGuide.RW(V9.KT());
					items.add(0, secondGuide);
				}
				if (element.Tw().nB() && V9.GT() > BoxFactory.Unset)
				{
					thirdGuide = new LineDrawable();
					thirdGuide.LW(false);
					thirdGuide.aw(1);
					thirdGuide.Qs(new RgbColor("00FF00", "green"));
					thirdGuide.DU(0);
					thirdGuide.FU(V9.GT());
					thirdGuide.PW(V9.Ou() - 1);
					thirdGuide.RW(V9.GT());
					items.add(0, thirdGuide);
				}
				// Each border line is as thick as its border value, and its shared offset is moved
				// in from the margin by half that width; for example, BorderTop 3 and MarginTop 2
				// give topHalf 1, so FU and RW both get 3.
				if (V9.BorderTop() > 0)
				{
					topBorder = new LineDrawable();
					topWidth = V9.BorderTop();
					topHalf = topWidth / 2;
					topExtra = 0;
					// A width above FN.LR() lengthens the far end by 1 (topExtra 1); otherwise
					// that end stays at Ou() - 1 - MarginRight().
					if (topWidth > FN.LR())
					{
						topExtra = 1;
					}
					topBorder.LW(false);
					topBorder.aw(topWidth);
					topBorder.Qs(style.Dt());
					topBorder.iE(style.mt());
					topBorder.DU(V9.MarginLeft());
					topBorder.FU(V9.MarginTop() + topHalf);
					topBorder.PW(V9.Ou() - 1 - V9.MarginRight() + topExtra);
					topBorder.RW(V9.MarginTop() + topHalf);
					items.add(0, topBorder);
				}
				if (V9.BorderLeft() > 0)
				{
					leftBorder = new LineDrawable();
					leftWidth = V9.BorderLeft();
					leftHalf = leftWidth / 2;
					leftExtra = 0;
					if (leftWidth > FN.LR())
					{
						leftExtra = 1;
					}
					leftBorder.LW(false);
					leftBorder.aw(leftWidth);
					leftBorder.Qs(style.zt());
					leftBorder.iE(style.gt());
					leftBorder.DU(V9.MarginLeft() + leftHalf);
					leftBorder.FU(V9.MarginTop());
					leftBorder.PW(V9.MarginLeft() + leftHalf);
					leftBorder.RW(V9.Pu() - 1 - V9.MarginBottom() + leftExtra);
					items.add(0, leftBorder);
				}
				if (V9.BorderBottom() > 0)
				{
					bottomBorder = new LineDrawable();
					bottomWidth = V9.BorderBottom();
					bottomHalf = bottomWidth / 2;
					// Bottom and right borders also subtract FN.MR(width) from the half width,
					// measured back from the far edge; with Pu() 20, MarginBottom 2, width 3 and
					// MR giving 0, the offset is 20 - 1 - 2 - 1 = 16.
					bottomHalf -= FN.MR(bottomWidth);
					bottomExtra = 0;
					if (bottomWidth > FN.LR())
					{
						bottomExtra = 1;
					}
					bottomBorder.LW(false);
					bottomBorder.aw(bottomWidth);
					bottomBorder.Qs(style.xt());
					bottomBorder.iE(style.dt());
					bottomBorder.DU(V9.MarginLeft());
					bottomBorder.FU(V9.Pu() - 1 - V9.MarginBottom() - bottomHalf);
					bottomBorder.PW(V9.Ou() - 1 - V9.MarginRight() + bottomExtra);
					bottomBorder.RW(V9.Pu() - 1 - V9.MarginBottom() - bottomHalf);
					items.add(0, bottomBorder);
				}
				if (V9.BorderRight() > 0)
				{
					rightBorder = new LineDrawable();
					rightWidth = V9.BorderRight();
					rightHalf = rightWidth / 2;
					// Same half-width adjustment as the bottom border, measured back from Ou() - 1
					// - MarginRight().
					rightHalf -= FN.MR(rightWidth);
					rightExtra = 0;
					if (rightWidth > FN.LR())
					{
						rightExtra = 1;
					}
					rightBorder.LW(false);
					rightBorder.aw(rightWidth);
					rightBorder.Qs(style.Bt());
					rightBorder.iE(style.jt());
					rightBorder.DU(V9.Ou() - 1 - V9.MarginRight() - rightHalf);
					rightBorder.FU(V9.MarginTop());
					rightBorder.PW(V9.Ou() - 1 - V9.MarginRight() - rightHalf);
					rightBorder.RW(V9.Pu() - 1 - V9.MarginBottom() + rightExtra);
					items.add(0, rightBorder);
				}
				// The background is built only when the attribute value vJ() is set, and F.Lt
				// receives it with a fixed fallback number; jw and kw get the size between the
				// margins, e.g. Ou() 50 with left margin 2 and right margin 3 gives 45.
				if (element.Tw().vJ() != null)
				{
					fill = F.Lt(element.Tw().vJ(), 16777215);
					background = new RectangleDrawable();
					background.aw(0);
					background.yW(true);
					background.BW(fill);
					background.DU(V9.MarginLeft());
					background.FU(V9.MarginTop());
					background.jw(V9.Ou() - V9.MarginRight() - V9.MarginLeft());
					background.kw(V9.Pu() - V9.MarginBottom() - V9.MarginTop());
					// Being inserted last at index 0, the background ends up first in the list,
					// followed by the right, bottom, left and top borders and then the green, blue
					// and red guides.
					items.add(0, background);
				}
			}
			// Recursion is depth first in zT() order; every entry must be a LayoutBox, or the cast
			// below throws.
			MathLayoutManager children = V9.GetLayout();
			for (int index = 0; index < children.zT().size(); index++)
			{
				LayoutBox child = (LayoutBox)children.zT().get(index);
				lS(child);
			}
		}
	}
}
