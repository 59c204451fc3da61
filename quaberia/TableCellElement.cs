namespace quaberia
{

	/// <summary>
	/// A class to deal with MathML mfrac element.
	/// </summary>
	public class TableCellElement : RowElement
	{

		/// <summary>
		/// All four attribute values are stored as raw strings, and null means the attribute is
		/// absent.
		/// </summary>
		private string alignment;

		private string denomAlignment;

		private string numAlignment;

		private string lineThickness;

		/// <summary>
		/// Constructs an MFraction object.
		/// </summary>
		/// <param name="yZ">   a DtdElement object to be possessed. </param>
		public TableCellElement(IMathMLNode yZ) : base(yZ)
		{

		}

		public override void ApplyContext(StyleContext dZ)
		{
			XP v = us();
			// An mfrac with no children gets one NoneElement child before the base handling, so later code
			// always has a child to work with.
			if (v == null) // eg <mfrac bevelled="true"/>
			{
				NoneElement h = new NoneElement(this);
				// The flag set on this NoneElement is what marks the child as generated for an empty
				// fraction.
				h.SetGenerated(true);

				AddChild(h);
			}
			base.ApplyContext(dZ);
		}
		/// <summary>
		/// Gets a value of [mfrac align] attribute.
		/// </summary>
		/// <returns> a value of [mfrac align] attribute. </returns>
		public virtual string hA()
		{
			return alignment;
		}

		/// <summary>
		/// Sets a value for [mfrac align] attribute.
		/// </summary>
		/// <param name="M4">  a value for [mfrac align] attribute. </param>
		public virtual void iA(string M4)
		{
			alignment = M4;
		}

		/// <summary>
		/// Gets a value of [mfrac denomalign] attribute.
		/// </summary>
		/// <returns> a value of [mfrac denomalign] attribute. </returns>
		public virtual string fB()
		{
			return denomAlignment;
		}

		/// <summary>
		/// Sets a value of [mfrac denomalign] attribute.
		/// </summary>
		/// <param name="Y4">  a value of [mfrac denomalign] attribute. </param>
		public virtual void gB(string Y4)
		{
			denomAlignment = Y4;
		}

		/// <summary>
		/// Gets a value of [mfrac numalign] attribute.
		/// </summary>
		/// <returns> a value of [mfrac numalign] attribute. </returns>
		public virtual string nA()
		{
			return numAlignment;
		}

		/// <summary>
		/// Sets a value of [mfrac numalign] attribute.
		/// </summary>
		/// <param name="P4">  a value of [mfrac numalign] attribute. </param>
		public virtual void oA(string P4)
		{
			numAlignment = P4;
		}

		/// <summary>
		/// Gets a value of [mfrac linethickness] attribute.
		/// </summary>
		/// <returns> a value of [mfrac linethickness] attribute. </returns>
		public virtual string mv()
		{
			return lineThickness;
		}

		/// <summary>
		/// Sets a value of [mfrac linethickness] attribute.
		/// </summary>
		/// <param name="hZ">  a value of [mfrac linethickness] attribute. </param>
		public virtual void nv(string hZ)
		{
			lineThickness = hZ;
		}
	}
}
