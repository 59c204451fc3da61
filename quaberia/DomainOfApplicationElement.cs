/*
 * Gives a domain-of-application qualifier a single OpenMath node. That node is either a setname1
 * symbol or a node taken over from the first child.
 */
namespace quaberia
{
	public class DomainOfApplicationElement:QualifierElement
	{
		/// <summary>
		/// Null until iE is called. Build falls back to it only when there is no label and no
		/// child.
		/// </summary>
		private string defaultName;
		public DomainOfApplicationElement(FormulaSettings context):base(context)
		{
			return ;
		}
		
		public virtual void  iE(string name)
		{
			defaultName = name;
			return ;
		}
		
		/// <summary>
		/// The order is text, then the first child's value, then the default name.
		/// </summary>
		public override void  Build()
		{
			string text = GetLabel(0);
			if (text != null && text.Length > 0)
			{
				OpenMathSymbol setNode = new OpenMathSymbol(zD());
				setNode.SetCd("setname1");
				setNode.SetName(GetLabel(0));
				SetNode(setNode);
				return ;
			}
			if (us().size() > 0)
			{
				// Only the first child is used; any further children have no effect.
				ContentElement first = (ContentElement) us().@get(0);
				SetNode(first.GetNode());
				return ;
			}
			OpenMathSymbol defaultNode = new OpenMathSymbol(zD());
			defaultNode.SetCd("setname1");
			defaultNode.SetName(defaultName);
			SetNode(defaultNode);
			return ;
		}
	}
}
