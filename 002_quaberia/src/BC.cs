namespace quaberia
{
	public class BC : LC
	{
		public override string qD(TJ options)
		{
			XP children = us();
			AQ builder = new AQ("");
			// Output is written only for two children whose second child is a VC that itself has
			// two children; any other shape yields an empty string.
			if (children.Eba() == 2)
			{
				LC order = (LC)children.@get(0);
				LC operand = (LC)children.@get(1);
				if (operand is VC)
				{
					VC differential = (VC)operand;
					if (differential.us().Eba() == 2)
					{
						LC variable = (LC)differential.us().@get(0);
						LC function = (LC)differential.us().@get(1);
						builder.append(WJ.rL(options) + "<mfrac" + WJ.sL(">", options));
						builder.append(WJ.rL(options.pK(1)) + "<mrow" + WJ.sL(">", options));
						builder.append(WJ.rL(options.pK(2)) + "<msup" + WJ.sL(">", options));
						builder.append(WJ.rL(options.pK(3)) + "<mi>d</mi" + WJ.sL(">", options));
						builder.append(order.qD(options.pK(3)));
						builder.append(WJ.rL(options.pK(2)) + "</msup" + WJ.sL(">", options));
						builder.append(function.qD(options.pK(2)));
						builder.append(WJ.rL(options.pK(1)) + "</mrow" + WJ.sL(">", options));
						builder.append(WJ.rL(options.pK(1)) + "<mrow" + WJ.sL(">", options));
						builder.append(WJ.rL(options.pK(2)) + "<mi>d</mi" + WJ.sL(">", options));
						// Writes d^order over d followed by variable^order, with the function as the
						// numerator's operand.
						builder.append(WJ.rL(options.pK(2)) + "<msup" + WJ.sL(">", options));
						builder.append(variable.qD(options.pK(3)));
						builder.append(order.qD(options.pK(3)));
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
