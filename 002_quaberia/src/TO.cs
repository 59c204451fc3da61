namespace quaberia
{

	/// <summary>
	/// All insets start at zero. The reset methods restore right and bottom to the default gap,
	/// while left and top return to zero. The gap setters are deliberately no-ops, so outside
	/// callers cannot change the spacing.
	/// </summary>
	public class TO : CP
	{
		private CP owner;
		private bool special;

		public TO(HO host, CP owner, bool special) : base(new EB(host.getRootNode()), host)
		{
			this.owner = owner;
			this.special = special;
			QN insets = getInsets();
			insets.setLeft(0);
			insets.setTop(0);
			insets.setRight(0);
			insets.setBottom(0);
		}

		public override void resetLeft()
		{
			QN insets = getInsets();
			insets.setLeft(0);
		}

		public override void resetTop()
		{
			QN insets = getInsets();
			insets.setTop(0);
		}

		public override void resetRight()
		{
			QN insets = getInsets();
			insets.setRight(KP.defaultGap);
		}

		public override void resetCenter()
		{
		}

		public override void resetBottom()
		{
			QN insets = getInsets();
			insets.setBottom(KP.defaultGap);
		}

		public virtual CP getOwner()
		{
			return owner;
		}

		public override void setLeftGap(int value)
		{
		}

		public override void setTopGap(int value)
		{
		}

		public override void setRightGap(int value)
		{
		}

		public override void setBottomGap(int value)
		{
		}

		public virtual bool isSpecial()
		{
			return special;
		}
	}

}
