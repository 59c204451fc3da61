using System;
namespace quaberia
{
	public class StatisticsWriters
	{
		/// <summary>
		/// Maps statistics keys to their node types; an unknown key yields a plain OpenMathWriter.
		/// </summary>
		public static OpenMathWriter ForName(string key)
		{
			if (key.Equals("mean"))
			{
				return new MeanWriter();
			}
			if (key.Equals("sdev"))
			{
				return new StandardDeviationWriter();
			}
			if (key.Equals("variance"))
			{
				return new VarianceWriter();
			}
			if (key.Equals("mode"))
			{
				return new ModeWriter();
			}
			if (key.Equals("median"))
			{
				return new MedianWriter();
			}
			return new OpenMathWriter();
		}
	}
	
}
