/*
 * Renders the identity function as a fixed mi element reading id.
 */
namespace quaberia
{
	public class IdentityWriter : OpenMathWriter
	{
		public override string toMathML(TJ options)
		{
			return WJ.rL(options) + "<mi>id</mi" + WJ.sL(">", options);
		}
	}

}
