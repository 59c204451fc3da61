namespace quaberia
{
	public class OpenMathApplication : OpenMathNode
	{

		private OpenMathSymbol source;

		public OpenMathApplication(FormulaSettings sX) : base(sX)
		{
		}

		public virtual OpenMathSymbol GetSymbol()
		{
			return source;
		}

		public virtual void SetSymbol(OpenMathSymbol R6)
		{
			source = R6;
		}

		/// <summary>
		/// Children are evaluated before their values go into the source value. If the source value
		/// is null, the children are skipped and the value stays null. SetSymbol must be called first.
		/// </summary>
		public override void Build()
		{
			OpenMathWriter target = source.GetValue();
			if (target != null)
			{
				for (int i = 0; i < us().size(); i++)
				{
					OpenMathNode child = (OpenMathNode) us().@get(i);
					child.Build();
					target.addArgument(child.GetValue());
				}
				target.closeArguments();
			}
			SetValue(target);
		}
	}
}
