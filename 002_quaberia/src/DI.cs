namespace quaberia
{
	public class DI:RI
	{
		private string defaultName;
		public DI(QJ context):base(context)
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
				GJ setNode = new GJ(zD());
				setNode.yF("setname1");
				setNode.aG(yE(0));
				wE(setNode);
				return ;
			}
			if (us().Eba() > 0)
			{
				UH first = (UH) us().@get(0);
				wE(first.uv());
				return ;
			}
			GJ defaultNode = new GJ(zD());
			defaultNode.yF("setname1");
			defaultNode.aG(defaultName);
			wE(defaultNode);
			return ;
		}
	}
}
