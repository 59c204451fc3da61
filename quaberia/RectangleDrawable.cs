namespace quaberia
{

	/// <summary>
	/// Plain data carrier for an index, a count, a selection flag and two RgbColor parts; no consistency
	/// between them is enforced.
	/// </summary>
	public class RectangleDrawable : Drawable
	{
		private int index;
		private RgbColor firstPart;
		private int count;
		private bool selected;
		private RgbColor secondPart;

		public virtual bool isSelected()
		{
			return selected;
		}
		public virtual void yW(bool value)
		{
			selected = value;
		}
		public virtual int getIndex()
		{
			return index;
		}
		public virtual void aw(int value)
		{
			index = value;
		}
		public virtual RgbColor getFirstPart()
		{
			return firstPart;
		}
		public virtual void Qs(RgbColor value)
		{
			firstPart = value;
		}
		public virtual RgbColor getSecondPart()
		{
			return secondPart;
		}
		public virtual void BW(RgbColor value)
		{
			secondPart = value;
		}
		public virtual int getCount()
		{
			return count;
		}
		public virtual void bX(int value)
		{
			count = value;
		}
	}

}
