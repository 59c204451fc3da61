namespace quaberia
{
	public class UM : WM
	{
		public override string parseMath(Z element, int level, CN context)
		{
		// The element's kq() text goes to oP at the same level.
		DB gn = (DB) element;
		return oP(gn.kq(), level, context);
		}
	}

}
