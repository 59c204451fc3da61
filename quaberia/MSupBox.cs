/*
 * Places a base and a superscript for an msup element; child 0 of node.zT() is always the base and
 * child 1 the superscript. PlaceChildren sets both FU values to 0, sets their DU positions in
 * reading order, then resets the base's FU through kU. FindAxis, FindBaseline and
 * FindSuperscriptLine derive this box's values from the base, and stretching is passed on to the
 * base box.
 */
using System;

namespace quaberia
{
	public class MSupBox : LayoutBox
	{
		public MSupBox(MathMLElement E1, LayoutBox raa) : base(E1, raa)
		{
		}

		public override void PlaceChildren()
		{
			SuperscriptElement element = (SuperscriptElement) GetElement();
			MathLayoutManager node = GetLayout();
			string offsetValue = element.jC();
			string xHeightValue = element.jB();
			LayoutBox baseBox = (LayoutBox)(node.zT().get(0));
			LayoutBox sup = (LayoutBox)(node.zT().get(1));
			// The base is prepared before any position is set, so the Ou() and CU() values read
			// below come after PrepareScriptBase.
			PrepareScriptBase(baseBox);
			baseBox.FU(0);
			sup.FU(0);
			if ("rtl".Equals(Direction()))
			{
				sup.DU(0);
				// Right-to-left swaps the order: the superscript gets DU 0 and the base starts at
				// the superscript's Ou().
				baseBox.DU(sup.Ou());
			}
			else
			{
				baseBox.DU(0);
				sup.DU(baseBox.Ou());
			}
			bool italic = IsItalic(baseBox.GetElement());
			if (italic && "rtl".Equals(Direction()))
			{
				// An italic base in right-to-left layout moves back by 15% of its Pu(); a Pu() of
				// 40 moves it by 6.
				baseBox.DU(baseBox.CU() - (int)(baseBox.Pu() * 0.15));
			}
			kU(baseBox, sup, xHeightValue, offsetValue);
		}

		public override void FindAxis()
		{
			base.FindAxis();
			MathLayoutManager node = GetLayout();
			LayoutBox baseBox = (LayoutBox)(node.zT().get(0));
			// The axis is set only when the base has one; otherwise the value from base.FindAxis
			// stands.
			if (baseBox.GT() != BoxFactory.Unset)
			{
				node.HT(baseBox.EU() + baseBox.GT());
			}
		}

		public override void FindBaseline()
		{
			MathLayoutManager node = GetLayout();
			LayoutBox baseBox = (LayoutBox)(node.zT().get(0));
			if (baseBox.IT() != BoxFactory.Unset)
			{
				node.JT(baseBox.EU() + baseBox.IT());
			}
			else
			{
				// Without a base IT this box's JT is explicitly Unset, not left at an earlier
				// value.
				node.JT(BoxFactory.Unset);
			}
		}

		public override void FindSuperscriptLine()
		{
			MathLayoutManager node = GetLayout();
			if (node.IT() != BoxFactory.Unset)
			{
				LayoutBox baseBox = (LayoutBox)(node.zT().get(0));
				int baseMode = baseBox.GetLayout().KT();
				LayoutBox sup = (LayoutBox)(node.zT().get(1));
				// An accent superscript takes the base's KT when that is set; otherwise this box's
				// own ET() is used.
				if ((sup.GetElement().IsAccent()) && (baseMode != BoxFactory.Unset))
				{
					node.LT(baseMode);
				}
				else
				{
					node.LT(node.ET());
				}
			}
			else
			{
				node.LT(BoxFactory.Unset);
			}
		}

		/// <summary>
		/// Computes the base's FU as -V1.KT() + sup.GT() + subXHeight - offsetY. With KT 10, GT 6,
		/// no t4 and an offset of 2 the result is -6.
		/// </summary>
		public static void kU(LayoutBox V1, LayoutBox sup, string t4, string m5)
		{
			bool isInText = MathMLElement.IsTextStyleLargeOperator(V1.GetElement());
			int offsetY = 0;
			if (!isInText)
			{
				// Text-style large operators skip this offset; for everything else it is a quarter
				// of M.dv(m5, sup.Pu()), truncated.
				offsetY = (int) (M.dv(m5, sup.Pu()) * 0.25);
			}
			int subXHeight = 0;
			if (t4 != null)
			{
				// subXHeight stays 0 when t4 is null, and otherwise converts t4 against the
				// superscript's rI().
				subXHeight = (int) M.dv(t4, sup.GetElement().Tw().rI());
			}
			int my = -V1.KT() + sup.GT() + subXHeight - offsetY;
			V1.FU(my);
		}

	   /// <summary>
	   /// Stretching is passed entirely to the base; the superscript neither stretches nor reports
	   /// stretching.
	   /// </summary>
	   public override bool StretchesVertically()
	   {
		   MathLayoutManager node = GetLayout();
		   LayoutBox baseBox = (LayoutBox)(node.zT().get(0));
		   return baseBox.StretchesVertically();
	   }

	   public override void StretchToHeight(int aba)
	   {
		   MathLayoutManager node = GetLayout();
		   LayoutBox baseBox = (LayoutBox)(node.zT().get(0));
		   baseBox.StretchToHeight(aba);
	   }
	}
}
