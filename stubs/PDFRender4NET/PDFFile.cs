// Stand-in for PDFFile of O2S.Components.PDFRender4NET (PDF renderer): keeps the PDF in a temporary file, reads
// its page count with pdfinfo and renders a page to an image at a given resolution with pdftoppm (poppler-utils);
// the black-and-white page image is the rendered page reduced to black and white.
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace O2S.Components.PDFRender4NET
{
    public class PDFFile : IDisposable
    {
        private readonly string path;
        private readonly bool ownsFile;
        private int pageCount = -1;

        private PDFFile(string path, bool ownsFile)
        {
            this.path = path;
            this.ownsFile = ownsFile;
        }

        public static PDFFile Open(Stream stream)
        {
            if (stream == null) throw new ArgumentNullException("stream");
            string tmp = Path.Combine(Path.GetTempPath(), "pdfrender_" + Guid.NewGuid().ToString("N") + ".pdf");
            if (stream.CanSeek) stream.Position = 0;
            using (FileStream fs = new FileStream(tmp, FileMode.Create, FileAccess.Write))
            {
                stream.CopyTo(fs);
            }
            return new PDFFile(tmp, true);
        }

        public static PDFFile Open(string fileName)
        {
            if (!File.Exists(fileName)) throw new FileNotFoundException("PDF file not found", fileName);
            return new PDFFile(fileName, false);
        }

        public int PageCount
        {
            get
            {
                if (pageCount < 0) pageCount = ReadPageCount();
                return pageCount;
            }
        }

        /// <summary>Page pageIndex (from 0) rendered at dpi dots per inch.</summary>
        public Bitmap GetPageImage(int pageIndex, float dpi)
        {
            if (pageIndex < 0 || pageIndex >= PageCount) throw new ArgumentOutOfRangeException("pageIndex");
            string prefix = Path.Combine(Path.GetTempPath(), "pdfpage_" + Guid.NewGuid().ToString("N"));
            int page = pageIndex + 1;
            string args = string.Format("-r {0} -f {1} -l {1} -png -singlefile \"{2}\" \"{3}\"", (int)Math.Round(dpi <= 0 ? 96 : dpi), page, path, prefix);
            string output;
            int exit = Run(Tool("PdfToPpmPath", "pdftoppm"), args, out output);
            string png = prefix + ".png";
            try
            {
                if (exit != 0 || !File.Exists(png)) throw new InvalidOperationException("PDF page could not be rendered: " + output);
                using (FileStream fs = new FileStream(png, FileMode.Open, FileAccess.Read))
                using (Image img = Image.FromStream(fs))
                {
                    return new Bitmap(img);
                }
            }
            finally
            {
                if (File.Exists(png)) File.Delete(png);
            }
        }

        /// <summary>Page pageIndex rendered at dpi and reduced to black and white (threshold at half brightness).</summary>
        public Bitmap GetBWPageImage(int pageIndex, float dpi)
        {
            using (Bitmap color = GetPageImage(pageIndex, dpi))
            {
                Bitmap bw = new Bitmap(color.Width, color.Height, PixelFormat.Format24bppRgb);
                for (int y = 0; y < color.Height; y++)
                    for (int x = 0; x < color.Width; x++)
                        bw.SetPixel(x, y, color.GetPixel(x, y).GetBrightness() >= 0.5f ? Color.White : Color.Black);
                return bw;
            }
        }

        private int ReadPageCount()
        {
            string output;
            if (Run(Tool("PdfInfoPath", "pdfinfo"), "\"" + path + "\"", out output) == 0)
            {
                Match m = Regex.Match(output, @"^Pages:\s+(\d+)", RegexOptions.Multiline);
                if (m.Success) return int.Parse(m.Groups[1].Value);
            }
            // Without pdfinfo: count the page objects in the file.
            string text = Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(path));
            return Regex.Matches(text, @"/Type\s*/Page(?![s\w])").Count;
        }

        private static string Tool(string key, string name)
        {
            string value = null;
            try { value = ConfigurationManager.AppSettings[key]; } catch (ConfigurationErrorsException) { }
            return string.IsNullOrEmpty(value) ? name : value;
        }

        private static int Run(string exe, string args, out string output)
        {
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo(exe, args)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                };
                using (Process p = Process.Start(psi))
                {
                    string stdout = p.StandardOutput.ReadToEnd();
                    string stderr = p.StandardError.ReadToEnd();
                    p.WaitForExit();
                    output = stdout + stderr;
                    return p.ExitCode;
                }
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                output = exe + ": " + ex.Message;
                return -1;
            }
        }

        public void Dispose()
        {
            if (ownsFile && File.Exists(path))
            {
                try { File.Delete(path); } catch (IOException) { }
            }
        }
    }
}
