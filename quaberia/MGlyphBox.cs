/*
 * Shows a glyph element as one image drawable, taking its source from hw() and its sizes from the
 * element's attributes, and measuring the image itself when width or height is missing. The box
 * has no children; its width, height and baseline all come from the image.
 */
namespace quaberia
{
	public class MGlyphBox : LayoutBox
	{
		private ImageDrawable img = new ImageDrawable();

		public MGlyphBox(MathMLElement element, LayoutBox parent) : base(element, parent)
		{
		}

		public override void BuildChildren()
		{
		GlyphElement v = (GlyphElement) GetElement();
		MathLayoutManager pn = GetLayout();
		img.iw(v.hw());
		if (v.lw() != null)
		{
			img.mw((int) M.dv(v.lw(), v.Tw().rI()));
		}
		if (v.Pu() != null)
		{
			img.kw((int) M.dv(v.Pu(), v.Tw().rI()));
		}
		if (v.Ou() != null)
		{
			img.jw((int) M.dv(v.Ou(), v.Tw().rI()));
		}
		// When width or height is unset, QuabeRiaCanvas.JR is called on the image.
		if (v.Pu() == null || v.Ou() == null)
		{
			QuabeRiaCanvas.MeasureImage(img);
		}
		// An image with zero width or height is not drawn, though the box still measures to that
		// size.
		if (img.Ou() > 0 && img.Pu() > 0)
		{
			pn.dD().@add(img);
		}
		}

		public override void LayOutChildren()
		{
		}

		public override void PlaceChildren()
		{
		}

		public override void MeasureWidth()
		{
		MathLayoutManager pn = GetLayout();
		pn.DT(img.Ou());
		}

		public override void MeasureHeight()
		{
		MathLayoutManager pn = GetLayout();
		pn.FT(img.Pu());
		}

		public override void FindBaseline()
		{
		GlyphElement v = (GlyphElement) GetElement();
		MathLayoutManager pn = GetLayout();
		// The baseline is the image height plus lw() converted relative to that height.
		int i = img.Pu() + (int) M.dv(v.lw(), img.Pu());
		pn.JT(i);
		}

		public override string GetText()
		{
		return "";
		}

	}

}
