namespace quaberia
{

	/// <summary>
	/// Represents MathML mtd element.
	/// </summary>

	public class MTdBox : MRowBox
	{
		/// <returns> the columnspan </returns>
		public virtual int fB()
		{
			return columnSpan;
		}

		public virtual int OV()
		{
			return rowSpan;
		}

		public virtual int PV()
		{
			return columnIndex;
		}

		public virtual void QV(int Vca)
		{
			columnIndex = Vca;
		}

		public virtual int RV()
		{
			return rowIndex;
		}

		public virtual void SV(int Wca)
		{
			rowIndex = Wca;
		}

		/// <param name="Xca"> columnwidth array of the mtable </param>
		/// <returns> calculated width based on columnwidth array and columnspan </returns>
		public virtual int TV(int[] Xca)
		{
			// A cell spanning one column keeps its full width.
			if (columnSpan < 2)
			{
				return Pu();
			}
			int spannedWidth = 0;
			// Subtracts the widths of the first span-1 spanned columns and splits the rest evenly;
			// width 300, span 3, columns 100 and 80 gives (300-180)/3 = 40. Xca must cover
			// columnIndex+columnSpan-2.
			for (int i = 0; i < columnSpan - 1; i++)
			{
				spannedWidth += Xca[columnIndex + i];
			}
			return (Pu() - spannedWidth) / columnSpan;
		}

		private int columnSpan = 1;
		private int rowSpan = 1;
		private int columnIndex;
		private int rowIndex;

		public MTdBox(MathMLElement E1, LayoutBox raa) : base(E1, raa)
		{
			TableCellElement attributes = (TableCellElement)GetElement();
			if (attributes.fB() != null)
			{
				// Span attributes default to 1 when absent or unreadable as numbers.
				columnSpan = (int)M.dv(attributes.fB(), 1);
			}
			if (attributes.nA() != null)
			{
				rowSpan = (int)M.dv(attributes.nA(), 1);
			}
		}
	}

}
