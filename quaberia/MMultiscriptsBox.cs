/*
 * Places a base box and its script pairs, then takes the baseline, axis and stretch answers from
 * the first zT entry. PlaceChildren sorts the pairs into left and right lists from their side of
 * the MPrescriptsBox and from Direction(). One running x pass then assigns DU values, FU values
 * for sups and subs are set from the base, and any overlap inside a pair is split between its two
 * members. FindBaseline, FindAxis and StretchesVertically each cast zT entry 0, so they need at
 * least one entry.
 */
using System;
namespace quaberia
{
	/// <summary>
	/// Lays out a base with prescripts and postscripts. Scripts come in sub/sup pairs after the
	/// base, and a MPrescriptsBox child switches from post to pre pairs.
	/// </summary>
	public class MMultiscriptsBox:LayoutBox
	{
		private MultiscriptsElement attributes;
		private MathLayoutManager layout;
		public MMultiscriptsBox(MathMLElement node, LayoutBox parent):base(node, parent)
		{
			attributes = (MultiscriptsElement) GetElement();
			layout = GetLayout();
			return ;
		}
		
		public override void  PlaceChildren()
		{
			XP leftSupers = new JavaArrayList();
			XP leftSubs = new JavaArrayList();
			LayoutBox baseBox = null;
			XP rightSupers = new JavaArrayList();
			XP rightSubs = new JavaArrayList();
			string supShift = attributes.Fx();
			string subShift = attributes.Ex();
			string scriptHeight = attributes.Kx();
			attributes.Ix();
			XP children = layout.zT();
			// A null or empty list returns before xT, so nothing is placed.
			if (children == null || children.size() == 0)
			{
				return ;
			}
			baseBox = (LayoutBox) children.@get(0);
			PrepareScriptBase(baseBox);
			// Pairs before any MPrescriptsBox count as postscripts; every pair after one counts as
			// a prescript.
			bool postScripts = true;
			for (int i = 1; i < children.size(); i++)
			{
				LayoutBox child = (LayoutBox) children.@get(i);
				// A MPrescriptsBox child only marks the switch to prescripts and is not placed itself.
				if (child is MPrescriptsBox)
				{
					postScripts = false;
					continue;
				}
				// The extra i++ consumes the sup, so each loop pass reads one sub/sup pair.
				LayoutBox sub = (LayoutBox) children.@get(i);
				i++;
				LayoutBox sup = (LayoutBox) children.@get(i);
				if (postScripts)
				{
					// Under rtl, postscripts go to the left lists at index 0, so they come out in
					// reverse; for example, pairs A then B give the order B, A.
					if ("rtl".Equals(Direction()))
					{
						leftSubs.@add(0, sub);
						leftSupers.@add(0, sup);
					}
					else
					{
						rightSubs.@add(sub);
						rightSupers.@add(sup);
					}
				}
				else if ("rtl".Equals(Direction()))
				{
					rightSubs.@add(0, sub);
					rightSupers.@add(0, sup);
				}
				else
				{
					leftSubs.@add(sub);
					leftSupers.@add(sup);
				}
			}
			// x runs through the left pairs, the base and then the right pairs. Each pair advances
			// x by the larger Ou of its sub and sup. For example, a left pair of 8 and 12 with a
			// base of 20 puts the pair at 0, the base at 12 and the right pairs from 32.
			int x = 0;
			for (int j = 0; j < leftSupers.size(); j++)
			{
				LayoutBox sup = (LayoutBox) leftSupers.@get(j);
				LayoutBox sub = (LayoutBox) leftSubs.@get(j);
				sup.DU(x);
				sub.DU(x);
				if (sup.Ou() > sub.Ou())
				{
					x += sup.Ou();
				}
				else
				{
					x += sub.Ou();
				}
			}
			baseBox.DU(x);
			x += baseBox.Ou();
			for (int j = 0; j < rightSupers.size(); j++)
			{
				LayoutBox sup = (LayoutBox) rightSupers.@get(j);
				LayoutBox sub = (LayoutBox) rightSubs.@get(j);
				sup.DU(x);
				sub.DU(x);
				if (sup.Ou() > sub.Ou())
				{
					x += sup.Ou();
				}
				else
				{
					x += sub.Ou();
				}
			}
			for (int j = 0; j < leftSupers.size(); j++)
			{
				LayoutBox sup = (LayoutBox) leftSupers.@get(j);
				// A sup's FU is the base's KT minus the sup's GT minus the supShift value, plus a
				// quarter of M.dv(scriptHeight, sup.Pu()). For example, 30 - 6 - 4 + 8/4 gives 22.
				int raise = (int) (M.dv(scriptHeight, sup.Pu()) * 0.25);
				int shift = (int) M.dv(supShift, sup.GetElement().Tw().rI());
				sup.FU(baseBox.KT() - sup.GT() - shift + raise);
			}
			for (int j = 0; j < leftSubs.size(); j++)
			{
				LayoutBox sub = (LayoutBox) leftSubs.@get(j);
				int shift = (int) M.dv(subShift, sub.GetElement().Tw().rI());
				// When the base has a Unset descent value, its height is used as the sub baseline
				// instead.
				if (baseBox.IT() != BoxFactory.Unset)
				{
					sub.FU(baseBox.EU() + baseBox.IT() - sub.GT() + shift);
				}
				else
				{
					sub.FU(baseBox.EU() + baseBox.Pu() - sub.GT() + shift);
				}
			}
			for (int j = 0; j < rightSupers.size(); j++)
			{
				LayoutBox sup = (LayoutBox) rightSupers.@get(j);
				int raise = (int) (M.dv(scriptHeight, sup.Pu()) * 0.25);
				int shift = (int) M.dv(supShift, sup.GetElement().Tw().rI());
				sup.FU(baseBox.KT() - sup.GT() - shift + raise);
			}
			for (int j = 0; j < rightSubs.size(); j++)
			{
				LayoutBox sub = (LayoutBox) rightSubs.@get(j);
				// A sub's FU is the base's EU plus its IT (or its Pu when IT is Unset), minus the
				// sub's GT, plus the subShift value.
				int shift = (int) M.dv(subShift, sub.GetElement().Tw().rI());
				if (baseBox.IT() != BoxFactory.Unset)
				{
					sub.FU(baseBox.EU() + baseBox.IT() - sub.GT() + shift);
				}
				else
				{
					sub.FU(baseBox.EU() + baseBox.Pu() - sub.GT() + shift);
				}
			}
			// When a sup's EU + Pu passes its sub's EU, each side takes half the overlap by
			// integer division. For example, an overlap of 7 lowers the sup's value by 3 and
			// raises the sub's by 3.
			for (int j = 0; j < leftSupers.size(); j++)
			{
				LayoutBox sup = (LayoutBox) leftSupers.@get(j);
				LayoutBox sub = (LayoutBox) leftSubs.@get(j);
				if (sup.EU() + sup.Pu() > sub.EU())
				{
					int overlap = sup.EU() + sup.Pu() - sub.EU();
					sup.FU(sup.EU() - overlap / 2);
					sub.FU(sub.EU() + overlap / 2);
				}
			}
			for (int j = 0; j < rightSupers.size(); j++)
			{
				LayoutBox sup = (LayoutBox) rightSupers.@get(j);
				LayoutBox sub = (LayoutBox) rightSubs.@get(j);
				if (sup.EU() + sup.Pu() > sub.EU())
				{
					int overlap = sup.EU() + sup.Pu() - sub.EU();
					sup.FU(sup.EU() - overlap / 2);
					sub.FU(sub.EU() + overlap / 2);
				}
			}
			layout.xT();
			return ;
		}
		
		public override void  FindBaseline()
		{
			LayoutBox first = (LayoutBox) layout.zT().@get(0);
			// When the base has an IT, JT is set from its EU + IT and LT copies that layout IT;
			// otherwise LT takes ET.
			if (first.IT() != BoxFactory.Unset)
			{
				layout.JT(first.EU() + first.IT());
				layout.LT(layout.IT());
			}
			else
			{
				layout.LT(layout.ET());
			}
			return ;
		}
		
		public override void  FindAxis()
		{
			// The base FindAxis runs first, and HT is replaced only when entry 0 has a GT that is
			// not Unset.
			base.FindAxis();
			LayoutBox first = (LayoutBox) layout.zT().@get(0);
			if (first.GT() != BoxFactory.Unset)
			{
				layout.HT(first.EU() + first.GT());
			}
			return ;
		}
		
		public override void  FindSuperscriptLine()
		{
			if (layout.IT() != BoxFactory.Unset)
			{
				layout.LT(layout.IT());
			}
			else
			{
				layout.LT(layout.ET());
			}
			return ;
		}
		
		public override bool StretchesVertically()
		{
			LayoutBox first = (LayoutBox) layout.zT().@get(0);
			// Vertical stretching is answered by entry 0 alone.
			return first.StretchesVertically();
		}
	}
}
