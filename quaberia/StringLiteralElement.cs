/*
 * A string literal token that adds its quote marks as text children when the context is applied.
 * Open and close default to a double quote when unset. Each is trimmed and added only if something
 * remains.
 */
using System;
namespace quaberia
{
	public class StringLiteralElement : TokenElement
	{
		private string open;
		private string close;
		public StringLiteralElement(IMathMLNode source) : base(source)
		{
		}
		public override void ApplyContext(StyleContext settings)
		{
			// Only null takes the default; an empty or blank value stays, and after trimming it
			// adds no fence.
			if (open == null)
			{
				open = "\"";
			}
			if (close == null)
			{
				close = "\"";
			}
			// After ApplyContext, qz and sz return the trimmed texts.
			open = open.Trim();
			close = close.Trim();
			// The open fence is inserted at index 0, so it precedes the existing content; the
			// close fence is appended after it.
			if (open.Length > 0)
			{
				TextNode fence = MathMLTranslator.mr(this, open);
				// The open fence goes in at index 0 and the close fence at the end, both before
				// base.ApplyContext runs.
				InsertChild(fence, 0);
			}
			if (close.Length > 0)
			{
				TextNode fence = MathMLTranslator.mr(this, close);
				AddChild(fence);
			}
			base.ApplyContext(settings);
		}
		public virtual string qz()
		{
			return open;
		}
		
		public virtual void rz(string value)
		{
			open = value;
		}
		public virtual string sz()
		{
			return close;
		}
		
		public virtual void tz(string value)
		{
			close = value;
		}
	}
	
}
