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
		public FillerCellBox(LayoutBox raa) : base(new TableCellElement(raa.uv()), raa)
		{
			QN padding = GU();
			padding.DT(0);
			padding.FT(0);
			padding.HT(0);
			padding.LT(0);
		}

		public override void OT()
		{
			QN padding = GU();
			padding.DT(0);
		}

		public override void PT()
		{
			QN padding = GU();
			padding.FT(0);
		}

		/// <summary>
		/// Only two sides get KP.tda padding; the other hooks zero or leave padding unchanged.
		/// </summary>
		public override void QT()
		{
			QN padding = GU();
			padding.HT(BoxFactory.Unset);
		}

		public override void RT()
		{
		}

		public override void ST()
		{
			QN padding = GU();
			padding.LT(BoxFactory.Unset);
		}
	}

}
