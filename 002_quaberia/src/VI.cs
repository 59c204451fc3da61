namespace quaberia
{
	/// <summary>
	/// Stores the set name under the attribute key "set1".
	/// </summary>
	public class VI:HI
	{
		private string setName;
		public VI(QJ context, string name):base(context)
		{
			setName = name;
			return ;
		}
		
		public override void  qE()
		{
			hF("set1", setName);
			return ;
		}
	}
}
