namespace quaberia
{
	/// <summary>
	/// Notation that passes on its first child
	/// </summary>
	public class DegreeWriter : OpenMathWriter
	{
		public override string getText()
		{
			// At least one child is needed. Any further children are not output.
			OpenMathWriter mb = (OpenMathWriter) this.getArguments().get(0);
			return mb.getText();
		}

		public override string toMathML(TJ HX)
		{
			AQ buf = new AQ("");

			OpenMathWriter mb = (OpenMathWriter) this.getArguments().get(0);
			buf.append(mb.toMathML(HX.pK(1)));

			return buf.ex();
		}
	}

}
