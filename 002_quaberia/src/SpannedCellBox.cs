namespace quaberia
{

	/// <summary>
	/// All insets start at zero. The reset methods restore right and bottom to the default gap,
	/// while left and top return to zero. The gap setters are deliberately no-ops, so outside
	/// callers cannot change the spacing.
	/// </summary>
	public class SpannedCellBox : MTdBox
	{
		private MTdBox owner;
		private bool special;

		public SpannedCellBox(LayoutBox host, MTdBox owner, bool special) : base(new TableCellElement(host.getRootNode()), host)
		{
			this.owner = owner;
			this.special = special;
			QN insets = GU();
			insets.DT(0);
			insets.FT(0);
			insets.HT(0);
			insets.LT(0);
		}

		public override void OT()
		{
			QN insets = GU();
			insets.DT(0);
		}

		public override void PT()
		{
			QN insets = GU();
			insets.FT(0);
		}

		public override void QT()
		{
			QN insets = GU();
			insets.HT(BoxFactory.Unset);
		}

		public override void RT()
		{
		}

		public override void ST()
		{
			QN insets = GU();
			insets.LT(BoxFactory.Unset);
		}

		public virtual MTdBox xV()
		{
			return owner;
		}

		public override void KU(int value)
		{
		}

		public override void OU(int value)
		{
		}

		public override void MU(int value)
		{
		}

		public override void QU(int value)
		{
		}

		public virtual bool yV()
		{
			return special;
		}
	}

}
