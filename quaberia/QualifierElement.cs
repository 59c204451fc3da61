namespace quaberia
{
	/// <summary>
	/// The base of the content-MathML qualifiers (domain, interval, limits,
	/// condition, the standard sets): the elements that ApplicationBase sets apart from the bound variables and
	/// the arguments when it builds a sum, product or integral over a range.
	/// </summary>
	public class QualifierElement : ContentElement
	{
		public QualifierElement(FormulaSettings settings) : base(settings)
		{
		}
	}
}
