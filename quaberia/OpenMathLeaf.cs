namespace quaberia
{
	/// <summary>
	/// The base of the leaf nodes of the OpenMath tree (texts, numbers,
	/// strings: OpenMathVariable, OpenMathNumber, OpenMathString). A leaf has no arguments; its zG makes the writer of its value.
	/// </summary>
	public class OpenMathLeaf : OpenMathNode
	{
		public OpenMathLeaf(FormulaSettings settings) : base(settings)
		{
		}
	}
}
