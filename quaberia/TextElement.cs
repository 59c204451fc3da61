/// <summary>
/// ●pow部
/// </summary>
namespace quaberia
{
	/// <summary>
	/// Power part; it only passes yZ on to TokenElement.
	/// </summary>
	public class TextElement : TokenElement
	{
		public TextElement(IMathMLNode yZ) : base(yZ)
		{
		}
	}
}
