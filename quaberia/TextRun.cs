/*
 * A Drawable that carries one piece of text and how to draw it: a FontFile, an RgbColor, an
 * integer size, four further integers and a boolean. Each has a plain virtual getter and setter
 * with no checks. The integers start at zero, the flag at false, and the references at null until
 * set.
 */
namespace quaberia
{

	public class TextRun : Drawable
	{
		private string text;

		/// <summary>
		/// Read through cP and set through dP, the same accessor names DisplayAttributes uses for
		/// its mathvariant string.
		/// </summary>
		private FontFile variant;

		private RgbColor color;

		private int size;

		private int firstValue;

		private bool flag;

		private int secondValue;

		private int thirdValue;

		private int fourthValue;

		public virtual string kq()
		{
			return text;
		}

		public virtual void cD(string value)
		{
			text = value;
		}

		public virtual FontFile cP()
		{
			return variant;
		}

		public virtual void dP(FontFile value)
		{
			variant = value;
		}

		public virtual int eP()
		{
			return size;
		}

		public virtual void fP(int value)
		{
			size = value;
		}

		public virtual int cX()
		{
			return firstValue;
		}

		public virtual void dX(int value)
		{
			firstValue = value;
		}

		public virtual int eX()
		{
			return secondValue;
		}

		public virtual void fX(int value)
		{
			secondValue = value;
		}

		public virtual int gX()
		{
			return thirdValue;
		}

		public virtual void hX(int value)
		{
			thirdValue = value;
		}

		public virtual RgbColor Lt()
		{
			return color;
		}

		public virtual void tJ(RgbColor value)
		{
			color = value;
		}

		public virtual int KT()
		{
			return fourthValue;
		}

		public virtual void LT(int value)
		{
			fourthValue = value;
		}

		public virtual bool iX()
		{
			return flag;
		}

		public virtual void jX(bool value)
		{
			flag = value;
		}
	}

}
