/*
 * Hands out the labels "( 1 )", "( 2 )" and so on, one per call.
 */
namespace quaberia
{
	public class HL
	{
		private int counter = 1;
		public virtual string bP()
		{
			string label = "( " + counter + " )";
			counter++;
			return label;
		}
	}
	
}
