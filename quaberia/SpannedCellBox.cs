/*
 * A table cell box with no own content: it wraps a new empty TableCellElement and keeps the box it
 * stands for and a flag, returned by xV and yV. Its measuring steps set the layout values to 0 or
 * BoxFactory.Unset, and its inset setters ignore their values.
 */
namespace quaberia
{

	public class SpannedCellBox : MTdBox
	{
		private MTdBox owner;
		private bool special;

		/// <summary>
		/// The same four layout values are reset to 0 here and again, or set to BoxFactory.Unset,
		/// by the measuring overrides.
		/// </summary>
		public SpannedCellBox(LayoutBox host, MTdBox owner, bool special) : base(new TableCellElement(host.getRootNode()), host)
		{
			this.owner = owner;
			this.special = special;
			MathLayoutManager insets = GetLayout();
			insets.DT(0);
			insets.FT(0);
			insets.HT(0);
			insets.LT(0);
		}

		public override void MeasureWidth()
		{
			MathLayoutManager insets = GetLayout();
			insets.DT(0);
		}

		public override void MeasureHeight()
		{
			MathLayoutManager insets = GetLayout();
			insets.FT(0);
		}

		public override void FindAxis()
		{
			MathLayoutManager insets = GetLayout();
			insets.HT(BoxFactory.Unset);
		}

		/// <summary>
		/// FindBaseline leaves the layout unchanged.
		/// </summary>
		public override void FindBaseline()
		{
		}

		public override void FindSuperscriptLine()
		{
			MathLayoutManager insets = GetLayout();
			insets.LT(BoxFactory.Unset);
		}

		public virtual MTdBox xV()
		{
			return owner;
		}

		/// <summary>
		/// The four inset setters discard the value, so the insets keep what the constructor and
		/// overrides set.
		/// </summary>
		public override void SetInsetLeft(int value)
		{
		}

		public override void SetInsetTop(int value)
		{
		}

		public override void SetInsetRight(int value)
		{
		}

		public override void SetInsetBottom(int value)
		{
		}

		public virtual bool yV()
		{
			return special;
		}
	}

}
