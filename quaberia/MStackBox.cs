/*
 * Lays out a stack through MsGroupBox helpers. The constructor splits the align attribute into
 * alignValue and alignRow. BuildChildren arranges columns by qx() and stores the column count and
 * spacings, and PlaceChildren passes them to gV. FindAxis and FindBaseline use the row that
 * alignRow names, else a fallback from ET().
 */
namespace quaberia
{
	using System;

	public class MStackBox : MsGroupBox
	{

		private StackElement table;

		private MathLayoutManager box;

		private int columnCount;

		private int maxWidth;

		private int columnSpacing;

		private int rowSpacing;

		private string alignValue;

		/// <summary>
		/// Positive counts rows from the top starting at 1 and negative counts back from the end;
		/// 0, the value when align has no comma, names no row.
		/// </summary>
		private int alignRow;

		public MStackBox(MathMLElement element, LayoutBox parent) : base(element, parent)
		{
		table = (StackElement) GetElement();
		box = GetLayout();
		parseAlign();
		}

		private void parseAlign()
		{
		if (table.ox() != null)
		{
			string s = table.ox();
			s = WJ.fL(s, " ", "");
			if (System.StringEx.JavaIndexOf(s, ",") == -1)
			{
				alignValue = s;
				return;
			}
			// Text before the first comma becomes alignValue, and text after it goes to FN.QR with
			// 0 as second argument.
			alignValue = System.StringEx.JavaSubstring(s, 0, System.StringEx.JavaIndexOf(s, ","));
			string s1 = System.StringEx.JavaSubstring(s, System.StringEx.JavaIndexOf(s, ",") + 1, s.Length);
			alignRow = FN.QR(s1, 0);
		}
		}

		public override void BuildChildren()
		{
		base.BuildChildren();
		int i = 0;
		// A null qx() takes the decimalpoint branch; "left" and any unknown value take no step
		// here.
		if (table.qx() == null || "decimalpoint".Equals(table.qx()))
		{
			i = tV();
			sV(i);
		}
		else if ("left".Equals(table.qx()))
		{
			i = 0;
		}
		else if ("right".Equals(table.qx()))
		{
			i = wV();
			vV(i);
		}
		else if ("center".Equals(table.qx()))
		{
			i = wV();
			uV(i);
		}
		rV(0);
		oV();
		columnCount = nV();
		columnSpacing = (int) M.dv(table.ux(), table.Tw().rI());
		rowSpacing = (int) M.dv(table.wx(), table.Tw().rI());
		}

		public override void PlaceChildren()
		{
		maxWidth = mV();
		kV(maxWidth);
		gV(InsetTop(), columnCount, maxWidth, columnSpacing, rowSpacing, table.sx());
		}

		public override void FindAxis()
		{
		int i = jV();
		if ("axis".Equals(alignValue) || "center".Equals(alignValue))
		{
			// With 4 rows, alignRow 2 picks iV(1) and alignRow -1 picks iV(3); without a usable
			// row the axis is half of ET().
			if (alignRow > 0 && alignRow <= i)
			{
				MsRowBox vo = iV(alignRow - 1);
				box.HT(vo.EU() + vo.GT());
				return;
			}
			if (alignRow < 0 && i + alignRow > 0)
			{
				MsRowBox vo1 = iV(i + alignRow);
				box.HT(vo1.EU() + vo1.GT());
				return;
			}
		}
		box.HT(box.ET() / 2);
		}

		public override void FindBaseline()
		{
		int i = jV();
		if ("baseline".Equals(alignValue))
		{
			if (alignRow > 0 && alignRow <= i)
			{
				MsRowBox vo = iV(alignRow - 1);
				if (vo.IT() != BoxFactory.Unset)
				{
					box.JT(vo.EU() + vo.IT());
				}
				return;
			}
			if (alignRow < 0 && i + alignRow > 0)
			{
				MsRowBox vo1 = iV(i + alignRow);
				if (vo1.IT() != BoxFactory.Unset)
				{
					box.JT(vo1.EU() + vo1.IT());
				}
				return;
			}
		}
		// A "baseline" request without a usable row ends at Unset, while "top" falls back to 0 and
		// "bottom" to ET().
		if ("top".Equals(alignValue))
		{
			if (alignRow > 0 && alignRow <= i)
			{
				MsRowBox vo2 = iV(alignRow - 1);
				if (vo2.IT() != BoxFactory.Unset)
				{
					box.JT(vo2.EU());
				}
				return;
			}
			if (alignRow < 0 && i + alignRow > 0)
			{
				MsRowBox vo3 = iV(i + alignRow);
				if (vo3.IT() != BoxFactory.Unset)
				{
					box.JT(vo3.EU());
				}
				return;
			}
			box.JT(0);
			return;
		}
		if ("bottom".Equals(alignValue))
		{
			if (alignRow > 0 && alignRow <= i)
			{
				MsRowBox vo4 = iV(alignRow - 1);
				if (vo4.IT() != BoxFactory.Unset)
				{
					box.JT(vo4.EU() + vo4.Pu());
				}
				return;
			}
			if (alignRow < 0 && i + alignRow > 0)
			{
				MsRowBox vo5 = iV(i + alignRow);
				if (vo5.IT() != BoxFactory.Unset)
				{
					box.JT(vo5.EU() + vo5.Pu());
				}
				return;
			}
			box.JT(box.ET());
			return;
		}
		box.JT(BoxFactory.Unset);
		}

		public override void FindSuperscriptLine()
		{
		box.LT(box.ET());
		}

		public virtual int GV()
		{
		return rowSpacing;
		}

		public virtual XP HV()
		{
		XP en = new JavaArrayList();
		hV(en);
		return en;
		}

	}

}
