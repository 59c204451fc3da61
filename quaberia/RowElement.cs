namespace quaberia
{
	/// <summary>
	/// The mrow element, also the base of every element whose content is an
	/// inferred row (math, mstyle, msqrt, mtd, mfenced, menclose, mpadded, merror, mphantom ...).
	/// Its children are lines (LineElement): AddChild puts each child into the last line, and a forced line
	/// break (linebreak="newline" on an mo or mspace) starts a new line. MRowBox lays the lines out
	/// one under the other.
	/// </summary>
	public class RowElement : MathMLElement
	{
		private string rowalign;

		private string linestyle;

		private string lineleading;

		private string indentalignfirst;

		private string indentshiftfirst;

		private string indentalignlast;

		private string indentshiftlast;

		/// <summary>
		/// Set after an operator with linebreakstyle="after" that breaks the line, so the next
		/// child starts a new one.
		/// </summary>
		private bool breakPending;

		private BreakableTokenElement pendingBreaker;

		public RowElement(IMathMLNode parent) : base(parent)
		{
		}

		/// <summary>
		/// Adds a child to the last line; a line itself is added as it is.
		/// </summary>
		public override void AddChild(IMathMLNode child)
		{
			if (child is LineElement)
			{
				base.AddChild(child);
				return;
			}
			LineElement line = null;
			XP lines = us();
			if (lines != null && lines.size() > 0)
			{
				line = (LineElement)lines.@get(lines.size() - 1);
			}
			BreakableTokenElement breaker = null;
			if (child is BreakableTokenElement && "newline".Equals(((BreakableTokenElement)child).rw()))
			{
				breaker = (BreakableTokenElement)child;
			}
			bool lineHasContent = line != null && line.us() != null && line.us().size() > 0;
			if (line == null)
			{
				line = jz(null);
				base.AddChild(line);
			}
			else if (breakPending && lineHasContent)
			{
				line = jz(pendingBreaker);
				base.AddChild(line);
			}
			else if (breaker != null && lineHasContent && !"after".Equals(breaker.Jw()))
			{
				line = jz(breaker);
				base.AddChild(line);
			}
			breakPending = false;
			pendingBreaker = null;
			line.AddChild(child);
			if (breaker != null && "after".Equals(breaker.Jw()))
			{
				breakPending = true;
				pendingBreaker = breaker;
			}
		}

		/// <summary>
		/// Makes a new line of this row. The element that breaks the line (if any) gives the line
		/// its indent attributes. The line is not added.
		/// </summary>
		public virtual LineElement jz(BreakableTokenElement breaker)
		{
			LineElement line = new LineElement(this);
			if (breaker != null)
			{
				line.uw(breaker.tw());
				line.ww(breaker.vw());
				line.yw(breaker.xw());
			}
			return line;
		}

		/// <summary>
		/// The first line takes indentalignfirst/indentshiftfirst and the last line
		/// indentalignlast/indentshiftlast where its own values are not set.
		/// </summary>
		public override void ApplyContext(StyleContext dZ)
		{
			XP lines = us();
			if (lines != null && lines.size() > 0)
			{
				LineElement first = (LineElement)lines.@get(0);
				if (first.tw() == null && indentalignfirst != null)
				{
					first.uw(indentalignfirst);
				}
				if (first.vw() == null && indentshiftfirst != null)
				{
					first.ww(indentshiftfirst);
				}
				if (lines.size() > 1)
				{
					LineElement last = (LineElement)lines.@get(lines.size() - 1);
					if (last.tw() == null && indentalignlast != null)
					{
						last.uw(indentalignlast);
					}
					if (last.vw() == null && indentshiftlast != null)
					{
						last.ww(indentshiftlast);
					}
				}
			}
			base.ApplyContext(dZ);
		}

		public virtual string kz()
		{
			return rowalign;
		}

		public virtual void lz(string value)
		{
			rowalign = value;
		}

		public virtual string nz()
		{
			return linestyle;
		}

		public virtual void mz(string value)
		{
			linestyle = value;
		}

		public virtual string Hw()
		{
			return lineleading;
		}

		public virtual void Iw(string value)
		{
			lineleading = value;
		}

		public virtual void Aw(string value)
		{
			indentalignfirst = value;
		}

		public virtual void Cw(string value)
		{
			indentshiftfirst = value;
		}

		public virtual void Ew(string value)
		{
			indentalignlast = value;
		}

		public virtual void Gw(string value)
		{
			indentshiftlast = value;
		}
	}
}
