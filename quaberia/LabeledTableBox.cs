using System;
namespace quaberia
{
	/// <summary>
	/// Lays out the operand rows held by the first element, aligned by the given minimum width and alignment.
	/// </summary>
	public class LabeledTableBox : LayoutBox
	{
		/// <summary>
		/// Held as the TableElement that uv() returns; its spacing, row alignment and alignment attribute
		/// drive the layout in PlaceChildren().
		/// </summary>
		private TableElement root;
		private int minwid;

		/// <summary>
		/// Constructs an LabeledTableBox object.
		/// </summary>
		/// <param name="E1">   a SubExpression object to be possessed. </param>
		/// <param name="raa">  a parent view or null. </param>
		public LabeledTableBox(MathMLElement E1, LayoutBox raa) : base(E1, raa)
		{
			root = (TableElement) GetElement();
		}

		/// <summary>
		/// Prepareds (change members) for output.
		/// </summary>
		public override void PlaceChildren()
		{
			MathLayoutManager e = GetLayout();

			// With one element or none there is nothing to align, so positions are left as they
			// are.
			if (e.zT().size() <= 1)
			{
			}
			else
			{
				MTableBox firstRow = (MTableBox)e.zT().@get(0);
				// Left and right spacing come from the root element, scaled by the factor from
				// Tw().rI() through M.dv, then truncated to int.
				int spaceLeft = (int) M.dv(root.bB(), root.Tw().rI());
				int spaceRight = (int) M.dv(root.aD(), root.Tw().rI());

				XP v = firstRow.GetLayout().zT();

				// Widest child view inside the first row's MLabeledTrBox entries; every entry is aligned
				// against this width.
				int maxWidth = 0;
				for (int i = 0; i < v.size(); i++)
				{
					MTrBox lV = (MTrBox)v.@get(i);
					if (lV is MLabeledTrBox)
					{
						MLabeledTrBox ml = (MLabeledTrBox)lV;
						LayoutBox llO = ml.eW();
						if (llO.Ou() > maxWidth)
						{
							maxWidth = llO.Ou();
						}
					}
				}

				// A minimum width only widens the layout: e.g. minwid 100, row width 20 and
				// maxWidth 50 give spacing 30 on both sides.
				if (minwid > 0 && minwid > firstRow.Ou() + spaceLeft + maxWidth)
				{
					spaceLeft = minwid - (firstRow.Ou() + maxWidth);
					spaceRight = spaceLeft;
				}

				// With start alignment the first row sits to the right of the widest entry plus
				// right spacing, and entries start at x 0.
				if (IsStartAligned())
				{
					firstRow.DU(maxWidth + spaceRight);
				}

				for (int i = 0; i < v.size(); i++)
				{
					MTrBox lV = (MTrBox)v.@get(i);
					if (lV is MLabeledTrBox)
					{
						MLabeledTrBox ml = (MLabeledTrBox)lV;
						LayoutBox llO = ml.eW();
						if (!IsStartAligned())
						{
							// End alignment right-aligns each entry after the row: narrower
							// entries are pushed right by maxWidth minus their own width.
							llO.DU(firstRow.Ou() + spaceRight + (maxWidth - llO.Ou()));
						}
						else
						{
							llO.DU(0);
						}

						TableRowElement mmD = (TableRowElement)((MTrBox)lV).GetElement();
						string bU = mmD.kz();
						// The entry's own vertical alignment wins; otherwise the root's value is
						// used, and null means baseline.
						if (bU == null)
						{
							bU = root.kz();
						}
						if (bU == null || bU.Equals("baseline"))
						{
							int v3 = ((MTrBox)lV).EU();
							// BoxFactory.Unset marks an unset baseline, so either adjustment is skipped when
							// its baseline is unknown.
							if (((MTrBox)lV).IT() != BoxFactory.Unset)
							{
								v3 += ((MTrBox)lV).IT();
							}
							if (llO.IT() != BoxFactory.Unset)
							{
								v3 -= llO.IT();
							}
							llO.FU(v3);
						}
						else if (bU.Equals("top"))
						{
							llO.FU(((MTrBox)lV).EU());
						}
						else if (bU.Equals("bottom"))
						{
							llO.FU(((MTrBox)lV).EU() + ((MTrBox)lV).Pu() - llO.Pu());
						}
						else
						{
							// Any value other than baseline, top or bottom centres the entry
							// vertically on its row.
							llO.FU(((MTrBox)lV).EU() + (((MTrBox)lV).Pu() / 2) - llO.Pu() / 2);
						}
					}
				}
			}
		}

		private bool IsStartAligned()
		{
			// In right-to-left direction, right and rightoverlap count as start alignment, and in
			// left-to-right direction, left and leftoverlap do.
			if ("rtl".Equals(Direction()))
			{
				if ("right".Equals(root.hB()) || "rightoverlap".Equals(root.hB()))
				{
					return true;
				}
			}
			else
			{
				if ("left".Equals(root.hB()) || "leftoverlap".Equals(root.hB()))
				{
					return true;
				}
			}
			return false;
		}

		public virtual void JV()
		{
			MathLayoutManager e = GetLayout();

			// Only with exactly one element: the first row's MLabeledTrBox child views are appended to the
			// element list, so the row itself stays at index 0.
			if (e.zT().size() == 1)
			{
				MTableBox firstRow = (MTableBox)e.zT().@get(0);

				XP v = firstRow.GetLayout().zT();

				for (int i = 0; i < v.size(); i++)
				{
					MTrBox lV = (MTrBox)v.@get(i);
					if (lV is MLabeledTrBox)
					{
						MLabeledTrBox ml = (MLabeledTrBox)lV;
						e.zT().@add(ml.eW());
					}
				}
			}
		}


		public virtual void KV(int Yba)
		{
			minwid = Yba;
		}

	}
}
