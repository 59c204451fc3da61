/*
 * Models an operator element whose properties come from attribute strings when those are set, and
 * otherwise from an OperatorEntry looked up once in OperatorTables by the operator's text.
 * ApplyContext fills the entry before the base styling runs and, for a large operator, resizes the
 * element and its children. Several getters read the entry without filling it, so they rely on
 * ApplyContext, Cy, HasMovableLimits, IsAccent or Ky having run first. The stretch checks also
 * consult the glyph table through the operator's text.
 */
namespace quaberia
{
	public class OperatorElement : BreakableTokenElement
	{
		/// <summary>
		/// Null until ensureEntry or Ky sets it; ensureEntry never replaces it once it is set.
		/// </summary>
		private OperatorEntry entry;

		/// <summary>
		/// Size string that ApplyContext resolves against the current size when Cy reports a large
		/// operator.
		/// </summary>
		private string largeSize;

		private string form;

		/// <summary>
		/// For fence, separator, the spaces, stretchy, symmetric, largeOperator, movableLimits and
		/// accent, null means unset, and the matching getter then falls back to the entry.
		/// </summary>
		private string fence;

		private string separator;

		private string leftSpace;

		private string rightSpace;

		private string stretchy;

		private string symmetric;

		private string stretchLevel;

		private string extraAttribute;

		private string largeOperator;

		private string movableLimits;

		private string accent;

		private string invisibleTimes;

		public OperatorElement(IMathMLNode parent) : base(parent)
		{
		}

		public override void ApplyContext(StyleContext context)
		{
			// Runs first so that gy, jy, my, py, sy, vy, Py and Qy, which read entry without
			// calling ensureEntry, find it set.
			ensureEntry();
			base.ApplyContext(context);
			// Cy is false whenever Tw().oI() is false, so no resizing happens then.
			if (Cy()) {
				double size = M.dv(largeSize, Tw().rI());
				Tw().sI(size);
				XP children = us();
				if (children != null) {
					for (int i = 0; i < children.size(); i++) {
						// Each child is cast to MathMLElement and gets the same resolved size as
						// this element.
						MathMLElement child = (MathMLElement)children.@get(i);
						child.Tw().sI(size);
					}
				}
			}
		}

		/// <summary>
		/// Looks the entry up once, by the text of a single TextNode child. Any other shape, empty text
		/// or a failed lookup gets the default entry from OperatorTables.Iu, so entry is never null afterwards.
		/// </summary>
		private void ensureEntry()
		{
			if (entry != null) {
				return;
			}
			OperatorEntry found = null;
			if (us() != null) {
				XP children = us();
				if (children.size() == 1) {
					IMathMLNode child = (IMathMLNode)children.@get(0);
					if (child is TextNode) {
						TextNode operatorNode = (TextNode)child;
						string text = operatorNode.kq();
						if (!(text.Length <= 0)) {
							found = OperatorTables.Fu(text);
						}
					}
				}
			}
			if (found == null) {
				found = OperatorTables.Iu();
			}
			Ky(found);
		}

		public virtual string by()
		{
			return form;
		}

		public virtual string cy()
		{
			return form;
		}

		public virtual void dy(string value)
		{
			form = value;
		}

		/// <summary>
		/// An explicit form wins over the given value; either one goes to the entry's dy, so entry
		/// must already be set.
		/// </summary>
		public virtual void ey(string value)
		{
			if (form != null) {
				entry.dy(form);
			} else {
				entry.dy(value);
			}
		}

		public virtual string fy()
		{
			return fence;
		}

		public virtual bool gy()
		{
			// The attribute is parsed with default false and decides alone; only an unset
			// attribute lets the table entry answer. jy, sy and vy follow the same rule.
			if (fence != null) {
				return FN.SR(fence, false);
			}
			return entry.pH();
		}

		public virtual void hy(string value)
		{
			fence = value;
		}

		public virtual string iy()
		{
			return separator;
		}

		public virtual bool jy()
		{
			if (separator != null) {
				return FN.SR(separator, false);
			}
			return entry.sH();
		}

		public virtual void ky(string value)
		{
			separator = value;
		}

		public virtual string ly()
		{
			return leftSpace;
		}

		/// <summary>
		/// An explicit space is resolved against the current size. Otherwise the table size is
		/// scaled by OperatorTables.Hu, and both results are truncated to int.
		/// </summary>
		public virtual int my()
		{
			// The truncation drops fractions, so a resolved 7.9 becomes 7.
			if (leftSpace != null) {
				return (int)M.dv(leftSpace, Tw().rI());
			}
			// Worked case: a table space of 5 at a current size of 18 gives 5 * 18 / 18 = 5; at a
			// size of 12 it gives 3.33, truncated to 3.
			int size = entry.zH().my();
			return (int)OperatorTables.Hu(size, Tw().rI());
		}

		public virtual void ny(string value)
		{
			leftSpace = value;
		}

		public virtual string oy()
		{
			return rightSpace;
		}

		public virtual int py()
		{
			// Mirror of my for the right side, with the same truncation.
			if (rightSpace != null) {
				return (int)M.dv(rightSpace, Tw().rI());
			}
			int size = entry.zH().py();
			return (int)OperatorTables.Hu(size, Tw().rI());
		}

		public virtual void qy(string value)
		{
			rightSpace = value;
		}

		public virtual string ry()
		{
			return stretchy;
		}

		public virtual bool sy()
		{
			if (stretchy != null) {
				return FN.SR(stretchy, false);
			}
			return entry.mH();
		}

		public virtual void ty(string value)
		{
			stretchy = value;
		}

		public virtual string uy()
		{
			return symmetric;
		}

		public virtual bool vy()
		{
			if (symmetric != null) {
				return FN.SR(symmetric, false);
			}
			return entry.tH();
		}

		public virtual void wy(string value)
		{
			symmetric = value;
		}

		public virtual string xy()
		{
			return stretchLevel;
		}

		public virtual void yy(string value)
		{
			stretchLevel = value;
		}

		public virtual string zy()
		{
			return extraAttribute;
		}

		public virtual void Ay(string value)
		{
			extraAttribute = value;
		}

		public virtual string By()
		{
			return largeOperator;
		}

		public virtual bool Cy()
		{
			// Outside the state Tw().oI() reports, the operator is never large, whatever the
			// attribute or the table says.
			if (!Tw().oI()) {
				return false;
			}
			if (largeOperator != null) {
				return FN.SR(largeOperator, false);
			}
			// Filled here because ApplyContext and other callers may reach Cy before any lookup.
			ensureEntry();
			return entry.qH();
		}

		public virtual void Dy(string value)
		{
			largeOperator = value;
		}

		public virtual string Ey()
		{
			return movableLimits;
		}

		public override bool HasMovableLimits()
		{
			if (movableLimits != null) {
				return FN.SR(movableLimits, false);
			}
			ensureEntry();
			return entry.rH();
		}

		public virtual void Fy(string value)
		{
			movableLimits = value;
		}

		public override bool IsAccent()
		{
			if (accent != null) {
				return FN.SR(accent, false);
			}
			ensureEntry();
			// Unlike the other flags, accent comes from entry.zH() and not from the entry itself.
			return entry.zH().Xw();
		}

		public virtual string Gy()
		{
			return accent;
		}

		public virtual string Hy()
		{
			return accent;
		}

		public virtual void Iy(string value)
		{
			accent = value;
		}

		public virtual OperatorEntry Jy()
		{
			return entry;
		}

		public virtual void Ky(OperatorEntry value)
		{
			entry = value;
		}

		public virtual string Ly()
		{
			return invisibleTimes;
		}

		public virtual void My(string value)
		{
			invisibleTimes = value;
		}

		public virtual string Ny()
		{
			return largeSize;
		}

		public virtual void Oy(string value)
		{
			largeSize = value;
		}

		/// <summary>
		/// StretchesVertically and StretchesHorizontally apply the same rules and differ only in calling OperatorTables.Ru or OperatorTables.Qu. A stretch level
		/// of 1, or one that does not parse, turns stretching off before anything else is checked.
		/// </summary>
		public virtual bool Py()
		{
			if (stretchLevel != null) {
				int level = FN.QR(stretchLevel, 1);
				if (level == 1) {
					return false;
				}
			}
			if (stretchy != null) {
				return FN.SR(stretchy, false);
			}
			// The glyph table is asked only when the entry marks the operator stretchy. Without
			// that mark and without a stretchy attribute, the result is false.
			if (entry.mH()) {
				// Assumes the first child is an TextNode. The text is normalised first: "|||" becomes
				// U+2980 and "||" becomes U+2016, so the table is queried with the single
				// character.
				TextNode operatorNode = (TextNode)us().@get(0);
				string text = operatorNode.kq();
				if (text.Equals("|||")) {
					text = CharacterEntities.gu("&#x2980;");
				} else if (text.Equals("||")) {
					text = CharacterEntities.gu("&#x2016;");
				}
				// Ru is true only for glyphs marked SV or SB, including through a mirrored
				// reference; a text with no outline gives false.
				return OperatorTables.Ru(text);
			}
			return false;
		}

		public virtual bool Qy()
		{
			if (stretchLevel != null) {
				int level = FN.QR(stretchLevel, 1);
				if (level == 1) {
					return false;
				}
			}
			if (stretchy != null) {
				return FN.SR(stretchy, false);
			}
			if (entry.mH()) {
				TextNode operatorNode = (TextNode)us().@get(0);
				string text = operatorNode.kq();
				if (text.Equals("|||")) {
					text = CharacterEntities.gu("&#x2980;");
				} else if (text.Equals("||")) {
					text = CharacterEntities.gu("&#x2016;");
				}
				// Example: the glyph table marks U+2192 as SH, so for a stretchy entry Qy is true
				// and Py is false.
				return OperatorTables.Qu(text);
			}
			return false;
		}

		public OperatorElement Ry()
		{
			// The copy keeps the parent and the attribute strings but not entry, which ensureEntry
			// looks up again for the copy when first needed.
			OperatorElement copy = new OperatorElement(GetParent());
			copy.largeSize = largeSize;
			copy.form = form;
			copy.fence = fence;
			copy.separator = separator;
			copy.leftSpace = leftSpace;
			copy.rightSpace = rightSpace;
			copy.stretchy = stretchy;
			copy.symmetric = symmetric;
			copy.stretchLevel = stretchLevel;
			copy.extraAttribute = extraAttribute;
			copy.largeOperator = largeOperator;
			copy.movableLimits = movableLimits;
			copy.invisibleTimes = invisibleTimes;
			Jv(copy);
			return copy;
		}

		public virtual void Sy()
		{
			// Replaces the text of a single TextNode child with invisibleTimes, but only when that text
			// is exactly the one character U+2062.
			if (invisibleTimes != null && us() != null) {
				XP children = us();
				if (children.size() == 1) {
					IMathMLNode child = (IMathMLNode)children.@get(0);
					if (child is TextNode) {
						TextNode operatorNode = (TextNode)child;
						string text = operatorNode.kq();
						if (text.Length == 1 && "2062".Equals(E.It(text))) {
							operatorNode.cD(invisibleTimes);
						}
					}
				}
			}
		}

		public virtual bool Ju()
		{
			// Goes through Jy, so entry must already be set by ensureEntry or Ky.
			return Jy().Ju();
		}
	}
}
