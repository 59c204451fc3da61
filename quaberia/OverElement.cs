/*
 * Pairs a base element with an overscript, both read once from the first two children and cached.
 * ApplyContext raises the overscript's script level by one unless the pair is an accent, then runs
 * the inherited pass. IsAccent uses a set style flag before the overscript's own answer. The
 * remaining strings are only stored and returned.
 */
namespace quaberia
{
	public class OverElement : MathMLElement
	{

		private MathMLElement baseElement;

		private MathMLElement exp;

		private string styleFlag;

		private string firstValue;

		private string secondValue;

		public OverElement(IMathMLNode source) : base(source)
		{
			SetPositionalChildren(true);
		}

		public override void ApplyContext(StyleContext context)
		{
		loadChildren();
		// Unless IsAccent() is true, the exponent gets SetScriptLevelShift(1) before the base pass.
		if (!IsAccent())
		{
			exp.SetScriptLevelShift(1);
		}
		base.ApplyContext(context);
		}

		private void loadChildren()
		{

		// A non-null base shows the children were already read, so later calls reuse the cached
		// pair.
		if (baseElement != null)
		{
			return;
		}

		baseElement = (MathMLElement) us().@get(0);
		exp = (MathMLElement) us().@get(1);
		}

		public virtual MathMLElement GetBase()
		{
		return baseElement;
		}

		public virtual MathMLElement GetOverscript()
		{
		return exp;
		}

		public override bool IsAccent()
		{
		loadChildren();
		// A set styleFlag overrides the exponent's own IsAccent().
		if (styleFlag != null)
		{
			return FN.SR(styleFlag, false);
		}
		return exp.IsAccent();
		}

		public virtual void Iy(string value)
		{
		styleFlag = value;
		}

		public virtual string ox()
		{
		return firstValue;
		}

		public virtual void px(string value)
		{
		firstValue = value;
		}

		public virtual string Vy()
		{
		return secondValue;
		}

		public virtual void Wy(string value)
		{
		secondValue = value;
		}

	}

}
