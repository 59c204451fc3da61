/// <summary>
/// ●行列output
/// </summary>
namespace quaberia
{
	/// <summary>
	/// Matrix output, built as a linalg2 matrix node.
	/// </summary>
	public class KI : BI
	{

		public KI(QJ sX) : base(sX)
		{
		}

		public override void qE()
		{
			// The form is decided by the first child only.
			fF(0);
			AJ matrixNode = new AJ(zD());//matrix A J
			wE(matrixNode);
			GJ matrixSymbol = new GJ(zD()); //matrix G J
			matrixNode.yG(matrixSymbol);
			matrixSymbol.yF("linalg2");
			matrixSymbol.aG("matrix");
			if (jF())
			{
				vE();
			}
			else
			{
				int i;
				LH row;
				UH item;
				for (i = 0; i < bF().Eba(); i++)
				{
					row = (LH) bF().get(i);
					matrixNode.sv(row.sE());
				}
				CI condition = null;
				// Only the first CI child is used; any later ones are ignored.
				for (int j = 0; j < us().Eba(); j++)
				{
					item = (UH) us().get(j);
					if (item is CI && condition == null)
					{
						condition = (CI) item;
					}
				}
				if (condition != null)
				{
					matrixNode.sv(condition.lF());
				}
				matrixNode.sv(kF().uv());
			}
			matrixNode.zG();
		}

	}
}
