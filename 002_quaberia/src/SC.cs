namespace quaberia
{
	public class SC : LC
	{
		public override string qD(TJ options)
		{
			// Always writes the identifier "id" and ignores any children.
			return WJ.rL(options) + "<mi>id</mi" + WJ.sL(">", options);
		}
	}

}
