using System;

namespace quaberia
{
	/// <summary>
	/// The base of the layout boxes (BoxFactory.CreateBox makes one per element; MRowBox, TokenBox, TextContentBox,
	/// MFracBox and the others lay out their own kind). A box has a position inside its parent's
	/// content (CU/EU), its content laid out by a MathLayoutManager (GetLayout: children boxes, drawables, content width
	/// and height, baseline IT, axis GT and superscript line KT, all relative to the content),
	/// four insets set by the layouts (left InsetLeft/SetInsetLeft, right LU/MU, top NU/SetInsetTop, bottom PU/SetInsetBottom) that
	/// widen the content, the margin, border and padding of the element's style (C) around the
	/// content, and a list of decorations (Decorations: borders, background, guides) drawn from the box's
	/// own corner.
	/// LayOut lays the box out: it lays out the children (UT), places them (PlaceChildren), takes the width and
	/// height (OT, PT), the baseline, axis and superscript line (FindBaseline, QT, ST), then lets stretchy
	/// parts stretch (cU, StretchVertically, eU) and redoes the placing if a step asked for it (nU), and ends
	/// with VT and WT.
	/// </summary>
	public class LayoutBox
	{
		private MathMLElement element;

		private LayoutBox parent;

		private MathLayoutManager layout;

		private XP decorations = new JavaArrayList();

		private int x;

		private int y;

		private int insetLeft;

		private int insetRight;

		private int insetTop;

		private int insetBottom;

		/// <summary>
		/// Whether the box must be laid out (again); true until the first layout.
		/// </summary>
		private bool dirty = true;

		public LayoutBox(MathMLElement E1, LayoutBox raa)
		{
			element = E1;
			parent = raa;
			layout = new MathLayoutManager(E1);
		}

		public virtual MathMLElement GetElement()
		{
			return element;
		}

		public virtual LayoutBox GetParent()
		{
			return parent;
		}

		public virtual void SetParent(LayoutBox value)
		{
			parent = value;
		}

		public virtual MathLayoutManager GetLayout()
		{
			return layout;
		}

		/// <summary>
		/// Frame, background and guide drawables of this box, relative to the box's corner.
		/// </summary>
		public virtual XP Decorations()
		{
			return decorations;
		}

		public virtual int CU()
		{
			return x;
		}

		public virtual void DU(int value)
		{
			x = value;
		}

		public virtual int EU()
		{
			return y;
		}

		public virtual void FU(int value)
		{
			y = value;
		}

		/// <summary>
		/// Width of the box: content plus what the style puts on the left and on the right.
		/// </summary>
		public virtual int Ou()
		{
			return ContentLeft() + layout.CT() + ContentRight();
		}

		/// <summary>
		/// Height of the box: content plus what the style puts above and below.
		/// </summary>
		public virtual int Pu()
		{
			return ContentTop() + layout.ET() + ContentBottom();
		}

		/// <summary>
		/// Baseline from the top of the box, or BoxFactory.Unset when the box has none.
		/// </summary>
		public virtual int IT()
		{
			return FromContent(layout.IT());
		}

		/// <summary>
		/// Axis (centre line) from the top of the box, or BoxFactory.Unset.
		/// </summary>
		public virtual int GT()
		{
			return FromContent(layout.GT());
		}

		/// <summary>
		/// Superscript line from the top of the box, or BoxFactory.Unset.
		/// </summary>
		public virtual int KT()
		{
			return FromContent(layout.KT());
		}

		private int FromContent(int value)
		{
			if (value == BoxFactory.Unset)
			{
				return BoxFactory.Unset;
			}
			return ContentTop() + value;
		}

		/// <summary>
		/// Whether this box sets the common baseline of its row by itself: the element carries
		/// the baseline attribute.
		/// </summary>
		public virtual bool HasBaselineAttribute()
		{
			return element.Tw().lB();
		}

		public virtual string Direction()
		{
			return element.Tw().rA();
		}

		public virtual string Id()
		{
			return element.GetId();
		}

		private double FontSize()
		{
			return element.Tw().rI();
		}

		// Insets set by the layouts (table frame spacing, cell alignment, spacing after a sign).

		public virtual int InsetLeft()
		{
			return insetLeft;
		}

		public virtual void SetInsetLeft(int value)
		{
			insetLeft = value;
		}

		public virtual int InsetRight()
		{
			return insetRight;
		}

		public virtual void SetInsetRight(int value)
		{
			insetRight = value;
		}

		public virtual int InsetTop()
		{
			return insetTop;
		}

		public virtual void SetInsetTop(int value)
		{
			insetTop = value;
		}

		public virtual int InsetBottom()
		{
			return insetBottom;
		}

		public virtual void SetInsetBottom(int value)
		{
			insetBottom = value;
		}

		// Margins of the element's style (the border is drawn inside them).

		public virtual int MarginLeft()
		{
			return element.Vw().ut(FontSize());
		}

		public virtual int MarginTop()
		{
			return element.Vw().wt(FontSize());
		}

		public virtual int MarginRight()
		{
			return element.Vw().vt(FontSize());
		}

		public virtual int MarginBottom()
		{
			return element.Vw().tt(FontSize());
		}

		// Border widths of the element's style; a border whose style is "none" has no width.

		public virtual int BorderLeft()
		{
			return BorderWidth(element.Vw().it(FontSize()), element.Vw().gt());
		}

		public virtual int BorderTop()
		{
			return BorderWidth(element.Vw().ot(FontSize()), element.Vw().mt());
		}

		public virtual int BorderRight()
		{
			return BorderWidth(element.Vw().lt(FontSize()), element.Vw().jt());
		}

		public virtual int BorderBottom()
		{
			return BorderWidth(element.Vw().ft(FontSize()), element.Vw().dt());
		}

		private static int BorderWidth(int width, string style)
		{
			if ("none".Equals(style) || "hidden".Equals(style) || width < 0)
			{
				return 0;
			}
			return width;
		}

		/// <summary>
		/// Left offset of the content in the box: margin, border and padding.
		/// </summary>
		public virtual int ContentLeft()
		{
			return MarginLeft() + BorderLeft() + element.Vw().qt(FontSize());
		}

		public virtual int ContentRight()
		{
			return MarginRight() + BorderRight() + element.Vw().rt(FontSize());
		}

		public virtual int ContentTop()
		{
			return MarginTop() + BorderTop() + element.Vw().st(FontSize());
		}

		public virtual int ContentBottom()
		{
			return MarginBottom() + BorderBottom() + element.Vw().pt(FontSize());
		}

		public virtual bool IsDirty()
		{
			return dirty;
		}

		public virtual void SetDirty(bool value)
		{
			dirty = value;
		}

		/// <summary>
		/// Builds the boxes of the children.
		/// </summary>
		public virtual void BuildChildren()
		{
			layout.fT(this);
		}

		/// <summary>
		/// Lays out this box and the boxes inside it.
		/// </summary>
		public virtual void LayOut()
		{
			Reset();
			LayOutChildren();
			Arrange();
			RecordNaturalSize();
			StretchVertically();
			StretchHorizontally();
			if (IsDirty())
			{
				SetDirty(false);
				Arrange();
			}
			VT();
			WT();
			SetDirty(false);
		}

		private void Arrange()
		{
			SetDirty(false);
			PlaceChildren();
			MeasureWidth();
			MeasureHeight();
			FindBaseline();
			FindAxis();
			FindSuperscriptLine();
		}

		/// <summary>
		/// Reset before a layout; a box that drops or rebuilds parts does it here.
		/// </summary>
		public virtual void Reset()
		{
		}

		/// <summary>
		/// Lays out the children.
		/// </summary>
		public virtual void LayOutChildren()
		{
			XP children = layout.zT();
			for (int i = 0; i < children.size(); i++)
			{
				((LayoutBox)children.@get(i)).LayOut();
			}
		}

		/// <summary>
		/// Places the children: side by side (right to left for dir="rtl"), on a common baseline,
		/// the topmost at 0.
		/// </summary>
		public virtual void PlaceChildren()
		{
			if ("rtl".Equals(Direction()))
			{
				layout.jT();
			}
			else
			{
				layout.iT();
			}
			layout.vT(0);
			layout.kT();
			layout.xT();
		}

		/// <summary>
		/// Content width: the right edge of the rightmost child or drawable, plus the right inset.
		/// </summary>
		public virtual void MeasureWidth()
		{
			int right = 0;
			XP children = layout.zT();
			for (int i = 0; i < children.size(); i++)
			{
				LayoutBox child = (LayoutBox)children.@get(i);
				right = Math.Max(right, child.CU() + child.Ou());
			}
			XP items = layout.dD();
			for (int i = 0; i < items.size(); i++)
			{
				Drawable item = (Drawable)items.@get(i);
				right = Math.Max(right, item.CU() + item.Ou());
			}
			layout.DT(right + InsetRight());
		}

		/// <summary>
		/// Content height: the bottom edge of the lowest child or drawable, plus the bottom inset.
		/// </summary>
		public virtual void MeasureHeight()
		{
			int bottom = 0;
			XP children = layout.zT();
			for (int i = 0; i < children.size(); i++)
			{
				LayoutBox child = (LayoutBox)children.@get(i);
				bottom = Math.Max(bottom, child.EU() + child.Pu());
			}
			XP items = layout.dD();
			for (int i = 0; i < items.size(); i++)
			{
				Drawable item = (Drawable)items.@get(i);
				bottom = Math.Max(bottom, item.EU() + item.Pu());
			}
			layout.FT(bottom + InsetBottom());
		}

		/// <summary>
		/// Baseline: that of the first child that has one.
		/// </summary>
		public virtual void FindBaseline()
		{
			layout.wT();
		}

		/// <summary>
		/// Axis: that of the first child that has one; otherwise a quarter of the font size above
		/// the baseline, or half the height without a baseline.
		/// </summary>
		public virtual void FindAxis()
		{
			XP children = layout.zT();
			for (int i = 0; i < children.size(); i++)
			{
				LayoutBox child = (LayoutBox)children.@get(i);
				if (child.GT() != BoxFactory.Unset)
				{
					layout.HT(child.EU() + child.GT());
					return;
				}
			}
			if (layout.IT() != BoxFactory.Unset)
			{
				layout.HT(layout.IT() - (int)(FontSize() * 0.25));
			}
			else
			{
				layout.HT(layout.ET() / 2);
			}
		}

		/// <summary>
		/// Superscript line: that of the first child that has one, when the box has a baseline.
		/// </summary>
		public virtual void FindSuperscriptLine()
		{
			if (layout.IT() == BoxFactory.Unset)
			{
				layout.LT(BoxFactory.Unset);
				return;
			}
			XP children = layout.zT();
			for (int i = 0; i < children.size(); i++)
			{
				LayoutBox child = (LayoutBox)children.@get(i);
				if (child.KT() != BoxFactory.Unset)
				{
					layout.LT(child.EU() + child.KT());
					return;
				}
			}
			layout.LT(BoxFactory.Unset);
		}

		/// <summary>
		/// Stretch hooks: record the natural size (cU), stretch vertically (StretchVertically) and horizontally
		/// (eU). A plain box does not stretch.
		/// </summary>
		public virtual void RecordNaturalSize()
		{
		}

		public virtual void StretchVertically()
		{
		}

		public virtual void StretchHorizontally()
		{
		}

		/// <summary>
		/// Hooks run after the layout, before (VT) and after (WT) the finishing steps of a kind.
		/// </summary>
		public virtual void VT()
		{
		}

		public virtual void WT()
		{
		}

		/// <summary>
		/// Whether the box stretches vertically (a fence, a vertical arrow ...).
		/// </summary>
		public virtual bool StretchesVertically()
		{
			return false;
		}

		/// <summary>
		/// Whether the box stretches horizontally (an over- or underbrace, an arrow ...).
		/// </summary>
		public virtual bool StretchesHorizontally()
		{
			return false;
		}

		/// <summary>
		/// Whether the box is an operator that has been stretched.
		/// </summary>
		public virtual bool IsStretched()
		{
			return false;
		}

		/// <summary>
		/// Whether the box holds only text.
		/// </summary>
		public virtual bool IsTextOnly()
		{
			return false;
		}

		/// <summary>
		/// The largest font size in the box.
		/// </summary>
		public virtual double LargestFontSize()
		{
			return FontSize();
		}

		/// <summary>
		/// Stretches the box to a height; a box that cannot stretch stays as it is.
		/// </summary>
		public virtual void StretchToHeight(int aba)
		{
		}

		/// <summary>
		/// Stretches the box to a width; a box that cannot stretch stays as it is.
		/// </summary>
		public virtual void StretchToWidth(int bba)
		{
		}

		/// <summary>
		/// Whether the box can be broken inside to fit the width bba (cba is the width of the
		/// following lines). A plain box cannot: it moves to the next line as a whole.
		/// </summary>
		public virtual bool CanBreak(int bba, int cba)
		{
			return false;
		}

		/// <summary>
		/// The text of the box, in reading order.
		/// </summary>
		public virtual string GetText()
		{
			string text = "";
			XP children = layout.zT();
			for (int i = 0; i < children.size(); i++)
			{
				text += ((LayoutBox)children.@get(i)).GetText();
			}
			return text;
		}

		/// <summary>
		/// Readies the base of a script before the script is placed: its layout is brought up to
		/// date, and a base without a superscript line (a fraction, a fenced group ...) takes the
		/// top of its content as one.
		/// </summary>
		public virtual void PrepareScriptBase(LayoutBox child)
		{
			if (child.IsDirty())
			{
				child.LayOut();
			}
			if (child.GetLayout().KT() == BoxFactory.Unset)
			{
				child.GetLayout().LT(0);
			}
		}

		/// <summary>
		/// Whether the element is set in an italic style.
		/// </summary>
		public virtual bool IsItalic(MathMLElement node)
		{
			return node.Tw().zJ();
		}

		/// <summary>
		/// The box at the root of the layout.
		/// </summary>
		public virtual LayoutBox GetRoot()
		{
			LayoutBox box = this;
			while (box.GetParent() != null)
			{
				box = box.GetParent();
			}
			return box;
		}

		/// <summary>
		/// The element at the root of the layout.
		/// </summary>
		public virtual MathMLElement getRootNode()
		{
			return GetRoot().GetElement();
		}

		/// <summary>
		/// The box, in this box or below it, whose element has the id; null when none has.
		/// </summary>
		public virtual LayoutBox FindById(string id)
		{
			if (id == null)
			{
				return null;
			}
			if (id.Equals(Id()))
			{
				return this;
			}
			XP children = layout.zT();
			for (int i = 0; i < children.size(); i++)
			{
				LayoutBox found = ((LayoutBox)children.@get(i)).FindById(id);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// Splits a space-separated attribute list into one entry per position; missing
		/// positions repeat the last entry. A null list gives null entries.
		/// </summary>
		public virtual string[] SplitAttributeList(string list, int count)
		{
			string[] result = new string[count];
			if (list == null)
			{
				return result;
			}
			string[] parts = WJ.eL(list).Split(new char[] { ' ', '\t', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < count; i++)
			{
				if (parts.Length == 0)
				{
					break;
				}
				result[i] = i < parts.Length ? parts[i] : parts[parts.Length - 1];
			}
			return result;
		}

		/// <summary>
		/// Like SplitAttributeList, with every entry turned into pixels for the font size.
		/// </summary>
		public virtual int[] AttributeListToPixels(string list, int count, double size)
		{
			string[] values = SplitAttributeList(list, count);
			int[] result = new int[count];
			for (int i = 0; i < count; i++)
			{
				result[i] = (int)M.dv(values[i], size);
			}
			return result;
		}
	}
}
