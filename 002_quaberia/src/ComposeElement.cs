namespace quaberia
{
	public class ComposeElement : CSymbolElement
	{
		public ComposeElement(QJ settings) : base(settings)
		{
		}

		/// <summary>
		/// Emits a fixed node marking function composition, with no operands of its own.
		/// </summary>
		public override void qE()
		{
			OpenMathSymbol node = new OpenMathSymbol(zD());
			node.yF("fns1");
			node.aG("compose");
			wE(node);
		}
	}

}
