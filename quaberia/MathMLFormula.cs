using System;
namespace quaberia
{
	/// <summary>
	/// Entry point: parses MathML into a layout and wraps it in a canvas. The set*Settings methods
	/// swap the preset and reregister it with the options.
	/// </summary>
	public class MathMLFormula
	{
		private StyleContext options = new StyleContext();
		private FormulaSettings settings = new FormulaSettings();
		
		public MathMLFormula()
		{
			options.nJ(settings); //use mathML settings by default
		}
		/// <summary>
		/// Parse the MathML expression, and create a new QuabeRiaCanvas instance
		/// </summary>
		/// <param name="mathML">MathML String</param>
		public QuabeRiaCanvas drawFormula(string mathML)
		{
			// Parsing, preparation, layout and LayOut must run in this order before the canvas
			// receives the layout.
			MathMLElement root = MathMLTranslator.Parse(mathML, settings, options);
			FontLoader.UR(root);
			LayoutBox layout = BoxFactory.CreateBox(root, null);
			layout.LayOut();
			
			return new QuabeRiaCanvas(layout);
		}
		
		public StyleContext Tw()
		{
			return options;
		}
		public FormulaSettings zD()
		{
			return settings;
		}
		public void setLatexSettings()
		{
			// Each preset replaces the settings object, so changes made through getSettings() to the
			// previous one are lost.
			settings = new LatexSettings();
			options.nJ(settings);
		}
		public void setMathMLSettings()
		{
			settings = new FormulaSettings();
			options.nJ(settings);
		}
		public void setWordSettings()
		{
			settings = new OJ();
			options.nJ(settings);
		}
		public void setAdobeSettings()
		{
			settings = new LJ();
			options.nJ(settings);
		}
		public void setOpenOfficeSettings()
		{
			settings = new NJ();
			options.nJ(settings);
		}
		public string convertLatexToMathML(String latex)
		{
			return LatexConverter.convert(latex);
		}
	}
}
