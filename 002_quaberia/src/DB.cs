/// <summary>
/// ●pow部
/// </summary>
namespace quaberia
{
	/// <summary>
	/// Power part; it only passes yZ on to GB.
	/// </summary>
	public class DB : GB
	{
		public DB(R yZ) : base(yZ)
		{
		}
	}
}
