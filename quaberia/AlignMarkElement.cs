namespace quaberia
{
	/// <summary>
	/// Implements a MathML annotation object.
	/// </summary>
	public class AlignMarkElement : MathMLElement
	{

		private string encoding;

		public AlignMarkElement(IMathMLNode cZ) : base(cZ)
		{
		}

		public override void ApplyContext(StyleContext dZ)
		{
			base.ApplyContext(dZ);
		}

		/// <returns> the encoding attribute </returns>
		public virtual string ov()
		{
			return encoding;
		}

		/// <summary>
		/// Sets the encoding attribute.
		/// </summary>
		public virtual void pv(string jZ)
		{
			encoding = jZ;
		}
	}

}
