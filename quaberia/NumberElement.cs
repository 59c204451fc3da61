/*
 * A TokenElement subtype that adds no behaviour; its constructor only calls the base.
 */
namespace quaberia
{
	public class NumberElement : TokenElement
	{

		public NumberElement(IMathMLNode yZ) : base(yZ)
		{
		}

	}

}
