namespace quaberia
{
	public class EA : GB
	{

		public EA(R yZ) : base(yZ)
		{
		}

	}

}
