namespace quaberia
{
	public class ConstantWriter : OpenMathWriter
	{

		public override string toMathML(TJ context)
		{
		OpenMathWriter operand = (OpenMathWriter) getArguments().@get(0);
		// Only the first child is used; its getText() value becomes the mi content.
		return WJ.rL(context) + "<mi>" + operand.getText() + "</mi" + WJ.sL(">", context);
		}

	}

}
