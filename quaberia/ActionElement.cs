namespace quaberia
{
	/// <summary>
	/// Node that carries two strings. Its ApplyContext only passes through to the base.
	/// </summary>
	public class ActionElement : MathMLElement
	{
		private string firstValue;

		private string secondValue;

		public ActionElement(IMathMLNode parent) : base(parent)
		{
		}

		public override void ApplyContext(StyleContext context)
		{
			base.ApplyContext(context);
		}

		public virtual string iv()
		{
			return firstValue;
		}

		public virtual void jv(string value)
		{
			firstValue = value;
		}

		public virtual string kv()
		{
			return secondValue;
		}

		public virtual void lv(string value)
		{
			secondValue = value;
		}
	}
}
