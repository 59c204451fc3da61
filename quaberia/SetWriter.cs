/*
 * Writes every argument in order inside an mfenced element with brace delimiters; mfenced's
 * default comma separator makes arguments a and b appear as {a, b}.
 */
namespace quaberia
{
	/// <summary>
	/// Set notation in braces
	/// </summary>
	public class SetWriter : OpenMathWriter
	{
		public override string toMathML(TJ HX)
		{
			AQ buf = new AQ("");

			buf.append(WJ.rL(HX) + "<mfenced open='{' close='}'" + WJ.sL(">", HX));

			for (int n = 0; n < this.getArguments().size(); n++)
			{
				OpenMathWriter mb = (OpenMathWriter) this.getArguments().get(n);
				buf.append(mb.toMathML(HX.pK(1)));
			}

			buf.append(WJ.rL(HX) + "</mfenced" + WJ.sL(">", HX));
			return buf.ex();
		}
	}

}
