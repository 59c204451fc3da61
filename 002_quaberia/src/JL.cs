namespace quaberia
{
	public class JL:KL
	{
	}
}
