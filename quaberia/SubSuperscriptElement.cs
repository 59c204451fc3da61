/*
 * Models a base carrying both a subscript and a superscript. ApplyContext reads the three parts
 * from child positions 0, 1 and 2 and keeps them for the getters, which return null until it has
 * run. The four string attributes are stored as given and never read or parsed by this class.
 */
namespace quaberia
{
	public class SubSuperscriptElement : MathMLElement
	{
		private MathMLElement baseNode;

		private MathMLElement subscript;

		private MathMLElement superscript;

		private string scriptAlign;

		private string subscriptShift;

		private string scriptMinSize;

		private string superscriptShift;

		public SubSuperscriptElement(IMathMLNode parent) : base(parent)
		{
		}

		/// <summary>
		/// Expects three children in the order base, subscript, superscript. SetScriptLevelShift(1) is applied to
		/// the subscript always, and to the superscript only when IsAccent() is false, before the base
		/// layout runs.
		/// </summary>
		public override void ApplyContext(StyleContext context)
		{
			// Each of the three children must be a MathMLElement, or the cast throws. They are
			// re-read on every call, so reordering children changes the roles.
			baseNode = (MathMLElement)us().@get(0);
			subscript = (MathMLElement)us().@get(1);
			superscript = (MathMLElement)us().@get(2);
			subscript.SetScriptLevelShift(1);
			if (!superscript.IsAccent())
			{
				superscript.SetScriptLevelShift(1);
			}
			base.ApplyContext(context);
		}

		public virtual MathMLElement GetBase()
		{
			return baseNode;
		}

		public virtual MathMLElement GetSubscript()
		{
			return subscript;
		}

		public virtual MathMLElement GetSuperscript()
		{
			return superscript;
		}

		/// <summary>
		/// The alignment, both shifts and the minimum size are kept as raw strings, including null.
		/// </summary>
		public virtual string jB()
		{
			return scriptAlign;
		}

		public virtual void kB(string value)
		{
			scriptAlign = value;
		}

		public virtual string Ex()
		{
			return subscriptShift;
		}

		public virtual void Hx(string value)
		{
			subscriptShift = value;
		}

		public virtual string jC()
		{
			return scriptMinSize;
		}

		public virtual void kC(string value)
		{
			scriptMinSize = value;
		}

		public virtual string Ix()
		{
			return superscriptShift;
		}

		public virtual void Jx(string value)
		{
			superscriptShift = value;
		}
	}

}
