namespace quaberia
{
	public class ListMapWriter : OpenMathWriter
	{
		public override string toMathML(TJ context)
		{
			OpenMathWriter p1 = (OpenMathWriter)getArguments().get(0);
			OpenMathWriter p2 = (OpenMathWriter)getArguments().get(1);
			if (p1 is VC)
			{
				VC fenced = (VC)p1;
				fenced.fE("(", ")");
				if (p2 is ListSuchThatWriter)
				{
					OpenMathWriter p3 = (OpenMathWriter)p2.getArguments().get(1);
					fenced.eE(p3);
				}
				else
				{
					fenced.dE(p2);
				}
			}
			return p1.toMathML(context);
		}
	}
}
