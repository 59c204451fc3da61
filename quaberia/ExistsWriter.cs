/// <summary>
/// ●「存在」記号
/// </summary>
namespace quaberia
{
	public class ExistsWriter : OpenMathWriter
	{

		/// <summary>
		/// Renders U+2203, the "there exists" sign, through ForAllWriter.writeQuantifier together with the children.
		/// </summary>
		public override string toMathML(TJ HX)
		{
			return ForAllWriter.writeQuantifier(HX, getArguments(), "&#x2203;");
		}
	}
}
