/// <summary>
/// ●行列output
/// </summary>
namespace quaberia
{
	public class MatrixElement : ApplicationBase
	{

		public MatrixElement(FormulaSettings sX) : base(sX)
		{
		}

		public override void Build()
		{
			fF(0);
			// The result is an OpenMath application headed by the matrix symbol of the linalg2
			// content dictionary, set as this element's node before any child is added.
			OpenMathApplication matrixNode = new OpenMathApplication(zD());//matrix A J
			SetNode(matrixNode);
			OpenMathSymbol matrixSymbol = new OpenMathSymbol(zD()); //matrix G J
			matrixNode.SetSymbol(matrixSymbol);
			matrixSymbol.SetCd("linalg2");
			matrixSymbol.SetName("matrix");
			if (jF())
			{
				AppendChildNodes();
			}
			else
			{
				int i;
				BoundVariableElement row;
				ContentElement item;
				// Each bF() entry is cast to BoundVariableElement and adds its sE() node first,
				// then at most one condition node follows, then kF()'s node.
				for (i = 0; i < bF().size(); i++)
				{
					row = (BoundVariableElement) bF().get(i);
					matrixNode.AddChild(row.sE());
				}
				ConditionElement condition = null;
				// Only the first ConditionElement child is used; any later ones are ignored.
				for (int j = 0; j < us().size(); j++)
				{
					item = (ContentElement) us().get(j);
					if (item is ConditionElement && condition == null)
					{
						condition = (ConditionElement) item;
					}
				}
				if (condition != null)
				{
					matrixNode.AddChild(condition.lF());
				}
				matrixNode.AddChild(kF().GetNode());
			}
			// Build runs only after every child has been added.
			matrixNode.Build();
		}

	}
}
