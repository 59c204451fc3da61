/*
 * Holds the ten MathML line-breaking and indent attributes of a token as raw strings, each behind
 * a pair of virtual accessors: a getter that returns the field and a setter that overwrites it.
 * Nothing is parsed, checked or defaulted here, so whatever text a setter receives, null or empty
 * included, comes back unchanged from the matching getter. Subclasses may override any pair to add
 * such handling.
 */
namespace quaberia
{
	/// <summary>
	/// The base of the tokens that take the MathML line-breaking attributes
	/// (mo and mspace): linebreak, lineleading, linebreakstyle and the indent attributes. Each is
	/// kept as the attribute text; null means not set.
	/// </summary>
	public class BreakableTokenElement : TokenElement
	{
		private string linebreak;

		private string lineleading;

		private string linebreakstyle;

		private string indentalign;

		private string indentshift;

		private string indenttarget;

		private string indentalignfirst;

		private string indentshiftfirst;

		private string indentalignlast;

		private string indentshiftlast;

		/// <summary>
		/// Passes the parent straight to TokenElement; every attribute starts as null, meaning not
		/// set.
		/// </summary>
		public BreakableTokenElement(IMathMLNode parent) : base(parent)
		{
		}

		/// <summary>
		/// rw and sw read and write linebreak; the later pairs follow the field order declared
		/// above, from lineleading through indentshiftlast.
		/// </summary>
		public virtual string rw()
		{
			return linebreak;
		}

		public virtual void sw(string value)
		{
			linebreak = value;
		}

		public virtual string Hw()
		{
			return lineleading;
		}

		public virtual void Iw(string value)
		{
			lineleading = value;
		}

		public virtual string Jw()
		{
			return linebreakstyle;
		}

		public virtual void Kw(string value)
		{
			linebreakstyle = value;
		}

		public virtual string tw()
		{
			return indentalign;
		}

		public virtual void uw(string value)
		{
			indentalign = value;
		}

		public virtual string vw()
		{
			return indentshift;
		}

		public virtual void ww(string value)
		{
			indentshift = value;
		}

		public virtual string xw()
		{
			return indenttarget;
		}

		public virtual void yw(string value)
		{
			indenttarget = value;
		}

		public virtual string zw()
		{
			return indentalignfirst;
		}

		public virtual void Aw(string value)
		{
			indentalignfirst = value;
		}

		public virtual string Bw()
		{
			return indentshiftfirst;
		}

		public virtual void Cw(string value)
		{
			indentshiftfirst = value;
		}

		public virtual string Dw()
		{
			return indentalignlast;
		}

		public virtual void Ew(string value)
		{
			indentalignlast = value;
		}

		public virtual string Fw()
		{
			return indentshiftlast;
		}

		public virtual void Gw(string value)
		{
			indentshiftlast = value;
		}
	}
}
