namespace quaberia
{
	/// <summary>
	/// Whenever the target is not already a StackRowElement, StackGroupElement or StackLineElement, a StackRowElement wrapper carrying this node's style
	/// is created. The wrapper is built first and then passed to the base implementation instead of
	/// the raw target.
	/// </summary>
	public class StackGroupElement : MathMLElement
	{

		public StackGroupElement(IMathMLNode owner) : base(owner)
		{
		}

		public override void createTable(IMathMLNode target)
		{
			if ((target is StackRowElement) || (target is StackGroupElement) || (target is StackLineElement))
			{
				base.createTable(target);
			}
			else
			{
				StackRowElement sil = new StackRowElement(this);
				sil.Sw(Rw());
				sil.createTable(target);
				base.createTable(sil);
			}
		}

		public override void createNodes(StyleContext builder)
		{
			base.createNodes(builder);
		}

		/// <summary>
		/// A child is added through createTable, so content that is not a row is wrapped in an
		/// msrow; a row is added as it is.
		/// </summary>
		public override void AddChild(IMathMLNode child)
		{
			if ((child is StackRowElement) || (child is StackGroupElement) || (child is StackLineElement))
			{
				base.AddChild(child);
			}
			else
			{
				createTable(child);
			}
		}

		/// <summary>
		/// Plain state holders filled by callers, with no validation; unset strings stay null and
		/// counts stay zero.
		/// </summary>
		private int type;
		private string mathEq;
		private string mathRHS;
		private string aside;
		private int colCount;
		private bool endWithNBSP;

		public virtual string getMathEqText()
		{
			return mathEq;
		}
		public virtual void setMathEqText(string value)
		{
			mathEq = value;
		}
		public virtual string getMathRHSText()
		{
			return mathRHS;
		}
		public virtual void setMathRHSText(string value)
		{
			mathRHS = value;
		}
		public virtual string getAsideText()
		{
			return aside;
		}
		public virtual void setAsideText(string value)
		{
			aside = value;
		}
		public virtual int getMatrixType()
		{
			return type;
		}
		public virtual void setMatrixType(int value)
		{
			type = value;
		}
		public virtual int getRawColCount()
		{
			return colCount;
		}
		public virtual void setRawColCount(int value)
		{
			colCount = value;
		}
		public virtual bool endWithsNBSP()
		{
			return endWithNBSP;
		}
		public virtual void setEndWithsNBSP(bool value)
		{
			endWithNBSP = value;
		}

		private int position;
		private int shift;
		private bool resultFirst;

		/// <summary>
		/// The column offset of the group (position attribute).
		/// </summary>
		public virtual int Ez()
		{
			return position;
		}
		public virtual void Fz(int value)
		{
			position = value;
		}
		/// <summary>
		/// How far each following row moves (shift attribute).
		/// </summary>
		public virtual int Cz()
		{
			return shift;
		}
		public virtual void Dz(int value)
		{
			shift = value;
		}
		/// <summary>
		/// Whether the first row is the result of a long division, set apart by extra spacing.
		/// </summary>
		public virtual bool Gz()
		{
			return resultFirst;
		}
		public virtual void Hz(bool value)
		{
			resultFirst = value;
		}

	}

}
