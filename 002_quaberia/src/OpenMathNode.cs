namespace quaberia
{
	/// <summary>
	/// A tree node holding a value and a child list; the base zG() computes nothing.
	/// </summary>
	public class OpenMathNode
	{

		private LC value;
		private QJ context;
		private XP children = new WP();

		public OpenMathNode(QJ sX)
		{
			context = sX;
		}

		public virtual XP us()
		{
			return children;
		}

		public virtual void sv(OpenMathNode P5)
		{
			children.@add(P5);
		}

		public virtual LC cE()
		{
			return value;
		}

		public virtual void fH(LC V6)
		{
			value = V6;
		}

		public virtual QJ zD()
		{
			return context;
		}

		public virtual void zG()
		{
		}
	}
}
