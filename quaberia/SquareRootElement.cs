/*
 * A row element, so its children go into lines as in RowElement, with one boolean and two strings.
 * These are only stored and returned through the cz/dz, ez/fz and gz/hz pairs.
 */
namespace quaberia
{

	/// <summary>
	/// mfracにアラインの属性が追加された、MathElementに関するクラス。<br>
	/// MAを継承する。
	/// </summary>
	public class SquareRootElement : RowElement
	{

		private bool flag;

		private string firstAttribute;

		private string secondAttribute;

		public SquareRootElement(IMathMLNode yZ) : base(yZ)
		{

		}

		public virtual bool cz()
		{
			return flag;
		}

		public virtual void dz(bool e3)
		{
			flag = e3;
		}

		public virtual string ez()
		{
			return firstAttribute;
		}

		public virtual void fz(string f3)
		{
			firstAttribute = f3;
		}

		public virtual string gz()
		{
			return secondAttribute;
		}

		public virtual void hz(string g3)
		{
			secondAttribute = g3;
		}
	}
}
