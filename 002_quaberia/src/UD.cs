namespace quaberia
{
	public class UD : LC
	{
		public override string qD(TJ context)
		{
			LC p1 = (LC)us().get(0);
			LC p2 = (LC)us().get(1);
			if (p1 is VC)
			{
				VC fenced = (VC)p1;
				fenced.fE("(", ")");
				if (p2 is VD)
				{
					LC p3 = (LC)p2.us().get(1);
					fenced.eE(p3);
				}
				else
				{
					fenced.dE(p2);
				}
			}
			return p1.qD(context);
		}
	}
}
