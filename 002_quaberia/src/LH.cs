namespace quaberia
{
	/// <summary>
	/// This class performs parsed MathML to CMML conversions
	/// </summary>
	public class LH : UH
	{
		public LH(QJ sX) : base(sX)
		{
		}

		public override void qE()
		{
			wE(sE());
		}

		public virtual FJ sE()
		{
		  AJ result = new AJ(zD());
		  GJ variable = new GJ(zD());
		  // Adds a bound variable first, then each child's content, then a condition from yE(0)
		  // when xE() holds.
		  variable.yF("fns1");
		  variable.aG("bvar");
		  result.yG(variable);
		  for (int i = 0; i < us().Eba(); i++)
		  {
			  UH child = (UH)us().@get(i);
			  result.sv(child.uv());
		  }
		  if (xE())
		  {
		  CJ condition = new CJ(zD());
		  condition.kE(yE(0));
		  result.sv(condition);
		  }
		  result.zG();
		  return result;
		}
	}

}
