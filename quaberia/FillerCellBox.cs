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
			MathLayoutManager padding = GetLayout();
			padding.DT(0);
			padding.FT(0);
			padding.HT(0);
			padding.LT(0);
		}

		public override void MeasureWidth()
		{
			MathLayoutManager padding = GetLayout();
			padding.DT(0);
		}

		public override void MeasureHeight()
		{
			MathLayoutManager padding = GetLayout();
			padding.FT(0);
		}

		/// <summary>
		/// Only two sides get BoxFactory.Unset padding; the other hooks zero or leave padding unchanged.
		/// </summary>
		public override void FindAxis()
		{
			MathLayoutManager padding = GetLayout();
			padding.HT(BoxFactory.Unset);
		}

		public override void FindBaseline()
		{
		}

		public override void FindSuperscriptLine()
		{
			MathLayoutManager padding = GetLayout();
			padding.LT(BoxFactory.Unset);
		}
	}

}
