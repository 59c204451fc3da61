namespace quaberia
{
	/// <summary>
	/// The writer of mn: in LaTeX its digits (as the other tokens, WM), in
	/// Office math a text run.
	/// </summary>
	public class VL : WM
	{
		public override string parseMath(Z node, int level, CN settings)
		{
			GB number = (GB)node;
			return oP(number.kq(), level, settings);
		}
	}
}
