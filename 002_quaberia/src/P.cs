namespace quaberia
{

	/// <summary>
	/// Holds a single string value, which stays null until it is set.
	/// </summary>
	public class P : Z
	{
		private string value;

		public P(R owner) : base(owner)
		{
		}

		public override void createNodes(RJ builder)
		{
			base.createNodes(builder);
		}

		public virtual string mv()
		{
			return value;
		}

		public virtual void nv(string newValue)
		{
			value = newValue;
		}
	}

}
