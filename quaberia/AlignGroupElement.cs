/*
 * Holds one string value that mv reads and nv replaces; createNodes only passes the builder
 * through to the base.
 */
namespace quaberia
{

	public class AlignGroupElement : MathMLElement
	{
		private string value;

		public AlignGroupElement(IMathMLNode owner) : base(owner)
		{
		}

		public override void createNodes(StyleContext builder)
		{
			base.createNodes(builder);
		}

		public virtual string mv()
		{
			return value;
		}

		public virtual void nv(string newValue)
		{
			value = newValue;
		}
	}

}
