namespace quaberia
{
	public class WG : LC
	{
		/// <summary>
		/// Renders only the first child and ignores the rest; with no children the result is an
		/// empty string.
		/// </summary>
		public override string qD(TJ options)
		{
			LC child = null;
			if (us().Eba() > 0)
			{
				child = (LC)us().@get(0);
				return child.qD(options.qK(1, true));
			}
			return "";
		}

	}

}
