// The formula font pack that the client downloads at login (HFSFD_FONTS_URL + "/hfsfd-pc/publish/fdMathLatex.zip",
// unpacked into %AppData%\pelrozo\MathFont; LatexBll.Inital hands its fonts/ and glyphs/ folders to the formula
// renderer). Built at each start from the DejaVu fonts of this machine (Debian packages fonts-dejavu-core and
// fonts-dejavu-extra, folder /usr/share/fonts/truetype/dejavu, or --fonts DIR) and stored where /static serves it:
//   fonts/fonts.properties             the families: one, "dejavu", also the default and the fallback list
//   fonts/dejavu/descriptor.properties one line per style: file|test character (hex)|family name;ranges
//   fonts/dejavu/*.ttf                 DejaVu Serif (normal, italic, bold, bold-italic), DejaVu Sans for what Serif lacks
//   glyphs/                            images named by <mglyph src>; none are needed
// The ranges are the characters each font file maps (its cmap), in the renderer's form ";<code / 256>:<low bytes>;".
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace LocalBackend
{
    public static class MathFonts
    {
        public const string Key = "hfsfd-pc/publish/fdMathLatex.zip";
        public static string FontDir = "/usr/share/fonts/truetype/dejavu";

        /// <summary>Descriptor key (style, "_suffix" for a second font of a style), file, family name.</summary>
        private static readonly string[][] styles =
        {
            new[] { "normal", "DejaVuSerif.ttf", "DejaVu Serif" },
            new[] { "italic", "DejaVuSerif-Italic.ttf", "DejaVu Serif" },
            new[] { "bold", "DejaVuSerif-Bold.ttf", "DejaVu Serif" },
            new[] { "bold-italic", "DejaVuSerif-BoldItalic.ttf", "DejaVu Serif" },
            new[] { "normal_sans", "DejaVuSans.ttf", "DejaVu Sans" },
        };

        public static void Build(string filesDir)
        {
            string zip = Path.Combine(filesDir, "ks3", "static", Key);
            var present = styles.Where(s => File.Exists(Path.Combine(FontDir, s[1]))).ToList();
            if (!present.Any(s => s[0] == "normal"))
            {
                Program.Log("math fonts: no {0} in {1}; /static/{2} is not served", styles[0][1], FontDir, Key);
                return;
            }
            StringBuilder descriptor = new StringBuilder("load_order=" + string.Join(",", present.Select(s => s[0])) + "\n");
            foreach (string[] s in present)
                descriptor.Append(s[0]).Append('=').Append(s[1]).Append("|41|").Append(s[2]).Append(Ranges(Path.Combine(FontDir, s[1]))).Append('\n');
            Directory.CreateDirectory(Path.GetDirectoryName(zip));
            string tmp = zip + ".tmp";
            File.Delete(tmp);
            using (ZipArchive z = ZipFile.Open(tmp, ZipArchiveMode.Create))
            {
                Text(z, "fonts/fonts.properties", "availableFontFamilies=dejavu\ndefaultFontFamily=dejavu\nsearchSymbolInAllFonts=true\n"
                    + "font.dejavu.urlFolder=dejavu\nfont.dejavu.preload=false\nfont.dejavu.useClientFont=false\n");
                Text(z, "fonts/dejavu/descriptor.properties", descriptor.ToString());
                foreach (string[] s in present) z.CreateEntryFromFile(Path.Combine(FontDir, s[1]), "fonts/dejavu/" + s[1]);
                z.CreateEntry("glyphs/");
            }
            File.Move(tmp, zip, true);
            Program.Log("math fonts: /static/{0} ({1} bytes, {2})", Key, new FileInfo(zip).Length, string.Join(", ", present.Select(s => s[1])));
        }

        private static void Text(ZipArchive z, string name, string text)
        {
            using (StreamWriter w = new StreamWriter(z.CreateEntry(name).Open(), new UTF8Encoding(false))) w.Write(text);
        }

        /// <summary>";0:20-7E,A0-FF;3:91-A9;...;" for the BMP characters that the font's Unicode cmap (format 4) maps to a glyph.</summary>
        private static string Ranges(string file)
        {
            byte[] f = File.ReadAllBytes(file);
            int U16(int o) { return (f[o] << 8) | f[o + 1]; }
            int U32(int o) { return (f[o] << 24) | (f[o + 1] << 16) | (f[o + 2] << 8) | f[o + 3]; }
            int cmap = 0;
            for (int i = 0, n = U16(4); i < n; i++)
                if (Encoding.ASCII.GetString(f, 12 + 16 * i, 4) == "cmap") cmap = U32(12 + 16 * i + 8);
            int sub = 0;
            for (int i = 0, n = U16(cmap + 2); i < n; i++)
                if (U16(cmap + 4 + 8 * i) == 3 && U16(cmap + 6 + 8 * i) == 1) sub = cmap + U32(cmap + 8 + 8 * i);
            if (cmap == 0 || sub == 0 || U16(sub) != 4) throw new InvalidDataException(file + ": no Unicode cmap of format 4");
            int seg = U16(sub + 6) / 2, ends = sub + 14, starts = ends + 2 * seg + 2, deltas = starts + 2 * seg, offsets = deltas + 2 * seg;
            var codes = new SortedSet<int>();
            for (int i = 0; i < seg; i++)
            {
                for (int c = U16(starts + 2 * i), end = U16(ends + 2 * i); c <= end && c < 0xFFFF; c++)
                {
                    int ro = U16(offsets + 2 * i), glyph = ro == 0 ? c : U16(offsets + 2 * i + ro + 2 * (c - U16(starts + 2 * i)));
                    if (glyph != 0 && ((glyph + U16(deltas + 2 * i)) & 0xFFFF) != 0) codes.Add(c);
                }
            }
            StringBuilder sb = new StringBuilder(";");
            foreach (var block in codes.GroupBy(c => c >> 8))
            {
                List<string> parts = new List<string>();
                int[] cs = block.ToArray();
                for (int i = 0; i < cs.Length; i++)
                {
                    int j = i;
                    while (j + 1 < cs.Length && cs[j + 1] == cs[j] + 1) j++;
                    parts.Add((cs[i] & 0xFF).ToString("X2") + (j > i ? "-" + (cs[j] & 0xFF).ToString("X2") : ""));
                    i = j;
                }
                sb.Append(block.Key.ToString("X")).Append(':').Append(string.Join(",", parts)).Append(';');
            }
            return sb.ToString();
        }
    }
}
