namespace quaberia
{
	/// <summary>
	/// Represents MathML Mtd element.
	/// </summary>
	public class FillerCellBox : MTdBox
	{
		/// <summary>
		/// Starts with zero padding on all four sides.
		/// </summary>
		public FillerCellBox(LayoutBox raa) : base(new TableCellElement(raa.GetElement()), raa)
		{
			QN padding = GetLayout();
			padding.DT(0);
			padding.FT(0);
			padding.HT(0);
			padding.LT(0);
		}

		public override void MeasureWidth()
		{
			QN padding = GetLayout();
			padding.DT(0);
		}

		public override void MeasureHeight()
		{
			QN padding = GetLayout();
			padding.FT(0);
		}

		/// <summary>
		/// Only two sides get KP.tda padding; the other hooks zero or leave padding unchanged.
		/// </summary>
		public override void FindAxis()
		{
			QN padding = GetLayout();
			padding.HT(BoxFactory.Unset);
		}

		public override void FindBaseline()
		{
		}

		public override void FindSuperscriptLine()
		{
			QN padding = GetLayout();
			padding.LT(BoxFactory.Unset);
		}
	}

}
