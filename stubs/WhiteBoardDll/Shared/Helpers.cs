// Stand-in for the helper classes of the WhiteBoardDll whiteboard component (also compiled as WhiteBoardDll_new
// and WhiteBoardDll_old): stroke sync conversion (SyncCmdBll), downloads (Utility), files, time stamps, the
// board's folders (WhiteBoardSettingBll), image operations and point/rectangle geometry.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Windows.Forms;

#if WB_NEW
namespace WhiteBoardDll_new
#elif WB_OLD
namespace WhiteBoardDll_old
#else
namespace WhiteBoardDll
#endif
{
    /// <summary>Builds the wire form of a stroke from the board's form and back, scaling between the local and
    /// the server page size.</summary>
    public static class SyncCmdBll
    {
        public static SyncDrawLinesCmd BuildSyncDrawLines(DrawMeta meta, Size localPageSize, Size serverPageSize)
        {
            SyncDrawLinesCmd cmd = new SyncDrawLinesCmd();
            cmd.drawtype = meta.drawType;
            if (meta.drawPen != null)
            {
                cmd.color = meta.drawPen.Color;
                cmd.width = ScaleWidth(meta.drawPen.Width, localPageSize, serverPageSize);
            }
            foreach (PointF p in meta.pointLsit)
                cmd.points.Add(PageScale.Scale(p, localPageSize, serverPageSize));
            return cmd;
        }

        public static DrawMeta GetDrawMetaInfoFromLinCmd(SyncDrawLinesCmd cmd, Size localPageSize, Size serverPageSize)
        {
            return ToMeta(cmd, localPageSize, serverPageSize, WBGen.Draw, cmd.color);
        }

        public static DrawMeta GetEraserDrawMetaInfoFromLinCmd(SyncDrawLinesCmd cmd, Size localPageSize, Size serverPageSize)
        {
            return ToMeta(cmd, localPageSize, serverPageSize, WBGen.Eraser, Color.White);
        }

        private static DrawMeta ToMeta(SyncDrawLinesCmd cmd, Size localPageSize, Size serverPageSize, DrawOpType type, Color color)
        {
            DrawMeta meta = new DrawMeta();
            meta.drawType = type;
            meta.drawPen = new Pen(color, Math.Max(1f, ScaleWidth(cmd.width, serverPageSize, localPageSize)));
            meta.drawPen.StartCap = LineCap.Round;
            meta.drawPen.EndCap = LineCap.Round;
            meta.drawPen.LineJoin = LineJoin.Round;
            foreach (PointF p in cmd.points)
                meta.pointLsit.Add(PageScale.Scale(p, serverPageSize, localPageSize));
            if (meta.pointLsit.Count > 0)
            {
                meta.startPoint = meta.pointLsit[0];
                meta.endPoint = meta.pointLsit[meta.pointLsit.Count - 1];
            }
            return meta;
        }

        private static float ScaleWidth(float width, Size from, Size to)
        {
            if (from.Width <= 0 || to.Width <= 0) return width;
            return width * to.Width / from.Width;
        }
    }

    public static class Utility
    {
        public enum HttpStatusCodes
        {
            None = 0,
            ConnectFail = 1,
            Timeout = 2,
            NotFound = 3,
            SSLError = 4,
            OutOfMemory = 5,
            Other = 99
        }

        public class HttpStatus
        {
            public HttpStatusCodes StatusCode;
            public string StatusDescription;
        }

        /// <summary>Downloads url into memory; on failure returns an empty stream and says why in status.</summary>
        public static MemoryStream DownLoadFileToMemoryStream(string url, ref HttpStatus status)
        {
            if (status == null) status = new HttpStatus();
            status.StatusCode = HttpStatusCodes.None;
            status.StatusDescription = string.Empty;
            MemoryStream result = new MemoryStream();
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = 30000;
                request.ReadWriteTimeout = 30000;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream s = response.GetResponseStream())
                {
                    s.CopyTo(result);
                }
                result.Position = 0;
            }
            catch (WebException ex)
            {
                status.StatusDescription = ex.Message;
                HttpWebResponse r = ex.Response as HttpWebResponse;
                if (ex.Status == WebExceptionStatus.Timeout) status.StatusCode = HttpStatusCodes.Timeout;
                else if (ex.Status == WebExceptionStatus.TrustFailure || ex.Status == WebExceptionStatus.SecureChannelFailure) status.StatusCode = HttpStatusCodes.SSLError;
                else if (r != null && r.StatusCode == HttpStatusCode.NotFound) status.StatusCode = HttpStatusCodes.NotFound;
                else if (ex.Status == WebExceptionStatus.ConnectFailure || ex.Status == WebExceptionStatus.NameResolutionFailure) status.StatusCode = HttpStatusCodes.ConnectFail;
                else status.StatusCode = HttpStatusCodes.Other;
                result.SetLength(0);
            }
            catch (OutOfMemoryException ex)
            {
                status.StatusCode = HttpStatusCodes.OutOfMemory;
                status.StatusDescription = ex.Message;
                result.SetLength(0);
            }
            catch (Exception ex)
            {
                status.StatusCode = HttpStatusCodes.Other;
                status.StatusDescription = ex.Message;
                result.SetLength(0);
            }
            return result;
        }
    }

    public static class WBFileHelper
    {
        public static void CreateDir(string path)
        {
            if (!string.IsNullOrEmpty(path) && !Directory.Exists(path)) Directory.CreateDirectory(path);
        }

        /// <summary>Loads an image from a file without keeping the file locked; null when it is missing or not an image.</summary>
        public static Image GetImageFromLocalFile(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return null;
            try
            {
                byte[] bytes = File.ReadAllBytes(path);
                if (bytes.Length == 0) return null;
                using (MemoryStream ms = new MemoryStream(bytes))
                using (Image img = Image.FromStream(ms))
                {
                    return new Bitmap(img);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>Writes the stream to a temporary file beside path and moves it into place, so a reader never
        /// sees half a file; overwrite says whether an existing file is replaced.</summary>
        public static bool SafetySaveFile(Stream stream, string path, bool overwrite)
        {
            if (stream == null || string.IsNullOrEmpty(path) || stream.Length == 0) return false;
            if (File.Exists(path) && !overwrite) return false;
            string dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir)) CreateDir(dir);
            string tmp = path + ".tmp";
            try
            {
                if (stream.CanSeek) stream.Position = 0;
                using (FileStream fs = new FileStream(tmp, FileMode.Create, FileAccess.Write))
                {
                    stream.CopyTo(fs);
                }
                if (File.Exists(path)) File.Delete(path);
                File.Move(tmp, path);
                return true;
            }
            catch (Exception)
            {
                if (File.Exists(tmp)) File.Delete(tmp);
                return false;
            }
        }
    }

    public static class WBTimeHelper
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>Milliseconds since 1970-01-01 UTC.</summary>
        public static long ConvertDataTimeToLong(DateTime time)
        {
            return (long)(time.ToUniversalTime() - Epoch).TotalMilliseconds;
        }

        public static long GetTimeStampMs(DateTime time)
        {
            return ConvertDataTimeToLong(time);
        }
    }

    /// <summary>The board's folders: appSettings keys "WhiteBoardTmpdataRootPath" and "WhiteBoardImgPath",
    /// by default under the user's local application data.</summary>
    public static class WhiteBoardSettingBll
    {
        public static string g_TmpdataRootPath = Folder("WhiteBoardTmpdataRootPath", "tmpdata");
        public static string g_PelrozoBoardImgPath = Folder("WhiteBoardImgPath", "boardimg");

        private static string Folder(string key, string name)
        {
            string path = null;
            try { path = ConfigurationManager.AppSettings[key]; } catch (ConfigurationErrorsException) { }
            if (string.IsNullOrEmpty(path))
                path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "WhiteBoard", name);
            try { Directory.CreateDirectory(path); } catch (Exception) { }
            return path;
        }
    }

    public static class ImageHelper
    {
        public static Image BytesToImage(byte[] data)
        {
            if (data == null || data.Length == 0) return null;
            using (MemoryStream ms = new MemoryStream(data))
            using (Image img = Image.FromStream(ms))
            {
                return new Bitmap(img);
            }
        }

        public static byte[] ImageToBytes(Image image, ImageFormat format)
        {
            if (image == null) return new byte[0];
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, format);
                return ms.ToArray();
            }
        }

        /// <summary>Copies the part rect of image into a new image of that size.</summary>
        public static Image CaptureImage(Image image, Rectangle rect)
        {
            Rectangle r = Rectangle.Intersect(rect, new Rectangle(0, 0, image.Width, image.Height));
            Bitmap bmp = new Bitmap(Math.Max(1, rect.Width), Math.Max(1, rect.Height));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                if (r.Width > 0 && r.Height > 0)
                    g.DrawImage(image, new Rectangle(r.X - rect.X, r.Y - rect.Y, r.Width, r.Height), r, GraphicsUnit.Pixel);
            }
            return bmp;
        }

        public static Image CreateImage(Brush brush, int width, int height)
        {
            Bitmap bmp = new Bitmap(Math.Max(1, width), Math.Max(1, height));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.FillRectangle(brush, 0, 0, bmp.Width, bmp.Height);
            }
            return bmp;
        }

        public static Image ResizeImage(Image image, Size size)
        {
            Bitmap bmp = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, new Rectangle(0, 0, bmp.Width, bmp.Height));
            }
            return bmp;
        }

        /// <summary>Scales the image to fit inside size, keeping its aspect ratio.</summary>
        public static Bitmap ZoomPicture(Bitmap image, Size size)
        {
            double k = Math.Min((double)size.Width / image.Width, (double)size.Height / image.Height);
            if (k > 1) k = 1;
            return (Bitmap)ResizeImage(image, new Size((int)Math.Round(image.Width * k), (int)Math.Round(image.Height * k)));
        }

        /// <summary>Rotates the image by angle degrees about its centre onto a canvas large enough to hold it.</summary>
        public static Image rotateImage(Image image, double angle)
        {
            double rad = angle * Math.PI / 180;
            double cos = Math.Abs(Math.Cos(rad)), sin = Math.Abs(Math.Sin(rad));
            int w = (int)Math.Ceiling(image.Width * cos + image.Height * sin);
            int h = (int)Math.Ceiling(image.Width * sin + image.Height * cos);
            Bitmap bmp = new Bitmap(Math.Max(1, w), Math.Max(1, h));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.TranslateTransform(w / 2f, h / 2f);
                g.RotateTransform((float)angle);
                g.DrawImage(image, -image.Width / 2f, -image.Height / 2f, image.Width, image.Height);
            }
            return bmp;
        }

        public static Image GetScreenSnapshot()
        {
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            Bitmap bmp = new Bitmap(bounds.Width, bounds.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
            }
            return bmp;
        }

        /// <summary>Saves the image at srcPath as a JPEG of the given quality at dstPath.</summary>
        public static bool LosslessCompressImage(string srcPath, string dstPath, int quality)
        {
            Image img = WBFileHelper.GetImageFromLocalFile(srcPath);
            if (img == null) return false;
            using (img)
            {
                ImageCodecInfo jpeg = null;
                foreach (ImageCodecInfo c in ImageCodecInfo.GetImageEncoders())
                    if (c.FormatID == ImageFormat.Jpeg.Guid) jpeg = c;
                string dir = Path.GetDirectoryName(dstPath);
                if (!string.IsNullOrEmpty(dir)) WBFileHelper.CreateDir(dir);
                if (jpeg == null)
                {
                    img.Save(dstPath, ImageFormat.Jpeg);
                    return true;
                }
                using (EncoderParameters ps = new EncoderParameters(1))
                {
                    ps.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, Math.Max(0, Math.Min(100, quality)));
                    img.Save(dstPath, jpeg, ps);
                }
                return true;
            }
        }

        /// <summary>The turn that puts the image upright according to its EXIF orientation (tag 0x0112).</summary>
        public static RotateFlipType ReadPictureDegree(Image image)
        {
            const int orientationId = 0x0112;
            foreach (int id in image.PropertyIdList)
            {
                if (id != orientationId) continue;
                PropertyItem item = image.GetPropertyItem(id);
                if (item.Value == null || item.Value.Length == 0) break;
                switch (item.Value[0])
                {
                    case 3: return RotateFlipType.Rotate180FlipNone;
                    case 6: return RotateFlipType.Rotate90FlipNone;
                    case 8: return RotateFlipType.Rotate270FlipNone;
                }
            }
            return RotateFlipType.RotateNoneFlipNone;
        }
    }

    public static class PointAndRectHelper
    {
        public static RectangleF getPointsRect(PointF a, PointF b)
        {
            return RectangleF.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
        }

        public static RectangleF getPointsRect(IList<PointF> points)
        {
            if (points == null || points.Count == 0) return RectangleF.Empty;
            float l = points[0].X, t = points[0].Y, r = l, b = t;
            foreach (PointF p in points)
            {
                l = Math.Min(l, p.X); t = Math.Min(t, p.Y); r = Math.Max(r, p.X); b = Math.Max(b, p.Y);
            }
            return RectangleF.FromLTRB(l, t, r, b);
        }

        /// <summary>rect as fractions of bound: offset from bound's corner and size, each divided by bound's size.</summary>
        public static RectangleF getRectPercent(Rectangle rect, Rectangle bound)
        {
            if (bound.Width <= 0 || bound.Height <= 0) return RectangleF.Empty;
            return new RectangleF((rect.X - bound.X) / (float)bound.Width, (rect.Y - bound.Y) / (float)bound.Height,
                rect.Width / (float)bound.Width, rect.Height / (float)bound.Height);
        }

        /// <summary>The angle in degrees (0..180) between the rays from center to a and from center to b.</summary>
        public static double AmBAngle(PointF center, PointF a, PointF b)
        {
            double ax = a.X - center.X, ay = a.Y - center.Y, bx = b.X - center.X, by = b.Y - center.Y;
            double la = Math.Sqrt(ax * ax + ay * ay), lb = Math.Sqrt(bx * bx + by * by);
            if (la == 0 || lb == 0) return 0;
            double cos = Math.Max(-1, Math.Min(1, (ax * bx + ay * by) / (la * lb)));
            return Math.Acos(cos) * 180 / Math.PI;
        }

        /// <summary>True when p lies to the left of the directed line from a to b (screen coordinates).</summary>
        public static bool LeftOfLine(PointF p, PointF a, PointF b)
        {
            return (b.X - a.X) * (p.Y - a.Y) - (b.Y - a.Y) * (p.X - a.X) < 0;
        }

        /// <summary>p turned by angle degrees (clockwise on screen) about center.</summary>
        public static PointF PointRotate(PointF center, PointF p, double angle)
        {
            double rad = angle * Math.PI / 180;
            double dx = p.X - center.X, dy = p.Y - center.Y;
            return new PointF((float)(center.X + dx * Math.Cos(rad) - dy * Math.Sin(rad)), (float)(center.Y + dx * Math.Sin(rad) + dy * Math.Cos(rad)));
        }
    }
}
