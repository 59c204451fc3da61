using System;
namespace quaberia

{
	
	public class IdentifierElement:TokenElement
	{
		
		public IdentifierElement(IMathMLNode yZ):base(yZ)
		{
		}
		
		/// <summary>
		/// A single one-character TextNode child gets the mathvariant from Tw when none is set.
		/// </summary>
		override public void  ApplyContext(StyleContext dZ)
		{
			if (GetAttribute("mathvariant") == ( null ) && pw())
			{
				Tw().pJ(true);
				SetAttribute("mathvariant", Tw().tI());
			}
			base.ApplyContext(dZ);
		}
		
		virtual public bool pw()
		{
			XP children = us();
			if (children != ( null ) && children.size() == 1)
			{
				MathMLElement child = (MathMLElement) children.@get(0);
				if (child is TextNode)
				{
					TextNode t = (TextNode) (Object) child;
					if (t.kq().Length == 1)
					{
						return true;
					}
				}
			}
			return false;
		}
	}
}
