/*
 * Build stores, as this element's node, an application headed by the fns1 bvar symbol whose
 * arguments are the children's nodes in order, followed by a variable carrying the first label
 * when any label exists.
 */
namespace quaberia
{
	/// <summary>
	/// This class performs parsed MathML to CMML conversions
	/// </summary>
	public class BoundVariableElement : ContentElement
	{
		public BoundVariableElement(FormulaSettings sX) : base(sX)
		{
		}

		public override void Build()
		{
			SetNode(sE());
		}

		public virtual OpenMathNode sE()
		{
		  OpenMathApplication result = new OpenMathApplication(zD());
		  OpenMathSymbol variable = new OpenMathSymbol(zD());
		  variable.SetCd("fns1");
		  variable.SetName("bvar");
		  result.SetSymbol(variable);
		  for (int i = 0; i < us().size(); i++)
		  {
			  // Reads each child's node as it stands, so every child must have built its node
			  // first.
			  ContentElement child = (ContentElement)us().@get(i);
			  result.AddChild(child.GetNode());
		  }
		  if (HasLabels())
		  {
		  OpenMathVariable condition = new OpenMathVariable(zD());
		  condition.kE(GetLabel(0));
		  result.AddChild(condition);
		  }
		  result.Build();
		  return result;
		}
	}

}
