namespace quaberia
{
	public class SubscriptElement : MathMLElement
	{

		private MathMLElement baseElement;

		private MathMLElement sub;

		private string subscriptShift;

		private string extraShift;

		public SubscriptElement(IMathMLNode source) : base(source)
		{
		}

		public override void ApplyContext(StyleContext context)
		{
		// At least two children are needed: base first, subscript second; they are re-read on
		// every ApplyContext.
		baseElement = (MathMLElement) us().@get(0);
		sub = (MathMLElement) us().@get(1);
		// The subscript gets SetScriptLevelShift(1) before base processing.
		sub.SetScriptLevelShift(1);
		base.ApplyContext(context);
		}

		public virtual MathMLElement GetBase()
		{
		return baseElement;
		}

		public virtual MathMLElement GetSubscript()
		{
		return sub;
		}

		public virtual string Ex()
		{
		return subscriptShift;
		}

		public virtual void Hx(string value)
		{
		subscriptShift = value;
		}

		public virtual string Ix()
		{
		return extraShift;
		}

		public virtual void Jx(string value)
		{
		extraShift = value;
		}
	}

}
