/*
 * Holds the parts of a long division. The first child added becomes the divisor, the second
 * becomes the result, and each later child goes into a StackElement that the constructor creates
 * as the first child. The style string decides two things: whether the result sits in that stack
 * or directly among the children, and whether ApplyContext adds paired operator symbols. Most of
 * the remaining getters and setters pass straight through to the stack.
 */
using System;
namespace quaberia
{
	public class LongDivisionElement:MathMLElement
	{
		
		private System.String longDivStyle;
		
		private MathMLElement divisor;

		private MathMLElement result;
		
		private StackElement stack;
		
		public LongDivisionElement(IMathMLNode yZ):base(yZ)
		{
			// The stack is made here so it exists before any AddChild call and comes before the
			// divisor among the children.
			stack = new StackElement(this);
			base.AddChild(stack);
		}
		
		public override void AddChild(IMathMLNode rZ)
		{
			if (divisor == null)
			{
				divisor = (MathMLElement) rZ;
				base.AddChild(divisor);
			}
			else if (result == null)
			{
				result = (MathMLElement) rZ;
				// longDivStyle is read at this point, so lx must be called before the second child
				// arrives; changing the style later does not move the result.
				if (longDivStyle == null || "lefttop".Equals(longDivStyle) || "righttop".Equals(longDivStyle))
				{
					stack.AddChild(rZ);
					stack.Hz(true);
				}
				else
				{
					base.AddChild(result);
				}
			}
			else
			{
				// The third and every later child go to the stack, after the result when the
				// result was placed there.
				stack.AddChild(rZ);
			}
		}
		
		public override void Sw(YA y1)
		{
			base.Sw(y1);
			stack.Sw(y1);
		}
		
		public override void ApplyContext(StyleContext dZ)
		{
			// The paired symbols must be added before base.ApplyContext so that they are laid out with the
			// other children; the style match is exact and case-sensitive.
			if ("left/\\right".Equals(longDivStyle))
			{
				addSymbol("/");
				addSymbol("\\");
			}
			else if ("left)(right".Equals(longDivStyle))
			{
				addSymbol(")");
				addSymbol("(");
			}
			else if (":right=right".Equals(longDivStyle))
			{
				addSymbol(":");
				addSymbol("=");
			}
			base.ApplyContext(dZ);
		}
		
		private void addSymbol(System.String symbol)
		{
			// Each symbol becomes an operator with ax(true) set. It bypasses the overridden AddChild so
			// it is never taken as the divisor or the result.
			TextNode op = MathMLTranslator.mr(this,symbol);
			op.SetGenerated(true);
			base.AddChild(op);
		}
		
		public virtual System.String kx()
		{
			return longDivStyle;
		}
		
		public virtual void lx(System.String N1)
		{
			longDivStyle = N1;
		}
		
		public virtual IMathMLNode mx()
		{
			return divisor;
		}
		
		public virtual IMathMLNode nx()
		{
			return result;
		}
		
		public virtual System.String ox()
		{
			return stack.ox();
		}
		
		public virtual void px(System.String O1)
		{
			stack.px(O1);
		}
		
		public virtual System.String qx()
		{
			return stack.qx();
		}
		
		public virtual void rx(System.String P1)
		{
			stack.rx(P1);
		}
		
		public virtual System.String sx()
		{
			return stack.sx();
		}
		
		public virtual void tx(System.String Q1)
		{
			stack.tx(Q1);
		}
		
		public virtual System.String ux()
		{
			return stack.ux();
		}
		
		public virtual void vx(System.String R1)
		{
			stack.vx(R1);
		}
		
		public virtual System.String wx()
		{
			return stack.wx();
		}
		
		public virtual void xx(System.String S1)
		{
			stack.xx(S1);
		}
		
		public virtual StackElement yx()
		{
			return stack;
		}
	}
}
