namespace quaberia
{

	/// <summary>
	/// Adds nothing of its own; all behaviour comes from RowWriter.
	/// </summary>
	public class PhantomWriter : RowWriter
	{

		/// <summary>
		/// Wraps the base rendering of the node in \phantom, after passing it through WJ.eL.
		/// </summary>
		public override string ToLatex(MathMLElement node, DN context)
		{
			string str = base.ToLatex(node, context);
			str = WJ.eL(str);
			return "\\phantom{" + str + "}";
		}
	}

}
