using System;
namespace quaberia
{
	public class SE
	{
		/// <summary>
		/// Maps key strings to node types; an unknown key falls back to a plain OpenMathWriter.
		/// </summary>
		public static OpenMathWriter pD(string key)
		{
			if (key.Equals("presentation"))
			{
				return new PresentationWriter();
			}
			if (key.Equals("hexdouble"))
			{
				return new HexDoubleWriter();
			}
			if (key.Equals("constant"))
			{
				return new ConstantWriter();
			}
			if (key.Equals("applyfunction"))
			{
				return new ApplyFunctionWriter();
			}
			if (key.Equals("aritherror"))
			{
				return new ArithErrorWriter();
			}
			if (key.Equals("degree"))
			{
				return new DegreeWriter();
			}
			return new OpenMathWriter();
		}
	}
	
}
