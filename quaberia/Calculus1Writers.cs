namespace quaberia
{

	public class Calculus1Writers
	{

		/// <summary>
		/// Maps a key to a renderer by exact, case-sensitive match; an unknown key, including an
		/// empty one, falls back to a plain OpenMathWriter.
		/// </summary>
		public static OpenMathWriter ForName(string key)
		{
            // "int" and "defint" share one renderer.
            if (key.Equals("int") || key.Equals("defint")) {
                return new IntegralWriter();
            }
            if (key.Equals("diff")) {
                return new DerivativeWriter();
            }
            if (key.Equals("nthdiff")) {
                return new NthDerivativeWriter();
            }
            if (key.Equals("partialdiff")) {
                return new PartialDerivativeWriter();
            }
            if (key.Equals("partialdiffdegree")) {
                return new PartialDerivativeDegreeWriter();
            }
            return new OpenMathWriter();
        }
	}

}
