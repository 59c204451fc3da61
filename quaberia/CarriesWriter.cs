namespace quaberia
{
	/// <summary>
	/// The writer of mscarries: neither LaTeX nor Office math has carries,
	/// so the carried digits are written in order.
	/// </summary>
	public class CarriesWriter : ElementWriter
	{
	}
}
