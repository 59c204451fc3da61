/*
 * Operator token box that applies spacing from its OperatorElement and rebuilds its glyph when
 * stretched. BuildChildren copies my() and py() into leftSpace and rightSpace, swapping them under
 * rtl, and PlaceChildren and MeasureWidth then use those fields. RecordNaturalSize stores ET and
 * CT once as baseHeight and baseWidth. The stretch methods scale and clamp against those stored
 * values, using the zy and xy strings. A stretch that draws clears dD, calls StretchyGlyphs.GW,
 * rewrites the layout values and sets stretched, which Reset and IsStretched read.
 */
namespace quaberia
{
	using System;

	/// <summary>
	/// Operator box that adds space on both sides and stretches its glyph between the minimum and
	/// maximum sizes of its OperatorElement element.
	/// </summary>
	public class MOBox : TokenBox
	{

		private int leftSpace;

		private int rightSpace;

		private bool stretched;
		private bool resetRequested;
		/// <summary>
		/// This is the share of growth beyond baseHeight that StretchToHeight uses when it asks
		/// OperatorTables.Ou for the glyph width.
		/// </summary>
		private double verticalStretchRatio = 0.3;
		private double horizontalStretchRatio;
		private double baseHeight;
		private double baseWidth;
		/// <summary>
		/// Once this is set, later RecordNaturalSize calls leave baseHeight and baseWidth
		/// unchanged.
		/// </summary>
		private bool baseSizeSaved;

		public MOBox(MathMLElement element, LayoutBox parent) : base(element, parent)
		{
		}

		public override void BuildChildren()
		{
		base.BuildChildren();
		OperatorElement mo = (OperatorElement) GetElement();
		// Under rtl, my() feeds rightSpace and py() feeds leftSpace.
		if ("rtl".Equals(Direction()))
		{
			rightSpace = mo.my();
			leftSpace = mo.py();
		}
		else
		{
			leftSpace = mo.my();
			rightSpace = mo.py();
		}
		}

		public override void LayOutChildren()
		{
		MathLayoutManager qn = GetLayout();
		// Only entries whose IsDirty() is true are laid out again.
		for (int i = 0; i < qn.zT().size(); i++)
		{
			LayoutBox ho = (LayoutBox) qn.zT().@get(i);
			if (ho.IsDirty())
			{
				ho.LayOut();
			}
		}
		}

		public override void PlaceChildren()
		{
		base.PlaceChildren();
		MathLayoutManager qn = GetLayout();
		// qT and sT receive leftSpace only when it is positive; zero or a negative value changes
		// nothing here.
		if(leftSpace > 0)
		{
			qn.qT(leftSpace);
			qn.sT(leftSpace);
		}
		}

		public override void MeasureWidth()
		{
		base.MeasureWidth();
		MathLayoutManager pN = GetLayout();
		// rightSpace is added to the CT left by the base MeasureWidth; for example, CT 20 with
		// rightSpace 3 gives DT(23).
		pN.DT(pN.CT() + rightSpace);
		}

		public override void FindBaseline()
		{
		OperatorElement mo = (OperatorElement) GetElement();
		MathLayoutManager pN = GetLayout();

			if (!OperatorTables.Cu(getOperatorText()) || mo.Cy())
			{
				pN.JT(BoxFactory.Unset);
				pN.LT(BoxFactory.Unset);
			}
			else
			{
				pN.wT();
			}
		}

		public override void RecordNaturalSize()
		{
		if (baseSizeSaved)
		{
			return;
		}
		MathLayoutManager pn = GetLayout();
		baseHeight = pn.ET();
		baseWidth = pn.CT();
		baseSizeSaved = true;
		}

		public override void StretchVertically()
		{
		OperatorElement mo = (OperatorElement) GetElement();
		// This runs only when Py() is true. A zy value with an M.dv result above 1 stretches up
		// first, then an xy value below 1 stretches down, and "infinity" skips that second step. A
		// true M.ev result passes the number as a size; otherwise it scales baseHeight.
		if (mo.Py())
		{
			string s = mo.zy();
			string s1 = mo.xy();
			if (s != null)
			{
				bool flag = M.ev(s);
				double d = M.dv(s, 1.0D);
				if (d > 1.0D)
				{
					stretchVertically(d, flag);
				}
			}
			if (s1 != null && !"infinity".Equals(s1))
			{
				bool flag1 = M.ev(s1);
				double d1 = M.dv(s1, 1.0D);
				if (d1 < 1.0D)
				{
					stretchVertically(d1, flag1);
				}
			}
		}
		}

		public override void StretchHorizontally()
		{
		OperatorElement mo = (OperatorElement) GetElement();
		if (mo.Qy())
		{
			string s = mo.zy();
			string s1 = mo.xy();
			if (s != null)
			{
				bool flag = M.ev(s);
				double d = M.dv(s, 1.0D);
				if (d > 1.0D)
				{
					if (flag)
					{
						// Width follows the same rule; for example, baseWidth 12 with factor 2.5
						// gives StretchToWidth(30).
						StretchToWidth((int) d);
					}
					else
					{
						int k = (int)(baseWidth * d);
						StretchToWidth(k);
					}
				}
			}
			if (s1 != null && !"infinity".Equals(s1))
			{
				bool flag1 = M.ev(s1);
				double d1 = M.dv(s1, 1.0D);
				if (d1 < 1.0D)
				{
					if (flag1)
					{
						StretchToWidth((int) d1);
					}
					else
					{
						int l = (int)(baseWidth * d1);
						StretchToWidth(l);
					}
				}
			}
		}
		}

		public override void WT()
		{
		if ("rtl".Equals(Direction()))
		{
			// Mirroring happens only under rtl.
			mirrorGlyph();
		}
		}

		private void stretchVertically(double factor, bool absolute)
		{
		int i = (int)(baseHeight * factor);
		if (absolute)
		{
			StretchToHeight((int) factor);
		}
		else
		{
			StretchToHeight(i);
		}
		}

		public override void Reset()
		{
		if (resetRequested || stretched)
		{
			MathLayoutManager pn = GetLayout();
			pn.zT().clear();
		}
		}

		private string getOperatorText()
		{
		OperatorElement mo = (OperatorElement) GetElement();
		// Returns the first text node's kq(), or an empty string when us() is null or empty.
		XP en = GetElement().us();
		if (en != null && en.size() > 0)
		{
			TextNode z1 = (TextNode) en.@get(0);
			return z1.kq();
		}
		return "";
		}

		private void mirrorGlyph()
		{
		MathLayoutManager pn = GetLayout();
		// Mirroring applies only to a single child holding a single TextRun.
		if (pn.zT().size() == 1)
		{
			LayoutBox ho = (LayoutBox) pn.zT().@get(0);
			XP en = ho.GetLayout().dD();
			if (en.size() == 1)
			{
				Drawable lp = (Drawable) en.@get(0);
				if (lp is TextRun)
				{
					TextRun vp = (TextRun) lp;
					vp.jX(true);
				}
			}
		}
		}

		public override void StretchToWidth(int size)
		{
		OperatorElement mo = (OperatorElement) GetElement();
		MathLayoutManager pn = GetLayout();
		XP en = GetElement().us();
		if (en != null && en.size() > 0)
		{
			TextNode z1 = (TextNode) en.@get(0);
			string s = z1.kq();
			// The double and triple bar strings are replaced before the Qu check, so the check and
			// the drawing both use the replaced string.
			if (s.Equals("|||"))
			{
				s = CharacterEntities.gu("&#x2980;");
			}
			else if (s.Equals("||"))
			{
				s = CharacterEntities.gu("&#x2016;");
			}
			if (!OperatorTables.Qu(s))
			{
				return;
			}
			// xy caps size first and zy then raises it, so zy wins when they conflict; for
			// example, size 30, cap 20 and floor 25 end at 25.
			string s1 = mo.xy();
			if (s1 != null && !"infinity".Equals(s1))
			{
				bool flag = M.ev(s1);
				double d = M.dv(s1, 1.0D);
				if (flag)
				{
					if (size > d)
					{
						size = (int) d;
					}
				}
				else if (size > baseWidth * d)
				{
					size = (int)(baseWidth * d);
				}
			}
			string s2 = mo.zy();
			if (s2 != null)
			{
				bool flag1 = M.ev(s2);
				double d1 = M.dv(s2, 1.0D);
				if (flag1)
				{
					if (size < d1)
					{
						size = (int) d1;
					}
				}
				else if (size < baseWidth * d1)
				{
					size = (int)(baseWidth * d1);
				}
			}
			// An unchanged width returns before dD is cleared, so the current glyph stays.
			if (size == baseWidth)
			{
				return;
			}
			// Two units come off before drawing and are added back in FT/DT, and the rect starts
			// at 1,1. For example, size 30 gives a 28-wide rect and DT(30).
			size -= 2;
			pn.dD().clear();
			double d2;
			// An already stretched glyph keeps its height; otherwise d3 moves from baseWidth
			// toward size by horizontalStretchRatio (default 0, so growing keeps baseWidth) and
			// OperatorTables.Pu turns it into the height.
			if (stretched)
			{
				d2 = pn.ET();
			}
			else
			{
				double d3 = baseWidth + (size - baseWidth) * horizontalStretchRatio;
				if (baseWidth > size)
				{
					d3 = size;
				}
				d2 = OperatorTables.Pu(s, d3);
			}
			DoubleRect bp = new DoubleRect(1.0D, 1.0D, size, d2);
			StretchyGlyphs.GW(pn, s, bp, GetElement().Tw(), Direction());
			// For example, d2 17.6 gives FT 19 and HT 9.
			pn.FT((int) d2 + 2);
			pn.DT(size + 2);
			pn.JT(BoxFactory.Unset);
			pn.LT(BoxFactory.Unset);
			pn.HT(((int) d2 + 2) / 2);
			stretched = true;
		}
		}

		public override void StretchToHeight(int size)
		{
		OperatorElement mo = (OperatorElement) GetElement();
		MathLayoutManager pn = GetLayout();
		XP en = GetElement().us();
		if (en != null && en.size() > 0)
		{
			TextNode z1 = (TextNode) en.@get(0);
			string s = z1.kq();
			if (s.Equals("|||"))
			{
				s = CharacterEntities.gu("&#x2980;");
			}
			else if (s.Equals("||"))
			{
				s = CharacterEntities.gu("&#x2016;");
			}
			if (!OperatorTables.Ru(s))
			{
				return;
			}
			string s1 = mo.xy();
			if (s1 != null && !"infinity".Equals(s1))
			{
				bool flag = M.ev(s1);
				double d = M.dv(s1, 1.0D);
				if (flag)
				{
					if (size > d)
					{
						size = (int) d;
					}
				}
				else
				{
					// For height, a non-absolute xy factor of exactly 1 returns here, so such an
					// operator never reaches the drawing code below.
					if (d == 1.0D)
					{
						return;
					}
					if (size > baseHeight * d)
					{
						size = (int)(baseHeight * d);
					}
				}
			}
			string s2 = mo.zy();
			if (s2 != null)
			{
				bool flag1 = M.ev(s2);
				double d1 = M.dv(s2, 1.0D);
				if (flag1)
				{
					if (size < d1)
					{
						size = (int) d1;
					}
				}
				else if (size < baseHeight * d1)
				{
					size = (int)(baseHeight * d1);
				}
			}
			if (size == baseHeight)
			{
				return;
			}
			size -= 2;
			pn.dD().clear();
			// A growing size is blended by verticalStretchRatio, and a shrinking size is used
			// directly. For example, baseHeight 10 and size 30 give d2 16 before OperatorTables.Ou
			// computes the width.
			double d2 = baseHeight + (size - baseHeight) * verticalStretchRatio;
			if (baseHeight > size)
			{
				d2 = size;
			}
			double d3 = OperatorTables.Ou(s, d2);
			DoubleRect bp = new DoubleRect(1.0D, 1.0D, d3, size);
			StretchyGlyphs.GW(pn, s, bp, GetElement().Tw(), Direction());
			pn.FT(size + 2);
			pn.DT((int) d3 + 2);
			pn.JT(BoxFactory.Unset);
			pn.LT(BoxFactory.Unset);
			pn.HT((size + 2) / 2);
			stretched = true;
		}
		}

		public override bool StretchesVertically()
		{
		OperatorElement mo = (OperatorElement) GetElement();
		return mo.Py();
		}

		public override bool StretchesHorizontally()
		{
		OperatorElement mo = (OperatorElement) GetElement();
		return mo.Qy();
		}

		/// <summary>
		/// my and py return the sides after BuildChildren's direction swap, so under rtl my()
		/// returns the value taken from the element's py().
		/// </summary>
		public virtual int my()
		{
		return leftSpace;
		}

		public virtual void ny(int value)
		{
		leftSpace = value;
		}

		public virtual int py()
		{
		return rightSpace;
		}

		public virtual void qy(int value)
		{
		rightSpace = value;
		}

		public override bool IsStretched()
		{
		return stretched;
		}

	}

}
