/// <summary>
/// ●「存在」記号
/// </summary>
namespace quaberia
{
	public class HF : LC
	{

		/// <summary>
		/// Renders U+2203, the "there exists" sign, through JF.jE together with the children.
		/// </summary>
		public override string qD(TJ HX)
		{
			return JF.jE(HX, us(), "&#x2203;");
		}
	}
}
