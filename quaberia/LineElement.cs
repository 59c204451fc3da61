namespace quaberia
{
	/// <summary>
	/// Wraps an RowElement source element and holds three free string values with plain getters and
	/// setters.
	/// </summary>
	public class LineElement : MathMLElement
	{
		private RowElement element;
		private string firstValue;
		private string secondValue;
		private string thirdValue;
		public LineElement(IMathMLNode source) : base(source)
		{
			element = (RowElement)source;
		}
		public override void ApplyContext(StyleContext settings)
		{
			base.ApplyContext(settings);
		}
		public override void AddChild(IMathMLNode child)
		{
			// A SpaceElement child carrying a linebreak attribute is dropped while this node has no children
			// yet, so a line break never comes first.
			if (child is SpaceElement && child.GetAttribute("linebreak") != null)
			{
				XP children = us();
				if (children == null || children.size() == 0)
				{
					return;
				}
			}
			base.AddChild(child);
		}
		/// <summary>
		/// Forwards to the single child when there is exactly one; zero or several children give
		/// false.
		/// </summary>
		public override bool IsAccent()
		{
			XP children = us();
			if (children != null && children.size() == 1)
			{
				MathMLElement child = (MathMLElement)children.@get(0);
				return child.IsAccent();
			}
			return false;
		}
		public override bool HasMovableLimits()
		{
			XP children = us();
			if (children != null && children.size() == 1)
			{
				MathMLElement child = (MathMLElement)children.@get(0);
				return child.HasMovableLimits();
			}
			return false;
		}
		public virtual RowElement qs()
		{
			return element;
		}
		public virtual string tw()
		{
			return firstValue;
		}
		
		public virtual void uw(string value)
		{
			firstValue = value;
		}
		public virtual string vw()
		{
			return secondValue;
		}
		
		public virtual void ww(string value)
		{
			secondValue = value;
		}
		public virtual string xw()
		{
			return thirdValue;
		}
		
		public virtual void yw(string value)
		{
			thirdValue = value;
		}
	}
	
}
