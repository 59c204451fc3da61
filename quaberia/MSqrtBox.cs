/*
 * Lays out a square-root box. LayOut first lays out the content as a row, then calls CV to draw
 * the radical glyph and bar, and shifts this box's lines by the point CV returns. The static
 * helpers compute the sign width (zV), the gap (DV, AV) and the bar thickness (BV). CV draws into
 * a MathLayoutManager and returns a point built from the sign width and bar thickness.
 * Right-to-left layout mirrors the outline, and the closed variant adds a tick at the far end of
 * the bar.
 */
using System;

namespace quaberia
{
	public class MSqrtBox : MRowBox
	{
		private static double ThicknessFactor = 0.03;
		private static double GapFactor = 0.1;

		public MSqrtBox(MathMLElement E1, LayoutBox raa) : base(E1, raa)
		{
		}

		public override void LayOut()
		{
			MathLayoutManager node = GetLayout();
			// The drawable list is cleared first, so the glyph and outline CV added during an
			// earlier layout do not pile up.
			node.dD().clear();
			base.LayOut();
			SquareRootElement element = (SquareRootElement)GetElement();
			int w = node.ET();
			int h = node.CT();
			StyleContext style = node.uv().Tw();
			// node.ET() is passed as zV's h; below, node.CT() becomes CV's w and node.ET() CV's h.
			int signWidth = zV(w, element.gz());
			DoublePoint origin = null;
			if ("rtl".Equals(Direction()))
			{
				// In right-to-left layout CV receives node.CT() as its x, otherwise 0; y is 0 in
				// both cases.
				origin = CV(node, h, 0, h, w, signWidth, style, element.cz(), element.ez(), Direction(), element.gz());
				if (element.cz())
				{
					// qT is set only for closed roots in right-to-left layout; left-to-right
					// always sets it, from origin.CU().
					node.qT((int) origin.EU() + 1);
				}
			}
			else
			{
				origin = CV(node, 0, 0, h, w, signWidth, style, element.cz(), element.ez(), Direction(), element.gz());
				node.qT((int) origin.CU());
				SetInsetRight(1);
			}
			// origin.EU() + 1 is the shift for rT and for IT and GT; IT and GT are shifted only
			// when already set, so Unset stays recognisable.
			node.rT((int) origin.EU() + 1);
			if (node.IT() != BoxFactory.Unset)
			{
				int shift = (int) origin.EU() + 1;
				node.JT(node.IT() + shift);
			}
			if (node.GT() != BoxFactory.Unset)
			{
				int shift = (int) origin.EU() + 1;
				node.HT(node.GT() + shift);
			}
		}

		/// <summary>
		/// Square-root boxes always report an unset superscript line.
		/// </summary>
		public override void FindSuperscriptLine()
		{
			MathLayoutManager node = GetLayout();
			node.LT(BoxFactory.Unset);
		}

		/// <summary>
		/// With h 40 and DV giving 0.1, gap is 4 and the size is M.dv(Hca, 44) * 0.7. The width is
		/// OperatorTables.Ou for the √ glyph at that size, truncated to int.
		/// </summary>
		public static int zV(int h, string Hca)
		{
			string glyph = CharacterEntities.gu("&#x221A;");
			int gap = (int)(h * DV(Hca));
			double size = M.dv(Hca, h + gap) * 0.7;
			return (int) OperatorTables.Ou(glyph, size);
		}

		/// <summary>
		/// Same gap rule as zV: with h 40 and DV giving 0.1 the result is 44.
		/// </summary>
		public static int AV(int h, string Hca)
		{
			int gap = (int)(h * DV(Hca));
			return h + gap;
		}

		/// <summary>
		/// Thickness is M.cv(Hca, h) * 0.03 with a floor of 1: a value of 20 from M.cv gives 0.6,
		/// raised to 1, and 50 gives 1.5.
		/// </summary>
		public static double BV(int h, string Hca)
		{
			double size = M.cv(Hca, h);
			double thickness = size * ThicknessFactor;
			if (thickness < 1)
			{
				thickness = 1;
			}
			return thickness;
		}

		/// <summary>
		/// Stretches the radical glyph into the rectangle (x, y + 1, Ica, h + gap), then adds one
		/// PathDrawable outline in the colour from F.Lt(uX.Lt(), 0). Which of four outlines is
		/// drawn depends on dir being "rtl" and on Jca. Every variant sets FT to y + h + 3 + gap,
		/// and DT differs per variant. The return value is (x + Ica - 1, y + radical + 2), using x
		/// after any right-to-left adjustment: with x 0, Ica 10, y 0 and radical 1.5 it is (9,
		/// 3.5).
		/// </summary>
		public static DoublePoint CV(MathLayoutManager W9, int x, int y, int w, int h, int Ica, StyleContext uX, bool Jca, string Kca, string dir, string Hca)
		{
			int gap = (int)(h * DV(Hca));
			double radical = BV(h, Hca);
			if ("rtl".Equals(dir))
			{
				if (Jca)
				{
					// A closed right-to-left root moves x right by (int) radical + 1 before the
					// glyph is placed; its outline starts at x-coordinate 1.
					x = x + (int) radical + 1;
				}
			}
			DoubleRect bounds = new DoubleRect(x, y + 1, Ica, h + gap);
			string glyph = CharacterEntities.gu("&#x221A;");
			StretchyGlyphs.GW(W9, glyph, bounds, uX, dir);
			RgbColor font = F.Lt(uX.Lt(), 0);
			if ("rtl".Equals(dir))
			{
				if (Jca)
				{
					// The tick depth comes from Kca converted by M.dv against h, and the outline
					// runs down to y + lborderp at the left end.
					int lborderp = (int) M.dv(Kca, h);
					PathDrawable line = new PathDrawable(font);
					line.WW(1, y + 1);
					line.YW(w + 2 * (int) radical + 2, y + 1);
					line.YW(w + 2 * (int) radical + 2, y + radical + 1);
					line.YW(1 + (int) radical + 1, y + radical + 1);
					line.YW(1 + (int) radical + 1, y + lborderp);
					line.YW(1, y + lborderp);
					line.YW(1, y + radical + 1);
					line.jw(w + (int) radical);
					W9.dD().add(line);
					W9.FT(y + h + 3 + gap);
					W9.DT(x + Ica);
				}
				else
				{
					PathDrawable line = new PathDrawable(font);
					line.WW(1, y + 1);
					// The open right-to-left bar ends at w + 1.5 times the truncated thickness.
					line.YW(w + 1.5 * (int) radical, y + 1);
					line.YW(w + 1.5 * (int) radical, y + radical + 1);
					line.YW(1, y + radical + 1);
					line.jw(w + (int) radical);
					W9.dD().add(line);
					W9.FT(y + h + 3 + gap);
					W9.DT(x + Ica);
				}
			}
			else
			{
				if (Jca)
				{
					// The closed left-to-right outline is a bar radical thick with a tick radical
					// wide at its right end, reaching y + rborderp.
					int rborderp = (int) M.dv(Kca, h);
					PathDrawable line = new PathDrawable(font);
					line.WW(x + (int)(Ica - radical), y + 1);
					line.YW(x + Ica + w + radical, y + 1);
					line.YW(x + Ica + w + radical, y + rborderp);
					line.YW(x + Ica + w, y + rborderp);
					line.YW(x + Ica + w, y + radical + 1);
					line.YW(x + (int)(Ica - radical), y + radical + 1);
					line.jw(w + (int) radical - 1);
					W9.dD().add(line);
					W9.FT(y + h + 3 + gap);
					// With x 0, Ica 10, w 30 and radical 1, the bar spans 9 to 41 and DT becomes
					// 43, past the tick.
					W9.DT(x + Ica + w + (int) radical + 2);
				}
				else
				{
					PathDrawable line = new PathDrawable(font);
					line.WW(x + (int)(Ica - radical), y + 1);
					// The open bar stops at x + Ica + w - 1; with the same numbers it spans 9 to
					// 39 and DT becomes 40.
					line.YW(x + Ica + w - 1, y + 1);
					line.YW(x + Ica + w - 1, y + radical + 1);
					line.YW(x + (int)(Ica - radical), y + radical + 1);
					line.jw(w + (int) radical - 1);
					W9.dD().add(line);
					W9.FT(y + h + 3 + gap);
					W9.DT(x + Ica + w);
				}
			}
			return new DoublePoint(x + Ica - 1, y + radical + 2);
		}

		/// <summary>
		/// Converts the fixed GapFactor through M.dv with Hca. zV, AV and CV multiply h by the
		/// result and truncate it to get the gap.
		/// </summary>
		public static double DV(string Hca)
		{
			return M.dv(Hca, GapFactor);
		}
	}

}
