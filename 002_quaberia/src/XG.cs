namespace quaberia
{
	public class XG : LC
	{
		public override string qD(TJ context)
		{
			AQ buf = new AQ("");
			if (us().Eba() == 1)
			{
				LC y0 = (LC)us().get(0);
				buf.append(WJ.rL(context) + "<mrow" + WJ.sL(">", context));
				buf.append(WJ.rL(context.pK(1)) + "<mi>log</mi" + WJ.sL(">", context));
				if (y0 != null)
				{
					buf.append(WJ.rL(context.pK(1)) + "<mo>&#x2061;</mo" + WJ.sL(">", context));
					buf.append(WJ.rL(context.pK(1)) + "<mspace width='0.2em'></mspace" + WJ.sL(">", context));
					buf.append(y0.qD(context.qK(1,true)));
				}
				buf.append(WJ.rL(context) + "</mrow" + WJ.sL(">", context));
			}
			else
			{
				if (us().Eba() == 2)
				{
					LC z0 = (LC)us().get(0);
					LC a1 = (LC)us().get(1);
					if (a1 is WG)
					{
						LC temp = z0;
						z0 = a1;
						a1 = temp;
					}
					buf.append(WJ.rL(context) + "<mrow" + WJ.sL(">", context));
					buf.append(WJ.rL(context.pK(1)) + "<msub" + WJ.sL(">", context));
					buf.append(WJ.rL(context.pK(2)) + "<mi>log</mi" + WJ.sL(">", context));
					buf.append(z0.qD(context.qK(1,false)));
					buf.append(WJ.rL(context.pK(1)) + "</msub" + WJ.sL(">", context));
					buf.append(WJ.rL(context.pK(1)) + "<mspace width='0.2em'></mspace" + WJ.sL(">", context));
					buf.append(a1.qD(context.qK(1,true)));
					buf.append(WJ.rL(context) + "</mrow" + WJ.sL(">", context));
				}
				else
				{
					buf.append(WJ.rL(context.pK(1)) + "<mi>log</mi" + WJ.sL(">", context));
				}
			}
			return buf.ex();
		}
	}
}
