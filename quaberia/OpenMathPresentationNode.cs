using System;
namespace quaberia
{
	
	public class OpenMathPresentationNode:OpenMathNode
	{
		virtual public void  gE(PresentationLeafElement d6)
		{
			xX = d6;
		}
		private PresentationLeafElement xX;
		
		public OpenMathPresentationNode(FormulaSettings eX):base(eX)
		{
		}
		
		
		public virtual System.String qD(TJ hx0)
		{
			return "";
		}
		
		/// <summary>
		/// Writes the children first and gathers their results into one PresentationWriter, skipping null entries.
		/// </summary>
		public override void  Build()
		{
			
			PresentationWriter appl = new PresentationWriter();
			appl.setElement(xX);
			for (int i = 0; i < us().size(); i++)
			{
				OpenMathNode fX = (OpenMathNode) us().get(i);
				if (fX != ( null ))
				{
					fX.Build();
					appl.addArgument(fX.GetValue());
				}
			}
			SetValue(appl);
		}
	}
}
