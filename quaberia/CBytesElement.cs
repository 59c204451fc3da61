/*
 * Ignores any children and labels, storing an application of the no cbytes symbol with no
 * arguments as the node.
 */
namespace quaberia
{
	public class CBytesElement : ContentElement
	{
		public CBytesElement(FormulaSettings sX) : base(sX)
		{
		}

		public override void Build()
		{
			OpenMathApplication aj = new OpenMathApplication(this.zD());

			OpenMathSymbol gj = new OpenMathSymbol(this.zD());
			aj.SetSymbol(gj);
			gj.SetCd("no");
			gj.SetName("cbytes");
			aj.Build();

			this.SetNode(aj);
		}
	}

}
