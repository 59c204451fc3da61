namespace quaberia
{
	/// <summary>
	/// Node with three string values whose children must all be TableCellElement.
	/// </summary>
	public class TableRowElement : MathMLElement
	{
		private string firstValue;
		private string secondValue;
		private string thirdValue;

		public TableRowElement(IMathMLNode parent) : base(parent)
		{
		}

		public override void ApplyContext(StyleContext context)
		{
			// Wrapping comes before the base pass, so layout only ever sees TableCellElement children.
			wrapChildren();
			base.ApplyContext(context);
		}

		private void wrapChildren()
		{
			XP children = us();
			if (children != null) {
				for (int i = 0; i < children.size(); i++) {
					MathMLElement child = (MathMLElement)children.@get(i);
					if (!(child is TableCellElement)) {
						// The child gets the wrapper as its parent and becomes the wrapper's
						// content. It then takes over the child's place in the list, so the order
						// stays the same.
						TableCellElement wrapper = new TableCellElement(this);
						child.Jv(wrapper);
						wrapper.AddChild(child);
						children.@remove(i);
						children.@add(i, wrapper);
					}
				}
			}
		}

		public virtual string kz()
		{
			return firstValue;
		}

		public virtual void lz(string value)
		{
			firstValue = value;
		}

		public virtual string hA()
		{
			return secondValue;
		}

		public virtual void iA(string value)
		{
			secondValue = value;
		}

		public virtual string lA()
		{
			return thirdValue;
		}

		public virtual void mA(string value)
		{
			thirdValue = value;
		}
	}
}
