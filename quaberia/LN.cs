using System;
namespace quaberia
{
	public class LN
	{
		/// <summary>
		/// Sets operator form from the non-REZ children: with one child it is postfix for the
		/// listed types and infix for any other; with several, the first is prefix, the last
		/// postfix and the rest infix.
		/// </summary>
		public static void  mS(LayoutBox disMML)
		{
			MathLayoutManager base_noder = disMML.GetLayout();
			
			int ns = getNonRezChildrenCount(disMML);
			if (ns == 0)
			{
				return ;
			}
			
			if (ns == 1)
			{
				// If we have just one child, it gets infix setting
				LayoutBox dchild = null;
				for (int i = 0; i < base_noder.zT().size(); i++)
				{
					LayoutBox child = (LayoutBox) base_noder.zT().get(i);
					if (!isRez(child))
					{
						dchild = child;
						break;
					}
				}
				if ((dchild is MSupBox) || (dchild is MSubBox) || (dchild is MSubsupBox) || (dchild is MOverBox) || (dchild is MUnderBox) || (dchild is MUnderOverBox))
				{
					setPostfix(dchild);
				}
				else
				{
					setInfix(dchild);
				}
			}
			else if (ns > 1)
			{
				LayoutBox firstOne = null;
				
				// take care of non-REZ kids
				for (int i = 0; i < base_noder.zT().size(); i++)
				{
					LayoutBox child = (LayoutBox) base_noder.zT().get(i);
					if (!isRez(child))
					{
						setPrefix(child);
						firstOne = child;
						break;
					}
				}
				
				// find last for postfix
				LayoutBox lastOne = null;
				
				// Counts down from the end, so lastOne is the last non-REZ child; with exactly
				// two, both get an end form and none is infix.
				for (int i = base_noder.zT().size(); i > 0; i--)
				{
					LayoutBox child = (LayoutBox) base_noder.zT().get(i - 1);
					if (!isRez(child))
					{
						setPostfix(child);
						lastOne = child;
						break;
					}
				}
				
				// take care of any stragglers
				for (int i = 0; i < base_noder.zT().size(); i++)
				{
					LayoutBox child = (LayoutBox) base_noder.zT().get(i);
					if (child != firstOne && child != lastOne)
					{
						if (!isRez(child))
						{
							setInfix(child);
						}
					}
				}
			}
			
			// look at space manager children
			if (disMML is MRowBox)
			{
				LineBox prev = (LineBox) base_noder.zT().get(0);
				for (int j = 1; j < base_noder.zT().size(); j++)
				{
					LineBox space = (LineBox) base_noder.zT().get(j);
					setSpace(space, prev);
					prev = space;
				}
			}
		}
		
		/// <summary>
		/// An "id" placement copies from the node with that id, otherwise from an MOBox first in the
		/// previous sibling; with no source, one side is zeroed, depending on direction.
		/// </summary>
		private static void  setSpace(LineBox space, LineBox prev)
		{
			XP span_children = space.GetLayout().zT();
			XP prev_children = prev.GetLayout().zT();
			
			LayoutBox space_node = (LayoutBox) span_children.get(0);
			if (!(space_node is MOBox))
			{
				return ;
			}
			
			MOBox cmo = (MOBox) (Object) space_node;
			LineElement placing_attrs = (LineElement) (Object) space.GetElement();
			
			LayoutBox generic_space_node = null;
			
			if ("id".Equals(placing_attrs.tw()))
			{
				generic_space_node = space.GetRoot().FindById(placing_attrs.xw());
			}
			else if (prev_children.size() > 0)
			{
				LayoutBox possible_node = (LayoutBox) prev_children.get(0);
				if (possible_node is MOBox)
				{
					generic_space_node = possible_node;
				}
			}
			
			if (generic_space_node is MOBox)
			{
				MOBox eo = (MOBox) (Object) generic_space_node;
				cmo.ny(eo.my());
				cmo.qy(eo.py());
			}
			else
			{
				// default is always 0
				if ("rtl".Equals(space.Direction()))
				{
					// push content to left
					cmo.qy(0);
				}
				else
				{
					cmo.ny(0);
				}
			}
		}
		
		/// <summary> return number of non-REZ children</summary>
		private static int getNonRezChildrenCount(LayoutBox disMML)
		{
			MathLayoutManager base_noder = disMML.GetLayout();
			int num_nonrezs = 0;
			for (int i = 0; i < base_noder.zT().size(); i++)
			{
				LayoutBox child = (LayoutBox) base_noder.zT().get(i);
				if (!isRez(child))
				{
					num_nonrezs++;
				}
			}
			return num_nonrezs;
		}
		
		/// <summary> Return true if it is a MREFERENCE or if it's an empty</summary>
		private static bool isRez(LayoutBox disMML)
		{
			if (disMML is MSpaceBox)
			{
				return true;
			}
			if (!(disMML is MRowBox) && !(disMML is LineBox))
			{
				return false;
			}
			return getNonRezChildrenCount(disMML) == 0;
		}
		
		
		
		private static void  setInfix(LayoutBox disMML)
		{
			set(disMML, "infix");
		}
		
		
		private static void  setPostfix(LayoutBox disMML)
		{
			set(disMML, "postfix");
		}
		
		
		private static void  setPrefix(LayoutBox disMML)
		{
			set(disMML, "prefix");
		}
		
		
		/// <summary> Set the form to the specified "val" on each child in the non-REZ node.</summary>
		private static void  set(LayoutBox disMML, System.String val)
		{
			// An explicit form attribute on an MOBox wins over the requested one; TokenBox nodes stop the
			// descent.
			MathLayoutManager base_noder = disMML.GetLayout();
			
			if (disMML is MOBox)
			{
				MOBox mo = (MOBox) (Object) disMML;
				OperatorElement attrs = (OperatorElement) (Object) mo.GetElement();
				if (attrs.cy() != ( null ))
				{
					val = attrs.cy();
				}
				
				attrs.Jy().dy(val);
			}
			else if (disMML is TokenBox)
			{
				return ;
			}
			
			
			// With one non-REZ child the form passes down to it; with none or several, mS places
			// the children again.
			int num_nonrezs = getNonRezChildrenCount(disMML);
			// pass down to REZ node
			if (num_nonrezs == 1)
			{
				for (int i = 0; i < base_noder.zT().size(); i++)
				{
					LayoutBox child = (LayoutBox) base_noder.zT().get(i);
					if (!isRez(child))
					{
						set(child, val);
						return ;
					}
				}
				return ;
			}
			// force the recursive function to traverse downward when called.
			mS(disMML);
		}
	}
}
