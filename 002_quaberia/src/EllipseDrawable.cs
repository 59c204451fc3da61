namespace quaberia
{
	/// <summary>
	/// Plain holder of an enabled flag, a number, two UJ items and two further numbers; no
	/// validation is applied.
	/// </summary>
	public class EllipseDrawable : Drawable
	{
		private int number = 0;
		private UJ firstItem = null;
		private int firstNumber = 0;
		private int secondNumber = 0;
		private bool enabled = false;
		private UJ secondItem = null;
		public virtual bool xW()
		{
			return enabled;
		}
		
		public virtual void yW(bool value)
		{
			enabled = value;
		}
		public virtual int Zv()
		{
			return number;
		}
		
		public virtual void aw(int value)
		{
			number = value;
		}
		public virtual UJ zW()
		{
			return firstItem;
		}
		
		public virtual void Qs(UJ value)
		{
			firstItem = value;
		}
		public virtual UJ AW()
		{
			return secondItem;
		}
		
		public virtual void BW(UJ value)
		{
			secondItem = value;
		}
		public virtual int CW()
		{
			return firstNumber;
		}
		
		public virtual void DW(int value)
		{
			firstNumber = value;
		}
		public virtual int EW()
		{
			return secondNumber;
		}
		
		public virtual void FW(int value)
		{
			secondNumber = value;
		}
	}
	
}
