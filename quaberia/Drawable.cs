namespace quaberia
{
	/// <summary>
	/// The base of the drawables that the layout boxes put in their content
	/// (text runs TextRun, lines LineDrawable, rectangles UP, ellipses EllipseDrawable, paths PathDrawable, images ImageDrawable). A drawable has
	/// a position in the content of its box, a size (the extent the box must make room for) and
	/// whether it is drawn with anti-aliasing. QuabeRiaCanvas draws them.
	/// </summary>
	public class Drawable
	{
		private int x;

		private int y;

		private int width;

		private int height;

		private bool smooth;

		public virtual int CU()
		{
			return x;
		}

		public virtual void DU(int value)
		{
			x = value;
		}

		public virtual int EU()
		{
			return y;
		}

		public virtual void FU(int value)
		{
			y = value;
		}

		public virtual int Ou()
		{
			return width;
		}

		public virtual void jw(int value)
		{
			width = value;
		}

		public virtual int Pu()
		{
			return height;
		}

		public virtual void kw(int value)
		{
			height = value;
		}

		/// <summary>
		/// Whether the drawable is drawn with anti-aliasing (slanted strokes).
		/// </summary>
		public virtual bool KW()
		{
			return smooth;
		}

		public virtual void LW(bool value)
		{
			smooth = value;
		}

		/// <summary>
		/// Moves the drawable horizontally.
		/// </summary>
		public virtual void MW(int V7)
		{
			x += V7;
		}

		/// <summary>
		/// Moves the drawable vertically.
		/// </summary>
		public virtual void NW(int V7)
		{
			y += V7;
		}
	}
}
