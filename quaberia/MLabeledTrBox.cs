/*
 * Builds a table row box that, after the base builds its cells, creates one more MTdBox from the
 * element's kD() result when kD() is not null, lays it out after the row, and returns it from eW.
 */
namespace quaberia
{
	public class MLabeledTrBox : MTrBox
	{

		private LabeledRowElement rowElement;
		private MTdBox labelCell;

		public MLabeledTrBox(MathMLElement E1, LayoutBox raa) : base(E1, raa)
		{
			rowElement = (LabeledRowElement) GetElement();
		}

		public override void BuildChildren()
		{
			base.BuildChildren();
			if (rowElement.kD() != null)
			{
				labelCell = (MTdBox) BoxFactory.CreateBox(rowElement.kD(), this);
			}
		}

		public override void LayOut()
		{
			base.LayOut();
			if (labelCell != null)
			{
				labelCell.LayOut();
			}
		}

		public virtual MTdBox eW()
		{
			return labelCell;
		}
	}
}
