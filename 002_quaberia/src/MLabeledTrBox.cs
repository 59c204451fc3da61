namespace quaberia
{
	public class MLabeledTrBox : MTrBox
	{

		private LabeledRowElement rowElement;
		private MTdBox labelCell;

		public MLabeledTrBox(MathMLElement E1, LayoutBox raa) : base(E1, raa)
		{
			rowElement = (LabeledRowElement) uv();
		}

		/// <summary>
		/// The label cell is built after the base cells, and only when kD() is non-null; otherwise
		/// eW() returns null.
		/// </summary>
		public override void fT()
		{
			base.fT();
			if (rowElement.kD() != null)
			{
				labelCell = (MTdBox) BoxFactory.CreateBox(rowElement.kD(), this);
			}
		}

		public override void oU()
		{
			base.oU();
			if (labelCell != null)
			{
				labelCell.oU();
			}
		}

		public virtual MTdBox eW()
		{
			return labelCell;
		}
	}
}
