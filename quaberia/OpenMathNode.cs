/*
 * Base node of the OpenMath tree. It keeps the settings given at construction, an ordered child
 * list and a writer value. Build does nothing here; subclasses override it to set that value.
 */
namespace quaberia
{
	public class OpenMathNode
	{

		private OpenMathWriter value;
		private FormulaSettings context;
		private XP children = new JavaArrayList();

		public OpenMathNode(FormulaSettings sX)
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

		public virtual OpenMathWriter GetValue()
		{
			return value;
		}

		public virtual void SetValue(OpenMathWriter V6)
		{
			value = V6;
		}

		public virtual FormulaSettings zD()
		{
			return context;
		}

		public virtual void Build()
		{
		}
	}
}
