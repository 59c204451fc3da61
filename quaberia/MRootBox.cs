using System;


namespace quaberia
{
	/// <summary>An object that contains a base and a script.
	/// </summary>
	public class MRootBox:LayoutBox
	{
		/// <summary>Constructs an object which corresponds to an element.
		/// 
		/// </summary>
		/// <param name="E1">The element.</param>
		/// <param name="raa">The upper level element.</param>
		public MRootBox(MathMLElement E1, LayoutBox raa):base(E1, raa)
		{
		}
		
		/// <summary>Calulates sizes and positions of this object and its content.
		/// </summary>
		public override void PlaceChildren()
		{
			RootElement attributes = (RootElement) GetElement();
			MathLayoutManager container = GetLayout();
			
			container.dD().clear();
			LayoutBox baseBox = (LayoutBox) container.zT().get(0);
			LayoutBox scriptBox = (LayoutBox) container.zT().get(1);
			
			int baseHeight = baseBox.Pu();
			int baseWidth = baseBox.Ou();
			
			StyleContext font = container.uv().Tw();
			int symbolSize = MSqrtBox.zV(baseHeight, attributes.gz());
			// With symbolSize 20, scriptOffset is (int)14.0 = 14; the cast truncates toward zero.
			int scriptOffset = (int) (symbolSize * 0.7);
			// With baseHeight 20 and MSqrtBox.DV returning 0.5, this gives (int)((20 + 10) * 0.35) = 10.
			int scriptShift = (int) ((baseHeight + baseHeight * MSqrtBox.DV(attributes.gz())) * 0.35);
			
			DoublePoint symbol = null;
			if ("rtl".Equals(Direction()))
			{
				// In right-to-left direction the symbol starts two units past the base's Ou()
				// extent instead of at zero.
				symbol = MSqrtBox.CV(container, baseWidth + 2, 0, baseWidth, baseHeight, symbolSize, font, attributes.cz(), attributes.ez(), Direction(), attributes.gz());
				if (attributes.cz())
				{
					baseBox.DU((int) symbol.EU() + 1);
				}
				else
				{
					baseBox.DU(1);
				}
			}
			else
			{
				symbol = MSqrtBox.CV(container, 0, 0, baseWidth, baseHeight, symbolSize, font, attributes.cz(), attributes.ez(), Direction(), attributes.gz());
				baseBox.DU((int) symbol.CU());
				if (attributes.cz())
				{
					SetInsetRight(1 + (int) symbol.EU());
				}
				else
				{
					SetInsetRight(1);
				}
			}
			baseBox.FU((int) symbol.EU() + 1);
			
			
			if ("rtl".Equals(Direction()))
			{
				// In right-to-left direction the script is offset from the container's CT() edge;
				// otherwise its Ou() extent ends at scriptOffset.
				scriptBox.DU(container.CT() - scriptOffset);
			}
			else
			{
				scriptBox.DU(scriptOffset - scriptBox.Ou());
			}
			scriptBox.FU(scriptShift - scriptBox.Pu());
			
			// Runs only after both children have been given their positions.
			container.yT();
			container.xT();
			
			
			if (baseBox.IT() != BoxFactory.Unset)
			{
				container.JT(baseBox.EU() + baseBox.IT());
			}
			container.HT(baseBox.EU() + baseBox.GT());
		}
		
		
		/// <summary>Checks whether this element is symmetric or not.
		/// </summary>
		public override bool StretchesVertically()
		{
			MathLayoutManager container = GetLayout();
			
			LayoutBox baseBox = (LayoutBox) container.zT().get(0);
			return baseBox.StretchesVertically();
		}
		
		
		/// <summary>Centers the element.
		/// </summary>
		public override void StretchToHeight(int aba)
		{
			MathLayoutManager container = GetLayout();
			
			LayoutBox baseBox = (LayoutBox) container.zT().get(0);
			baseBox.StretchToHeight(aba);
		}
	}
}
