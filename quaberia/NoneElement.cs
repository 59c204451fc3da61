/*
 * A MathMLElement subtype that only hands its node to the base constructor.
 */
namespace quaberia
{
	public class NoneElement : MathMLElement
	{

		public NoneElement(IMathMLNode owner) : base(owner)
		{
		}
	}

}
