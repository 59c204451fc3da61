namespace quaberia
{
	/// <summary>
	/// The munderover element: base, underscript and overscript (children
	/// 0, 1 and 2) with the accent, accentunder, align, overspace and underspace attributes. The
	/// scripts go one scriptlevel up unless they are accents, as in munder (UnderElement) and mover (OverElement).
	/// MUnderOverBox lays it out.
	/// </summary>
	public class UnderOverElement : MathMLElement
	{
		private MathMLElement baseNode;

		private MathMLElement under;

		private MathMLElement over;

		private string accent;

		private string accentUnder;

		private string align;

		private string overSpace;

		private string underSpace;

		public UnderOverElement(IMathMLNode parent) : base(parent)
		{
			SetPositionalChildren(true);
		}

		/// <summary>
		/// The children are read once; three are needed: base, underscript, overscript.
		/// </summary>
		private void ResolveChildren()
		{
			if (baseNode != null)
			{
				return;
			}
			baseNode = (MathMLElement)us().@get(0);
			under = (MathMLElement)us().@get(1);
			over = (MathMLElement)us().@get(2);
		}

		public override void ApplyContext(StyleContext dZ)
		{
			ResolveChildren();
			if (!mD())
			{
				under.SetScriptLevelShift(1);
			}
			if (!IsAccent())
			{
				over.SetScriptLevelShift(1);
			}
			base.ApplyContext(dZ);
		}

		public virtual MathMLElement GetBase()
		{
			ResolveChildren();
			return baseNode;
		}

		public virtual MathMLElement GetUnderscript()
		{
			ResolveChildren();
			return under;
		}

		public virtual MathMLElement GetOverscript()
		{
			ResolveChildren();
			return over;
		}

		/// <summary>
		/// Whether the overscript is an accent: the accent attribute when set, else the
		/// overscript's own answer.
		/// </summary>
		public override bool IsAccent()
		{
			if (accent != null)
			{
				return FN.SR(accent, false);
			}
			ResolveChildren();
			return over.IsAccent();
		}

		public virtual void Iy(string value)
		{
			accent = value;
		}

		/// <summary>
		/// Whether the underscript is an accent: the accentunder attribute when set, else the
		/// underscript's own answer.
		/// </summary>
		public virtual bool mD()
		{
			if (accentUnder != null)
			{
				return FN.SR(accentUnder, false);
			}
			ResolveChildren();
			return under.IsAccent();
		}

		public virtual void dA(string value)
		{
			accentUnder = value;
		}

		public virtual string ox()
		{
			return align;
		}

		public virtual void px(string value)
		{
			align = value;
		}

		public virtual string Vy()
		{
			return overSpace;
		}

		public virtual void Wy(string value)
		{
			overSpace = value;
		}

		public virtual string nD()
		{
			return underSpace;
		}

		public virtual void oD(string value)
		{
			underSpace = value;
		}
	}
}
