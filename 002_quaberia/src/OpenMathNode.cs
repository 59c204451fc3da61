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

		public virtual void AddChild(OpenMathNode P5)
		{
			children.@add(P5);
		}

		public virtual LC GetValue()
		{
			return value;
		}

		public virtual void SetValue(LC V6)
		{
			value = V6;
		}

		public virtual QJ zD()
		{
			return context;
		}

		public virtual void Build()
		{
		}
	}
}
