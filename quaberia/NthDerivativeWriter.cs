namespace quaberia
{
	public class NthDerivativeWriter : OpenMathWriter
	{
		public override string toMathML(TJ options)
		{
			XP children = getArguments();
			AQ builder = new AQ("");
			// Output is written only for two children whose second child is a LambdaWriter that itself has
			// two children; any other shape yields an empty string.
			if (children.size() == 2)
			{
				OpenMathWriter order = (OpenMathWriter)children.@get(0);
				OpenMathWriter operand = (OpenMathWriter)children.@get(1);
				if (operand is LambdaWriter)
				{
					LambdaWriter differential = (LambdaWriter)operand;
					if (differential.getArguments().size() == 2)
					{
						OpenMathWriter variable = (OpenMathWriter)differential.getArguments().@get(0);
						OpenMathWriter function = (OpenMathWriter)differential.getArguments().@get(1);
						builder.append(WJ.rL(options) + "<mfrac" + WJ.sL(">", options));
						builder.append(WJ.rL(options.pK(1)) + "<mrow" + WJ.sL(">", options));
						builder.append(WJ.rL(options.pK(2)) + "<msup" + WJ.sL(">", options));
						builder.append(WJ.rL(options.pK(3)) + "<mi>d</mi" + WJ.sL(">", options));
						builder.append(order.toMathML(options.pK(3)));
						builder.append(WJ.rL(options.pK(2)) + "</msup" + WJ.sL(">", options));
						builder.append(function.toMathML(options.pK(2)));
						builder.append(WJ.rL(options.pK(1)) + "</mrow" + WJ.sL(">", options));
						builder.append(WJ.rL(options.pK(1)) + "<mrow" + WJ.sL(">", options));
						builder.append(WJ.rL(options.pK(2)) + "<mi>d</mi" + WJ.sL(">", options));
						// Writes d^order over d followed by variable^order, with the function as the
						// numerator's operand.
						builder.append(WJ.rL(options.pK(2)) + "<msup" + WJ.sL(">", options));
						builder.append(variable.toMathML(options.pK(3)));
						builder.append(order.toMathML(options.pK(3)));
						builder.append(WJ.rL(options.pK(2)) + "</msup" + WJ.sL(">", options));
						builder.append(WJ.rL(options.pK(1)) + "</mrow" + WJ.sL(">", options));
						builder.append(WJ.rL(options) + "</mfrac" + WJ.sL(">", options));
					}
				}
			}
			return builder.ex();
		}
	}

}
