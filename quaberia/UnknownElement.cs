/*
 * Keeps an unrecognised input text and builds an OpenMath string node showing it between question
 * marks, so "foo" becomes "?foo?".
 */
namespace quaberia
{
	public class UnknownElement : ContentElement
	{
		private string text;

		public UnknownElement(string value, FormulaSettings settings) : base(settings)
		{
			text = value;
		}

		public override void Build()
		{
			OpenMathString node = new OpenMathString(zD());
			node.eH("?" + text + "?");
			SetNode(node);
		}

	}

}
