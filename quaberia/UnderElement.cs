namespace quaberia
{
	/// <summary>
	/// The underscript element: a base with an expression below it.
	/// </summary>
	public class UnderElement : MathMLElement
	{
		private MathMLElement baseNode = null; // base
		private MathMLElement sub = null; // below
		private string fixedSize = null; // explicit fixed size
		private string accent = null; // accent property
		private string align = null; // align property

		/// <summary>
		/// baseNode stays null until resolved, which marks the lazy lookup. At least two children
		/// are needed.
		/// </summary>
		private void ResolveChildren()
		{
			if (baseNode != null)
			{
				return;
			}
			baseNode = (MathMLElement) this.us().get(0);
			sub = (MathMLElement) this.us().get(1);
		}

		public UnderElement(IMathMLNode yZ) : base(yZ)
		{
			this.SetPositionalChildren(true);
		}

		public override void ApplyContext(StyleContext dZ)
		{
			ResolveChildren();

			// When the size is not fixed, the script gets SetScriptLevelShift(1) before the base handling runs.
			if (! this.mD())
			{
				sub.SetScriptLevelShift(1);
			}

			base.ApplyContext(dZ);
		}

		public virtual MathMLElement GetBase()
		{
			return baseNode;
		}

		public virtual MathMLElement GetUnderscript()
		{
			return sub;
		}

		/// <summary>
		/// A bracket operator of fixed size
		/// </summary>
		public virtual bool mD()
		{
			// An explicit fixedSize takes precedence over the script's own IsAccent.
			if (fixedSize != null)
			{
				return FN.SR(fixedSize, false);
			}
			ResolveChildren();
			return sub.IsAccent();
		}

		/// <summary>
		/// A bracket operator of fixed size
		/// </summary>
		public virtual void dA(string K4)
		{
			fixedSize = K4;
		}

		public virtual string ox()
		{
			return accent;
		}

		public virtual void px(string O1)
		{
			accent = O1;
		}

		/// <returns> The align property.</returns>
		public virtual string nD()
		{
			return align;
		}

		/// <param name="N5"> The align property.</param>
		public virtual void oD(string N5)
		{
			align = N5;
		}
	}

}
