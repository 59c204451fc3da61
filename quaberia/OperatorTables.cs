namespace quaberia
{
	/// <summary>
	/// The operator tables.
	/// The operator dictionary gives, for an operator text, the OperatorEntry entry that OperatorElement reads: two hex
	/// digits of flags (1 fence, 2 large operator, 4 movable limits, 8 separator, 16 symmetric)
	/// followed by one six-character record per form (OperatorForm: form p/i/o, left and right space in
	/// eighteenths of an em, two-digit priority, and a digit with 1 for an accent and 2 for a
	/// stretchy operator). The first record is the form used when nothing chooses another.
	/// The glyph table gives the outlines StretchyGlyphs draws for stretched operators: the character, how it
	/// stretches (SV vertically, ContentIdentifierElement horizontally, or symV/symH: the mirror image of the glyph
	/// named next), the view box "width/height" (y upwards) and closed paths P{x/y,L:x/y,C:IsTextStyleLargeOperator/cy/x/y}.
	/// A stretched glyph keeps its proportions and grows in its middle: the parts beyond the middle
	/// of the view box move out by the extra length.
	/// </summary>
	public static class OperatorTables
	{
		/// <summary>
		/// Operator texts and their entries.
		/// </summary>
		private static readonly string[] dictionary =
		{
			// fences
			"(", "11p00012o00012",
			")", "11o00012p00012",
			"[", "11p00012o00012",
			"]", "11o00012p00012",
			"{", "11p00012o00012",
			"}", "11o00012p00012",
			"|", "11p00012o00012i55012",
			"\u2016", "11p00012o00012",
			"\u27E8", "11p00012",
			"\u27E9", "11o00012",
			"\u2308", "11p00012",
			"\u2309", "11o00012",
			"\u230A", "11p00012",
			"\u230B", "11o00012",
			// separators
			",", "08i03030",
			";", "08i03030",
			"\u2063", "08i00000",
			// relations
			"=", "00i55260",
			"<", "00i55260",
			">", "00i55260",
			"\u2264", "00i55260",
			"\u2265", "00i55260",
			"\u2260", "00i55260",
			"\u2248", "00i55260",
			"\u2261", "00i55260",
			"\u223C", "00i55260",
			"\u2243", "00i55260",
			"\u2245", "00i55260",
			"\u221D", "00i55260",
			"\u226A", "00i55260",
			"\u226B", "00i55260",
			"\u2208", "00i55260",
			"\u2209", "00i55260",
			"\u220B", "00i55260",
			"\u2282", "00i55260",
			"\u2283", "00i55260",
			"\u2286", "00i55260",
			"\u2287", "00i55260",
			"\u22A5", "00i55260",
			"\u2225", "00i55260",
			"\u2223", "00i55260",
			"\u2234", "00i55260",
			"\u2235", "00i55260",
			":", "00i33260",
			"\u2192", "00i55262o00003",
			"\u2190", "00i55262o00003",
			"\u2194", "00i55262o00003",
			"\u21D2", "00i55260",
			"\u21D0", "00i55260",
			"\u21D4", "00i55260",
			"\u21A6", "00i55260",
			"\u27F6", "00i55260",
			"\u27F5", "00i55260",
			"\u27F7", "00i55260",
			// additive and multiplicative
			"+", "00i44270p00270",
			"-", "00i44270p00270",
			"\u2212", "00i44270p00270",
			"\u00B1", "00i44270p00270",
			"\u2213", "00i44270p00270",
			"\u222A", "00i44270",
			"\u2229", "00i44270",
			"\u2228", "00i44270",
			"\u2227", "00i44270",
			"\u2216", "00i44270",
			"\u00D7", "00i44390",
			"\u00F7", "00i44390",
			"\u22C5", "00i44390",
			"\u00B7", "00i44390",
			"\u2218", "00i44390",
			"\u2217", "00i44390",
			"*", "00i44390",
			"\u2295", "00i44390",
			"\u2297", "00i44390",
			"/", "00i11390",
			// prefix and postfix
			"\u00AC", "00p00400",
			"\u2200", "00p03400",
			"\u2203", "00p03400",
			"\u2202", "00p00400",
			"\u2207", "00p00400",
			"\u2220", "00p00400",
			"!", "00o00500",
			"'", "00o00500",
			"\u2032", "00o00500",
			"\u2033", "00o00500",
			"%", "00o00500",
			"\u00B0", "00o00500",
			// large operators
			"\u2211", "16p03010",
			"\u220F", "16p03010",
			"\u2210", "16p03010",
			"\u22C2", "16p03010",
			"\u22C3", "16p03010",
			"\u22C1", "16p03010",
			"\u22C0", "16p03010",
			"\u2A01", "16p03010",
			"\u2A02", "16p03010",
			"\u222B", "12p03010",
			"\u222C", "12p03010",
			"\u222D", "12p03010",
			"\u222E", "12p03010",
			// accents
			"\u00AF", "00o00003",
			"\u203E", "00o00003",
			"_", "00o00003",
			"^", "00o00001",
			"\u02C6", "00o00001",
			"~", "00o00001",
			"\u02DC", "00o00001",
			"\u02D9", "00o00001",
			"\u00A8", "00o00001",
			"\u02C7", "00o00001",
			"\u02D8", "00o00001",
			"\u20D7", "00o00001",
			// invisible and ordinary
			"\u2061", "00i00000",
			"\u2062", "00i00000",
			"\u2064", "00i00000",
			".", "00i00000",
			"\u2026", "00i00000",
			"\u22EF", "00i00000",
			"\u22EE", "00i00000",
			"\u22F1", "00i00000",
			"\u221E", "00i00000",
		};

		/// <summary>
		/// The entry of an operator that is not in the dictionary: infix, thick spaces.
		/// </summary>
		private static readonly string defaultEntry = "00i55000";

		/// <summary>
		/// The operators a text is split at when it is turned into tokens, separated by ';'; "&amp;"
		/// (and "&amp;&amp;") separates the cells of a matrix row.
		/// </summary>
		private static readonly string operatorList =
			"&&;&;+;-;=;<;>;(;);[;];,;:;!;|;/;*;'" +
			";\u2212;\u00D7;\u00F7;\u00B1;\u2213;\u22C5;\u00B7;\u2218;\u2217;\u2264;\u2265;\u2260;\u2248;\u2261;\u223C;\u2243" +
			";\u2245;\u221D;\u226A;\u226B;\u2208;\u2209;\u220B;\u2282;\u2283;\u2286;\u2287;\u222A;\u2229;\u2228;\u2227;\u2216" +
			";\u2295;\u2297;\u22A5;\u2225;\u2234;\u2235;\u2192;\u2190;\u2194;\u21D2;\u21D0;\u21D4;\u21A6;\u27F6;\u27F5;\u27F7" +
			";\u2200;\u2203;\u00AC;\u2211;\u220F;\u222B;\u222C;\u222D;\u222E;\u22C2;\u22C3;\u2026;\u22EF;\u221E";

		/// <summary>
		/// Stretchy glyph outlines.
		/// </summary>
		private static readonly string[] glyphs =
		{
			"( SV 300/1000 P{280/1000,C:20/880/20/560,L:20/440,C:20/120/280/0,L:300/20,C:80/150/80/440,L:80/560,C:80/850/300/980}",
			") symV (",
			"[ SV 220/1000 P{0/1000,L:220/1000,L:220/950,L:55/950,L:55/50,L:220/50,L:220/0,L:0/0}",
			"] symV [",
			"{ SV 350/1000 P{350/1000,C:160/1000/160/850,L:160/600,C:160/500/20/500,C:160/500/160/400,L:160/150,C:160/0/350/0,L:350/50,C:210/50/210/160,L:210/420,C:210/500/110/500,C:210/500/210/580,L:210/840,C:210/950/350/950}",
			"} symV {",
			"| SV 80/1000 P{25/1000,L:55/1000,L:55/0,L:25/0}",
			"\u2016 SV 200/1000 P{25/1000,L:55/1000,L:55/0,L:25/0} P{145/1000,L:175/1000,L:175/0,L:145/0}",
			"\u2308 SV 220/1000 P{0/1000,L:220/1000,L:220/950,L:55/950,L:55/0,L:0/0}",
			"\u2309 symV \u2308",
			"\u230A SV 220/1000 P{0/1000,L:55/1000,L:55/50,L:220/50,L:220/0,L:0/0}",
			"\u230B symV \u230A",
			"\u221A SV 600/1000 P{0/430,L:100/480,L:250/140,L:540/1000,L:600/1000,L:280/0,L:220/0,L:70/400}",
			"\u2192 SH 1000/300 P{0/130,L:880/130,L:760/20,L:800/0,L:1000/150,L:800/300,L:760/280,L:880/170,L:0/170}",
			"\u2190 symV \u2192",
			"\u2194 SH 1000/300 P{0/150,L:200/0,L:240/20,L:120/130,L:880/130,L:760/20,L:800/0,L:1000/150,L:800/300,L:760/280,L:880/170,L:120/170,L:240/280,L:200/300}",
			"\u203E SH 1000/100 P{0/0,L:1000/0,L:1000/100,L:0/100}",
			"\u00AF symH \u203E",
			"_ symH \u203E",
		};

		/// <summary>
		/// The dictionary entry of an operator, or null when it has none. Each call gives a new
		/// entry, since the element narrows it to its form.
		/// </summary>
		public static OperatorEntry Fu(string text)
		{
			for (int i = 0; i < dictionary.Length; i += 2)
			{
				if (dictionary[i].Equals(text))
				{
					return Entry(text, dictionary[i + 1]);
				}
			}
			return null;
		}

		/// <summary>
		/// The entry used for an operator that is not in the dictionary.
		/// </summary>
		public static OperatorEntry Iu()
		{
			return Entry(null, defaultEntry);
		}

		private static OperatorEntry Entry(string text, string code)
		{
			OperatorEntry entry = new OperatorEntry();
			entry.hI(text);
			entry.jH(code);
			return entry;
		}

		/// <summary>
		/// The operators text is split at, separated by ';'.
		/// </summary>
		public static string Eu()
		{
			return operatorList;
		}

		/// <summary>
		/// A space given in eighteenths of an em, in pixels for the font size.
		/// </summary>
		public static double Hu(int eighteenths, double fontSize)
		{
			return eighteenths * fontSize / 18.0;
		}

		/// <summary>
		/// The outline definition of a glyph as written in the table (it may refer to another
		/// glyph); null when the glyph has none.
		/// </summary>
		public static string Uu(string c)
		{
			for (int i = 0; i < glyphs.Length; i++)
			{
				string name = glyphs[i].Substring(0, glyphs[i].IndexOf(' '));
				if (name.Equals(c))
				{
					return glyphs[i];
				}
			}
			return null;
		}

		/// <summary>
		/// The definition a mirrored glyph refers to.
		/// </summary>
		public static string Wu(string name)
		{
			return Uu(name);
		}

		/// <summary>
		/// The parts of a glyph's own outline definition (a mirrored glyph gives those of the glyph
		/// it mirrors): character, kind, view box, paths. Null when the glyph has none.
		/// </summary>
		public static string[] Tu(string c)
		{
			string definition = Uu(c);
			if (definition == null)
			{
				return null;
			}
			string[] parts = definition.Split(' ');
			if (parts[1].StartsWith("sym") || parts[1].StartsWith("eq"))
			{
				definition = Wu(parts[2]);
				if (definition == null)
				{
					return null;
				}
				parts = definition.Split(' ');
			}
			return parts;
		}

		/// <summary>
		/// Whether the glyph stretches horizontally.
		/// </summary>
		public static bool Qu(string c)
		{
			string[] parts = Tu(c);
			return parts != null && (parts[1].Equals("SH") || parts[1].Equals("SB"));
		}

		/// <summary>
		/// Whether the glyph stretches vertically.
		/// </summary>
		public static bool Ru(string c)
		{
			string[] parts = Tu(c);
			return parts != null && (parts[1].Equals("SV") || parts[1].Equals("SB"));
		}

		/// <summary>
		/// Whether an operator sits on the baseline: one that stretches is centred on the axis
		/// instead.
		/// </summary>
		public static bool Cu(string c)
		{
			return !Ru(c) && !Qu(c);
		}

		/// <summary>
		/// The width of the glyph drawn at this height in its proportions; 0 without an outline.
		/// </summary>
		public static double Ou(string c, double height)
		{
			double[] box = ViewBox(c);
			if (box == null)
			{
				return 0;
			}
			return height * box[0] / box[1];
		}

		/// <summary>
		/// The height of the glyph drawn at this width in its proportions; 0 without an outline.
		/// </summary>
		public static double Pu(string c, double width)
		{
			double[] box = ViewBox(c);
			if (box == null)
			{
				return 0;
			}
			return width * box[1] / box[0];
		}

		private static double[] ViewBox(string c)
		{
			string[] parts = Tu(c);
			if (parts == null)
			{
				return null;
			}
			string[] size = parts[2].Split('/');
			double width = FN.RR(size[0], 0);
			double height = FN.RR(size[1], 0);
			if (width <= 0 || height <= 0)
			{
				return null;
			}
			return new double[] { width, height };
		}
	}
}
