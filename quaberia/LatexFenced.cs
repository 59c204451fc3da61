/*
 * A "mfenced" LatexBlock that normalizes its open and close delimiters through LatexCharacters.eM
 * and writes them as attributes of an mfenced element.
 */
namespace quaberia
{
	public class LatexFenced : LatexBlock
	{

		private string open;
		private string close;

		public LatexFenced(string CZ, string DZ) : base("mfenced")
		{
			open = CZ;
			close = DZ;
		}

		/// <summary>
		/// Both delimiters go through LatexCharacters.eM before the base pass runs.
		/// </summary>
		public override void wN()
		{
			open = LatexCharacters.eM(open);
			close = LatexCharacters.eM(close);
			base.wN();
		}

		public override string ToMathML(int s8)
		{
			AQ sb = new AQ("");
			sb.append(fw(s8) + "<mfenced" + rN() + fenceAttributes() + ">\n");
			// Fewer than two children go straight under mfenced, while two or more are grouped in
			// one mrow, one level deeper.
			if (us().size() < 2)
			{
				dO(sb, s8);
			}
			else
			{
				sb.append(fw(s8 + 1) + "<mrow>\n");
				dO(sb, s8 + 1);
				sb.append(fw(s8 + 1) + "</mrow>\n");
			}
			sb.append(fw(s8) + "</mfenced>\n");
			return sb.ex();
		}

		private string fenceAttributes()
		{
			AQ sb = new AQ("");
			sb.append(" open='" + open + "'");
			sb.append(" close='" + close + "'");
			return sb.ex();
		}
	}
}
