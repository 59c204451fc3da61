namespace quaberia
{
	/// <summary>
	/// The line drawable: a straight line from the position (CU, EU) to the
	/// end point (OW, QW) with a thickness, a colour and a border style ("solid", "dashed",
	/// "dotted"; null is solid). Fraction bars, table rules, borders, strikes and guides use it.
	/// </summary>
	public class LineDrawable : Drawable
	{
		private int endX;

		private int endY;

		private int thickness = 1;

		private RgbColor color;

		private string lineStyle;

		public virtual int OW()
		{
			return endX;
		}

		public virtual void PW(int value)
		{
			endX = value;
		}

		public virtual int QW()
		{
			return endY;
		}

		public virtual void RW(int value)
		{
			endY = value;
		}

		public virtual int Zv()
		{
			return thickness;
		}

		public virtual void aw(int value)
		{
			thickness = value;
		}

		public virtual RgbColor zW()
		{
			return color;
		}

		public virtual void Qs(RgbColor value)
		{
			color = value;
		}

		public virtual string hE()
		{
			return lineStyle;
		}

		public virtual void iE(string value)
		{
			lineStyle = value;
		}

		/// <summary>
		/// Both ends move.
		/// </summary>
		public override void MW(int V7)
		{
			base.MW(V7);
			endX += V7;
		}

		public override void NW(int V7)
		{
			base.NW(V7);
			endY += V7;
		}
	}
}
