namespace quaberia
{
	public class DomainOfApplicationElement:QualifierElement
	{
		private string defaultName;
		public DomainOfApplicationElement(QJ context):base(context)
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
		public override void  qE()
		{
			string text = yE(0);
			if (text != null && text.Length > 0)
			{
				OpenMathSymbol setNode = new OpenMathSymbol(zD());
				setNode.yF("setname1");
				setNode.aG(yE(0));
				wE(setNode);
				return ;
			}
			if (us().Eba() > 0)
			{
				ContentElement first = (ContentElement) us().@get(0);
				wE(first.uv());
				return ;
			}
			OpenMathSymbol defaultNode = new OpenMathSymbol(zD());
			defaultNode.yF("setname1");
			defaultNode.aG(defaultName);
			wE(defaultNode);
			return ;
		}
	}
}
