/*
 * Stores src, width, height, valign and alt as raw strings, each with a plain getter and setter
 * pair. Nothing parses or checks these values, and ApplyContext leaves them untouched, so each one
 * reads null until its setter runs.
 */
namespace quaberia
{
	public class GlyphElement : MathMLElement
	{
		private string src;

		private string width;

		private string height;

		private string valign;

		private string alt;

		public GlyphElement(IMathMLNode parent) : base(parent)
		{
		}

		/// <summary>
		/// Its own fields are not used here; it only defers to the base layout.
		/// </summary>
		public override void ApplyContext(StyleContext context)
		{
			base.ApplyContext(context);
		}

		public virtual string hw()
		{
			return src;
		}

		public virtual void iw(string value)
		{
			src = value;
		}

		public virtual string Ou()
		{
			return width;
		}

		public virtual void jw(string value)
		{
			width = value;
		}

		public virtual string Pu()
		{
			return height;
		}

		public virtual void kw(string value)
		{
			height = value;
		}

		public virtual string lw()
		{
			return valign;
		}

		public virtual void mw(string value)
		{
			valign = value;
		}

		public virtual string nw()
		{
			return alt;
		}

		public virtual void ow(string value)
		{
			alt = value;
		}
	}

}
