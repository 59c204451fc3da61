/*
 * Holds a string set by cD and read by kq, plus one run list created with the node, which dD hands
 * out for callers to fill.
 */
namespace quaberia
{
	public class TextNode : MathMLElement
	{

		private string text;
		private XP items = new JavaArrayList();

		public TextNode(IMathMLNode yZ) : base(yZ)
		{
		}

		public override void ApplyContext(StyleContext dZ)
		{
			base.ApplyContext(dZ);
		}

		public virtual string kq()
		{
			return text;
		}

		public virtual void cD(string G5)
		{
			text = G5;
		}

		public virtual XP dD()
		{
			return items;
		}
	}

}
