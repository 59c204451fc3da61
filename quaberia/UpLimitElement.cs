/*
 * Builds no node of its own: it reuses the node of its first child, which must be a
 * ContentElement.
 */
namespace quaberia

{
	public class UpLimitElement:QualifierElement
	{
		
		public UpLimitElement(FormulaSettings eX):base(eX)
		{
		}
		
		
		
		public override void  Build()
		{
			
			ContentElement kt = (ContentElement) us().get(0);
			SetNode(kt.GetNode());
		}
	}
}
