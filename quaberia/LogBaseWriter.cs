/*
 * Renders only its first argument, passing qK(1, true) options, and returns an empty string when
 * there are no arguments.
 */
namespace quaberia
{
	public class LogBaseWriter : OpenMathWriter
	{
		public override string toMathML(TJ options)
		{
			OpenMathWriter child = null;
			if (getArguments().size() > 0)
			{
				child = (OpenMathWriter)getArguments().@get(0);
				return child.toMathML(options.qK(1, true));
			}
			return "";
		}

	}

}
