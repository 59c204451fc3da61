/*
 * Draws stretchy operator glyphs from text definitions looked up in OperatorTables. GW parses a
 * definition into mirror and stretch flags, a view size and path specs, converts each point into
 * the target rectangle with ToPoint, and adds path and ellipse drawables to the list from dD(). Pu
 * computes a scaled value from the same view-size field without drawing anything. IW and JW are
 * fixed wrappers that call GW for one glyph; IW also adds an extra outline path.
 */
using System;

namespace quaberia
{
	/// <summary>
	/// <p>
	/// 機能概要: mo要素の描画を行う
	/// </p>
	/// </summary>
	public class StretchyGlyphs
	{
		/// <summary>
		/// Example: a size field "10/20" with r.Ou() 5 and r.Pu() 20 gives scale max(2, 1) = 2 and
		/// returns 20 / 2 = 10; -1 means there is no table entry.
		/// </summary>
		public static double Pu(string c, DoubleRect r)
		{
			string[] parts = OperatorTables.Tu(c);
			if (parts == null)
			{
				return -1;
			}
			string size = parts[2];
			string[] dims = size.Split('/');
			double width = FN.RR(dims[0], 0);
			double height = FN.RR(dims[1], 0);
			double scale = System.Math.Max(width / r.Ou(), height / r.Pu());
			return height / scale;
		}

		public static bool GW(MathLayoutManager W9, string c, DoubleRect r, StyleContext uX, String dir)
		{
			// Only null and strings longer than one character are rejected here; a missing table
			// entry also returns false, and true is returned once a definition exists, even if it
			// has no path tokens.
			if (c == null || c.Length > 1)
			{
				return false;
			}
			string definition = OperatorTables.Uu(c);
			if (definition == null)
			{
				return false;
			}
			string[] tokens = definition.Split(' ');
			bool symV = false;
			bool symH = false;
			bool stretchV = false;
			bool stretchH = false;
			// A sym or eq kind marks an alias: the mirror flags come from its suffix (V, H, or B
			// for both, while plain "eq" sets none), and tokens[2] names the definition that is
			// actually drawn.
			if (tokens[1].StartsWith("sym") || tokens[1].Equals("eq") || tokens[1].StartsWith("eqs"))
			{
				if (tokens[1].Equals("symV") || tokens[1].Equals("eqsV"))
				{
					symV = true;
				}
				if (tokens[1].Equals("symH") || tokens[1].Equals("eqsH"))
				{
					symH = true;
				}
				if (tokens[1].Equals("symB") || tokens[1].Equals("eqsB"))
				{
					symV = true;
					symH = true;
				}
				definition = OperatorTables.Wu(tokens[2]);
				tokens = definition.Split(' ');
			}
			if (tokens[1].Equals("SV"))
			{
				stretchV = true;
			}
			else if (tokens[1].Equals("SH"))
			{
				stretchH = true;
			}
			else if (tokens[1].Equals("SB"))
			{
				stretchV = true;
				stretchH = true;
			}
			// "rtl" toggles symV, which mirrors x coordinates in ToPoint, so a glyph already
			// mirrored that way is drawn unmirrored.
			if ("rtl".Equals(dir))
			{
				symV = !symV;
			}
			string[] viewSize = tokens[2].Split('/');
			// The larger ratio gives one uniform scale for ellipse radii; e.g. view "10/100" in an
			// r with Ou() 10 and Pu() 200 gives max(1, 0.5) = 1.
			double scale = System.Math.Max(FN.RR(viewSize[0], 0) / r.Ou(), FN.RR(viewSize[1], 0) / r.Pu());
			RgbColor color = F.Lt(uX.Lt(), 0);
			for (int index = 3; index < tokens.Length; index++)
			{
				if (tokens[index].StartsWith("P{"))
				{
					// Strips the leading "P{" and the last character; the first comma-separated
					// segment is the start point, and each later one begins with a two-character
					// tag (C:, L: or R:) that Substring(2) removes.
					string pathSpec = tokens[index].Substring(2, tokens[index].Length - 3);
					string[] segments = pathSpec.Split(',');
					string[] start = segments[0].Split('/');
					DoublePoint startPoint = ToPoint(start[0], start[1], symV, symH, stretchV, stretchH, viewSize, r);
					PathDrawable path = new PathDrawable(color);
					path.kw((int)(r.EU() + r.Pu()));
					path.jw((int)(r.CU() + r.Ou()));
					path.WW(startPoint.CU(), startPoint.EU());
					for (int segmentIndex = 1; segmentIndex < segments.Length; segmentIndex++)
					{
						string coords = segments[segmentIndex].Substring(2);
						string[] values = coords.Split('/');
						if (segments[segmentIndex].StartsWith("C:"))
						{
							DoublePoint control = ToPoint(values[0], values[1], symV, symH, stretchV, stretchH, viewSize, r);
							DoublePoint end = ToPoint(values[2], values[3], symV, symH, stretchV, stretchH, viewSize, r);
							path.XW(control.CU(), control.EU(), end.CU(), end.EU());
						}
						else if (segments[segmentIndex].StartsWith("L:"))
						{
							DoublePoint lineEnd = ToPoint(values[0], values[1], symV, symH, stretchV, stretchH, viewSize, r);
							path.YW(lineEnd.CU(), lineEnd.EU());
						}
						else if (segments[segmentIndex].StartsWith("R:"))
						{
							// R: segments hold x/y/radius and become filled ellipses added to dD()
							// immediately, so they sit before the path, which is added after its
							// last segment.
							double radius = FN.RR(values[2], 0);
							DoublePoint center = ToPoint(values[0], values[1], symV, symH, stretchV, stretchH, viewSize, r);
							EllipseDrawable dot = new EllipseDrawable();
							dot.yW(true);
							dot.BW(color);
							dot.DU((int)center.CU());
							dot.FU((int)center.EU());
							dot.DW((int)(radius / scale));
							dot.FW((int)(radius / scale));
							W9.dD().add(dot);
						}
					}
					W9.dD().add(path);
				}
			}
			return true;
		}

		/// <summary>
		/// Maps one view-space point into r: y is flipped unless symH is set, and x is flipped when
		/// symV is set. With vertical stretch the uniform scale is used, and points whose py
		/// exceeds half the view height are shifted by the spare height; e.g. view height 100,
		/// scale 1 and r.Pu() 150 give a spare of 50, so py 80 lands at EU() + 130 and py 20 at
		/// EU() + 20.
		/// </summary>
		private static DoublePoint ToPoint(string x, string y, bool symV, bool symH, bool sv, bool sh, string[] viewSize, DoubleRect r)
		{
			double viewWidth = FN.RR(viewSize[0], 0);
			double viewHeight = FN.RR(viewSize[1], 0);
			double px = FN.RR(x, 0);
			double py = FN.RR(y, 0);
			double scaleX = viewWidth / r.Ou();
			double scaleY = viewHeight / r.Pu();
			double scale = System.Math.Max(scaleX, scaleY);
			if (sv)
			{
				// When both stretch flags are set, only one axis stretches: horizontal if scaleX <
				// scaleY, otherwise vertical.
				if (sh && scaleX < scaleY)
				{
					sv = false;
				}
			}
			if (!symH)
			{
				py = viewHeight - py;
			}
			if (symV)
			{
				px = viewWidth - px;
			}
			if (sv)
			{
				double extraHeight = r.Pu() - viewHeight / scale;
				if (extraHeight > 0 && py > viewHeight / 2)
				{
					return new DoublePoint(r.CU() + px / scale, r.EU() + py / scale + extraHeight);
				}
				else
				{
					return new DoublePoint(r.CU() + px / scale, r.EU() + py / scale);
				}
			}
			else if (sh)
			{
				double extraWidth = r.Ou() - viewWidth / scale;
				if (extraWidth > 0 && px > viewWidth / 2)
				{
					return new DoublePoint(r.CU() + px / scale + extraWidth, r.EU() + py / scale);
				}
				else
				{
					return new DoublePoint(r.CU() + px / scale, r.EU() + py / scale);
				}
			}
			else
			{
				// Without stretch, each axis uses its own ratio, so the glyph is scaled
				// non-uniformly to fill r exactly.
				return new DoublePoint(r.CU() + px / scaleX, r.EU() + py / scaleY);
			}
		}

		public static int IW(MathLayoutManager W9, DoubleRect b, StyleContext uX, int Fda, RgbColor K7, int w)
		{
			string glyph = ")";
			DoubleRect box = new DoubleRect(b.CU(), b.EU(), w, b.Pu());
			GW(W9, glyph, box, uX, "ltr");
			int offset = 0;
			// The gap is one twentieth of b.Pu(), e.g. 2 for 40; offset stays 0, and the method
			// returns w unchanged.
			double gap = b.Pu() / 20d;
			PathDrawable path = new PathDrawable(K7);
			path.WW(b.CU(), b.EU() + offset);
			// The path goes out in x at the starting y, moves by Fda in y, then comes back to x +
			// 0.8 * Fda; it is left open.
			path.YW(b.CU() + gap + b.Ou() + w - Fda, b.EU() + offset);
			path.YW(b.CU() + gap + b.Ou() + w - Fda, b.EU() + offset + Fda);
			path.YW(b.CU() + 0.8 * Fda, b.EU() + offset + Fda);
			path.jw((int)(gap + b.Ou() + w - Fda));
			W9.dD().add(path);
			return w;
		}

		public static void JW(MathLayoutManager W9, DoubleRect b, StyleContext uX, string dir)
		{
			// The glyph box is 11 percent wider than b and starts at b.
			string glyph = E.Ft("644");
			DoubleRect box = new DoubleRect(b.CU(), b.EU(), b.Ou() * 1.11, b.Pu());
			// dir is passed through, so "rtl" toggles symV for this glyph; as in IW, the bool
			// result of GW is ignored.
			GW(W9, glyph, box, uX, dir);
		}
	}
}
