namespace quaberia
{
	/// <summary>
	/// This class performs parsed MathML to CMML conversions
	/// </summary>
	public class BoundVariableElement : ContentElement
	{
		public BoundVariableElement(QJ sX) : base(sX)
		{
		}

		public override void qE()
		{
			wE(sE());
		}

		public virtual OpenMathNode sE()
		{
		  OpenMathApplication result = new OpenMathApplication(zD());
		  OpenMathSymbol variable = new OpenMathSymbol(zD());
		  // Adds a bound variable first, then each child's content, then a condition from yE(0)
		  // when xE() holds.
		  variable.yF("fns1");
		  variable.aG("bvar");
		  result.yG(variable);
		  for (int i = 0; i < us().Eba(); i++)
		  {
			  ContentElement child = (ContentElement)us().@get(i);
			  result.sv(child.uv());
		  }
		  if (xE())
		  {
		  OpenMathVariable condition = new OpenMathVariable(zD());
		  condition.kE(yE(0));
		  result.sv(condition);
		  }
		  result.zG();
		  return result;
		}
	}

}
