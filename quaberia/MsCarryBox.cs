/*
 * Layout box for a CarryElement node. The constructor reads the element's uz, wz and Az strings
 * once, and the same-named methods return those stored values.
 */
namespace quaberia
{
	public class MsCarryBox : LayoutBox
	{
		private CarryElement semantics;
		private string normal;
		private string italic;
		private string bold;

		public MsCarryBox(MathMLElement node, LayoutBox parent) : base(node, parent)
		{
			semantics = (CarryElement) GetElement();
			normal = semantics.uz();
			italic = semantics.wz();
			bold = semantics.Az();
		}

		public virtual string uz()
		{
			return normal;
		}

		public virtual string wz()
		{
			return italic;
		}

		public virtual string Az()
		{
			return bold;
		}
	}
}
