using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;

namespace quaberia
{
	/// <summary>
	/// The canvas that draws a laid-out formula with System.Drawing
	/// (MathMLFormula.drawFormula makes one from the root box; MathMLFormulaControl shows its
	/// bitmap). It also measures text runs (DR) and images (JR) for the layout boxes.
	/// Each box is drawn at its position inside its parent's content: first its decorations
	/// (background, borders, guides) from the box's corner, then its drawables and its children
	/// from the corner of its content. An mphantom box is not drawn; a stretched operator is
	/// drawn by its outline alone, without the text it had before it was stretched.
	/// </summary>
	public class QuabeRiaCanvas
	{
		/// <summary>
		/// Where the superscript line sits below the top of the letters, as a part of the font
		/// size: a superscript's centre line meets it.
		/// </summary>
		private const double SuperscriptRaise = 0.58;

		/// <summary>
		/// Font families read from single font files, by file path, for fonts whose name is not
		/// found among the registered ones.
		/// </summary>
		private static Hashtable fileFamilies = new Hashtable();

		/// <summary>
		/// The collections those families come from, kept so the families stay usable.
		/// </summary>
		private static ArrayList fileCollections = new ArrayList();

		private static object fontLock = new object();

		private LayoutBox layout;

		public QuabeRiaCanvas(LayoutBox layout)
		{
			this.layout = layout;
		}

		/// <summary>
		/// Draws the formula on a new bitmap of the size of the root box (at least 1 x 1) with a
		/// transparent background.
		/// </summary>
		public virtual Bitmap drawImage()
		{
			int width = Math.Max(1, layout.Ou());
			int height = Math.Max(1, layout.Pu());
			Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.Clear(Color.Transparent);
				g.TextRenderingHint = TextRenderingHint.AntiAlias;
				DrawBox(g, layout, -layout.CU(), -layout.EU());
			}
			return bitmap;
		}

		private static void DrawBox(Graphics g, LayoutBox box, int originX, int originY)
		{
			if (box.GetElement() is PhantomElement)
			{
				return;
			}
			int x = originX + box.CU();
			int y = originY + box.EU();
			DrawItems(g, box.Decorations(), x, y);
			int contentX = x + box.ContentLeft();
			int contentY = y + box.ContentTop();
			MathLayoutManager content = box.GetLayout();
			DrawItems(g, content.dD(), contentX, contentY);
			if (box.IsStretched())
			{
				return;
			}
			XP children = content.zT();
			for (int i = 0; i < children.size(); i++)
			{
				DrawBox(g, (LayoutBox)children.@get(i), contentX, contentY);
			}
		}

		private static void DrawItems(Graphics g, XP items, int x, int y)
		{
			for (int i = 0; i < items.size(); i++)
			{
				Drawable item = (Drawable)items.@get(i);
				g.SmoothingMode = item.KW() ? SmoothingMode.AntiAlias : SmoothingMode.None;
				if (item is TextRun)
				{
					DrawText(g, (TextRun)item, x, y);
				}
				else if (item is LineDrawable)
				{
					DrawLine(g, (LineDrawable)item, x, y);
				}
				else if (item is RectangleDrawable)
				{
					DrawRectangle(g, (RectangleDrawable)item, x, y);
				}
				else if (item is EllipseDrawable)
				{
					DrawEllipse(g, (EllipseDrawable)item, x, y);
				}
				else if (item is PathDrawable)
				{
					DrawPath(g, (PathDrawable)item, x, y);
				}
				else if (item is ImageDrawable)
				{
					DrawPicture(g, (ImageDrawable)item, x, y);
				}
			}
			g.SmoothingMode = SmoothingMode.None;
		}

		private static Color ToColor(RgbColor color)
		{
			if (color == null)
			{
				return Color.Black;
			}
			return Color.FromArgb(color.sK() & 255, color.tK() & 255, color.uK() & 255);
		}

		private static void DrawText(Graphics g, TextRun item, int x, int y)
		{
			string text = item.kq();
			if (text == null || text.Length == 0)
			{
				return;
			}
			Font font = CreateFont(item.cP(), item.eP());
			try
			{
				using (SolidBrush brush = new SolidBrush(ToColor(item.Lt())))
				using (StringFormat format = TextFormat())
				{
					float left = x + item.CU();
					float top = y + item.EU();
					GraphicsState state = null;
					if (item.iX())
					{
						// Mirrored (right-to-left) glyphs are flipped about the middle of the run.
						state = g.Save();
						g.TranslateTransform(2 * left + item.Ou(), 0);
						g.ScaleTransform(-1, 1);
					}
					lock (fontLock)
					{
						// Font families are shared between threads that draw at the same time.
						g.DrawString(text, font, brush, left, top + item.cX(), format);
					}
					if (state != null)
					{
						g.Restore(state);
					}
				}
			}
			finally
			{
				font.Dispose();
			}
		}

		private static void DrawLine(Graphics g, LineDrawable line, int x, int y)
		{
			string style = line.hE();
			if ("none".Equals(style) || "hidden".Equals(style) || line.Zv() <= 0)
			{
				return;
			}
			using (Pen pen = new Pen(ToColor(line.zW()), line.Zv()))
			{
				if ("dashed".Equals(style))
				{
					pen.DashStyle = DashStyle.Dash;
				}
				else if ("dotted".Equals(style))
				{
					pen.DashStyle = DashStyle.Dot;
				}
				g.DrawLine(pen, x + line.CU(), y + line.EU(), x + line.OW(), y + line.QW());
			}
		}

		/// <summary>
		/// A rectangle: filled when the fill flag is on, outlined when it has a line width; the
		/// outline stays inside the rectangle, with rounded corners when a corner radius is set.
		/// </summary>
		private static void DrawRectangle(Graphics g, RectangleDrawable shape, int x, int y)
		{
			int left = x + shape.CU();
			int top = y + shape.EU();
			int width = shape.Ou();
			int height = shape.Pu();
			int lineWidth = shape.getIndex();
			int radius = shape.getCount();
			if (shape.isSelected() && shape.getSecondPart() != null)
			{
				using (SolidBrush brush = new SolidBrush(ToColor(shape.getSecondPart())))
				{
					if (radius > 0)
					{
						using (GraphicsPath path = RoundedRectangle(left, top, width, height, radius))
						{
							g.FillPath(brush, path);
						}
					}
					else
					{
						g.FillRectangle(brush, left, top, width, height);
					}
				}
			}
			if (lineWidth > 0)
			{
				float half = lineWidth / 2f;
				using (Pen pen = new Pen(ToColor(shape.getFirstPart()), lineWidth))
				{
					if (radius > 0)
					{
						SmoothingMode mode = g.SmoothingMode;
						g.SmoothingMode = SmoothingMode.AntiAlias;
						using (GraphicsPath path = RoundedRectangle(left + half, top + half, width - lineWidth, height - lineWidth, radius))
						{
							g.DrawPath(pen, path);
						}
						g.SmoothingMode = mode;
					}
					else
					{
						g.DrawRectangle(pen, left + half, top + half, width - lineWidth, height - lineWidth);
					}
				}
			}
		}

		private static GraphicsPath RoundedRectangle(float left, float top, float width, float height, float radius)
		{
			GraphicsPath path = new GraphicsPath();
			float diameter = Math.Min(2 * radius, Math.Min(width, height));
			if (diameter <= 0)
			{
				path.AddRectangle(new RectangleF(left, top, Math.Max(width, 1), Math.Max(height, 1)));
				return path;
			}
			path.AddArc(left, top, diameter, diameter, 180, 90);
			path.AddArc(left + width - diameter, top, diameter, diameter, 270, 90);
			path.AddArc(left + width - diameter, top + height - diameter, diameter, diameter, 0, 90);
			path.AddArc(left, top + height - diameter, diameter, diameter, 90, 90);
			path.CloseFigure();
			return path;
		}

		/// <summary>
		/// An ellipse around the centre (CU, EU) with the two radii; filled and/or outlined.
		/// </summary>
		private static void DrawEllipse(Graphics g, EllipseDrawable shape, int x, int y)
		{
			float centerX = x + shape.CU();
			float centerY = y + shape.EU();
			float radiusX = shape.CW();
			float radiusY = shape.EW();
			SmoothingMode mode = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			if (shape.xW() && shape.AW() != null)
			{
				using (SolidBrush brush = new SolidBrush(ToColor(shape.AW())))
				{
					g.FillEllipse(brush, centerX - radiusX, centerY - radiusY, 2 * radiusX, 2 * radiusY);
				}
			}
			if (shape.Zv() > 0)
			{
				using (Pen pen = new Pen(ToColor(shape.zW()), shape.Zv()))
				{
					g.DrawEllipse(pen, centerX - radiusX, centerY - radiusY, 2 * radiusX, 2 * radiusY);
				}
			}
			g.SmoothingMode = mode;
		}

		/// <summary>
		/// A glyph outline (stretched operators, radical signs): the Move, Line and Quad segments
		/// make closed figures that are filled.
		/// </summary>
		private static void DrawPath(Graphics g, PathDrawable shape, int x, int y)
		{
			XP segments = shape.ZW();
			if (segments.size() == 0)
			{
				return;
			}
			using (GraphicsPath path = new GraphicsPath(FillMode.Winding))
			{
				PointF current = new PointF(x, y);
				bool open = false;
				for (int i = 0; i < segments.size(); i++)
				{
					SP segment = (SP)segments.@get(i);
					PointF point = new PointF((float)(x + segment.CU()), (float)(y + segment.EU()));
					string kind = segment.hE();
					if ("Move".Equals(kind))
					{
						if (open)
						{
							path.CloseFigure();
						}
						path.StartFigure();
						open = true;
						current = point;
					}
					else if ("Line".Equals(kind))
					{
						path.AddLine(current, point);
						current = point;
					}
					else if ("Quad".Equals(kind))
					{
						// x, y hold the control point and x1, y1 the end point; the quadratic
						// curve is added as the equivalent cubic one.
						PointF end = new PointF((float)(x + segment.SW()), (float)(y + segment.UW()));
						PointF first = new PointF(current.X + 2f / 3f * (point.X - current.X), current.Y + 2f / 3f * (point.Y - current.Y));
						PointF second = new PointF(end.X + 2f / 3f * (point.X - end.X), end.Y + 2f / 3f * (point.Y - end.Y));
						path.AddBezier(current, first, second, end);
						current = end;
					}
				}
				if (open)
				{
					path.CloseFigure();
				}
				SmoothingMode mode = g.SmoothingMode;
				g.SmoothingMode = SmoothingMode.AntiAlias;
				using (SolidBrush brush = new SolidBrush(ToColor(shape.Lt())))
				{
					g.FillPath(brush, path);
				}
				g.SmoothingMode = mode;
			}
		}

		private static void DrawPicture(Graphics g, ImageDrawable picture, int x, int y)
		{
			if (picture.hw() == null)
			{
				return;
			}
			Bitmap image = FontLoader.getImage(picture.hw());
			if (image == null)
			{
				return;
			}
			lock (image)
			{
				g.DrawImage(image, x + picture.CU(), y + picture.EU(), picture.Ou(), picture.Pu());
			}
		}

		private static StringFormat TextFormat()
		{
			StringFormat format = (StringFormat)StringFormat.GenericTypographic.Clone();
			format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
			return format;
		}

		/// <summary>
		/// The style of a font file record: bold and/or italic from its style name.
		/// </summary>
		private static FontStyle StyleOf(FontFile font)
		{
			FontStyle style = FontStyle.Regular;
			string name = font == null ? null : font.tI();
			if (name != null)
			{
				name = name.ToLower();
				if (name.IndexOf("bold") > -1)
				{
					style |= FontStyle.Bold;
				}
				if (name.IndexOf("italic") > -1)
				{
					style |= FontStyle.Italic;
				}
			}
			return style;
		}

		/// <summary>
		/// The family of a font file record: the registered family of that name; else the family
		/// read from the record's font file; else an installed family of that name; else the
		/// generic serif family. A family the graphics library cannot use (some libraries cannot
		/// measure fonts of a private collection) is passed over.
		/// </summary>
		private static FontFamily FamilyOf(FontFile font)
		{
			if (font != null)
			{
				string name = font.VS();
				if (name != null)
				{
					FontFamily[] families = FontLoader.naa.Families;
					for (int i = 0; i < families.Length; i++)
					{
						if (string.Compare(families[i].Name, name, StringComparison.OrdinalIgnoreCase) == 0 && Usable(families[i]))
						{
							return families[i];
						}
					}
				}
				string path = font.XS();
				if (path != null)
				{
					if (!fileFamilies.ContainsKey(path))
					{
						FontFamily fromFile = null;
						try
						{
							PrivateFontCollection collection = new PrivateFontCollection();
							collection.AddFontFile(path);
							if (collection.Families.Length > 0 && Usable(collection.Families[0]))
							{
								fromFile = collection.Families[0];
								fileCollections.Add(collection);
							}
						}
						catch (Exception)
						{
							fromFile = null;
						}
						fileFamilies[path] = fromFile;
					}
					if (fileFamilies[path] != null)
					{
						return (FontFamily)fileFamilies[path];
					}
				}
				if (name != null)
				{
					try
					{
						FontFamily installed = new FontFamily(name);
						if (Usable(installed))
						{
							return installed;
						}
					}
					catch (ArgumentException)
					{
					}
				}
			}
			return FontFamily.GenericSerif;
		}

		/// <summary>
		/// Whether the metrics of the family can be read in some style it has.
		/// </summary>
		private static bool Usable(FontFamily family)
		{
			FontStyle[] styles = { FontStyle.Regular, FontStyle.Italic, FontStyle.Bold, FontStyle.Bold | FontStyle.Italic };
			for (int i = 0; i < styles.Length; i++)
			{
				try
				{
					if (family.IsStyleAvailable(styles[i]) && family.GetEmHeight(styles[i]) > 0)
					{
						return true;
					}
				}
				catch (ArgumentException)
				{
					return false;
				}
			}
			return false;
		}

		/// <summary>
		/// A font for the record at the size in pixels, in the record's style when the family has
		/// it, else in the first style the family has.
		/// </summary>
		private static Font CreateFont(FontFile record, int size)
		{
			FontFamily family;
			FontStyle style;
			return CreateFont(record, size, out family, out style);
		}

		/// <summary>
		/// As CreateFont, also giving the family and style used (the family of a font read from a
		/// file is not found again by name through the font).
		/// </summary>
		private static Font CreateFont(FontFile record, int size, out FontFamily family, out FontStyle style)
		{
			lock (fontLock)
			{
				family = FamilyOf(record);
				style = StyleOf(record);
				if (!family.IsStyleAvailable(style))
				{
					FontStyle[] others = { FontStyle.Regular, FontStyle.Italic, FontStyle.Bold, FontStyle.Bold | FontStyle.Italic };
					for (int i = 0; i < others.Length; i++)
					{
						if (family.IsStyleAvailable(others[i]))
						{
							style = others[i];
							break;
						}
					}
				}
				return new Font(family, Math.Max(1, size), style, GraphicsUnit.Pixel);
			}
		}

		/// <summary>
		/// Measures a text run for the layout: width (Ou), height (Pu), the top of the letters
		/// (cX, 0), ascent (eX), descent (gX) and the superscript line (KT), all in pixels.
		/// </summary>
		public static void MeasureTextRun(TextRun item)
		{
			string text = item.kq();
			if (text == null)
			{
				text = "";
			}
			FontFamily family;
			FontStyle style;
			Font font = CreateFont(item.cP(), item.eP(), out family, out style);
			try
			{
				double em = family.GetEmHeight(style);
				int ascent = (int)Math.Ceiling(font.Size * family.GetCellAscent(style) / em);
				int descent = (int)Math.Ceiling(font.Size * family.GetCellDescent(style) / em);
				float width = 0;
				if (text.Length > 0)
				{
					lock (fontLock)
					{
						using (Bitmap scratch = new Bitmap(1, 1))
						using (Graphics g = Graphics.FromImage(scratch))
						using (StringFormat format = TextFormat())
						{
							g.TextRenderingHint = TextRenderingHint.AntiAlias;
							width = g.MeasureString(text, font, new PointF(0, 0), format).Width;
						}
					}
				}
				item.jw((int)Math.Ceiling(width));
				item.kw(ascent + descent);
				item.dX(0);
				item.fX(ascent);
				item.hX(descent);
				item.LT(Math.Max(0, ascent - (int)(item.eP() * SuperscriptRaise)));
			}
			finally
			{
				font.Dispose();
			}
		}

		/// <summary>
		/// Gives an image drawable the size it lacks from the image it names: the natural size
		/// when neither is set, else the missing side in the image's proportions. An image that
		/// did not load leaves the drawable as it is.
		/// </summary>
		public static void MeasureImage(ImageDrawable picture)
		{
			if (picture.hw() == null)
			{
				return;
			}
			Bitmap image = FontLoader.getImage(picture.hw());
			if (image == null)
			{
				return;
			}
			int imageWidth;
			int imageHeight;
			lock (image)
			{
				imageWidth = image.Width;
				imageHeight = image.Height;
			}
			if (imageWidth <= 0 || imageHeight <= 0)
			{
				return;
			}
			if (picture.Ou() <= 0 && picture.Pu() <= 0)
			{
				picture.jw(imageWidth);
				picture.kw(imageHeight);
			}
			else if (picture.Ou() <= 0)
			{
				picture.jw(picture.Pu() * imageWidth / imageHeight);
			}
			else if (picture.Pu() <= 0)
			{
				picture.kw(picture.Ou() * imageHeight / imageWidth);
			}
		}
	}
}
