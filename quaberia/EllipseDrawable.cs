/*
 * Extends the base drawable's position, size and smoothing with paired accessors; each getter
 * returns what its matching setter last stored, or the field's default before that.
 */
namespace quaberia
{
	/// <summary>
	/// Plain holder of an enabled flag, a number, two RgbColor items and two further numbers; no
	/// validation is applied.
	/// </summary>
	public class EllipseDrawable : Drawable
	{
		private int number = 0;
		/// <summary>
		/// Both colours start null, so code reading zW or AW must handle a drawable whose colour
		/// setters were never called.
		/// </summary>
		private RgbColor firstItem = null;
		private int firstNumber = 0;
		private int secondNumber = 0;
		private bool enabled = false;
		private RgbColor secondItem = null;
		/// <summary>
		/// The flag is false until yW sets it.
		/// </summary>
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
		public virtual RgbColor zW()
		{
			return firstItem;
		}
		
		public virtual void Qs(RgbColor value)
		{
			firstItem = value;
		}
		public virtual RgbColor AW()
		{
			return secondItem;
		}
		
		public virtual void BW(RgbColor value)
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
