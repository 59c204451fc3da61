/*
 * Builds a set operator by calling hF with cd "set1" and the name given to the constructor.
 */
namespace quaberia
{
	public class SetOperator:ContentOperator
	{
		private string setName;
		public SetOperator(FormulaSettings context, string name):base(context)
		{
			setName = name;
			return ;
		}
		
		public override void  Build()
		{
			hF("set1", setName);
			return ;
		}
	}
}
