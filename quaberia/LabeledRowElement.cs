namespace quaberia
{
	public class LabeledRowElement : TableRowElement
	{

		private TableCellElement firstChild;

		public LabeledRowElement(IMathMLNode source) : base(source)
		{
		}

		public override void ApplyContext(StyleContext context)
		{
		base.ApplyContext(context);
		// The first child is taken out of the list into firstChild; each ApplyContext call removes one more.
		if (us() != null && us().size() > 0)
		{
			firstChild = (TableCellElement) us().@get(0);
			us().@remove(0);
		}
		}

		public virtual TableCellElement kD()
		{
		return firstChild;
		}

		public virtual void lD(TableCellElement value)
		{
		firstChild = value;
		}
	}

}
