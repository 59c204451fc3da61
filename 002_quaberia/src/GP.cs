namespace quaberia
{
	public class GP : HP
	{

		private LabeledRowElement rowElement;
		private CP labelCell;

		public GP(MathMLElement E1, HO raa) : base(E1, raa)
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
				labelCell = (CP) KP.wW(rowElement.kD(), this);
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

		public virtual CP eW()
		{
			return labelCell;
		}
	}
}
