using System;

namespace quaberia
{
	public class ZJ
	{
		public static FormulaSettings vX = new FormulaSettings();

		public static bool d8 = false;

		public static bool e8 = false;

		/// <summary>
		/// Parses the input and writes it back out through LatexWriter; any exception during parsing or
		/// writing yields the fixed text "$ Error $" instead of propagating.
		/// </summary>
		public static string vL(string input)
		{
			MathMLElement root;
			DN settings;
			LatexWriter writer;
			string result;
			try
			{
				root = MathMLTranslator.Parse(input, vX);
				settings = new DN();
				writer = new LatexWriter();
				result = writer.ToLatex(root, settings);
				return result;
			}
			catch (System.Exception)
			{
			}
			return "$ Error $";
		}

	}

}
