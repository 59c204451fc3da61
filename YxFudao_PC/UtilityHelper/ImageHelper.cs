/*
 * Static GDI+ helpers that load, encode, resize, crop, join, recolor, rotate and screen-capture
 * images, with no state kept between calls. Files are read fully into memory before decoding, and
 * the byte and base64 converters pick JPEG, PNG or the WebP encoder from a SyncImageType value.
 * The cropping routines first pass their rectangle through setRectInsideImage, which clamps it to
 * the image bounds. Images returned here are newly created, and the caller is left to dispose
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using sellaVio.Class.Drawing;


namespace YxFudao_PC.UtilityHelper
{
    /// <summary>
    /// 图像工具类
    /// </summary>
    public class ImageHelper
    {   
        /// <summary>
        /// 拼接方式
        /// </summary>
        public enum JoinMode
        {
            Horizontal,
            Vertical
        }

		/// <summary>
		/// Block-transfers pixels between two device contexts; inside this class only CaptureScreen
		/// calls it.
		/// </summary>
		[DllImport("gdi32.dll")]
		private static extern bool BitBlt(
		  IntPtr hdcDest, // handle to destination device context
		  int nXDest,  // x-coord of destination upper-left corner
		  int nYDest,  // y-coord of destination upper-left corner
		  int nWidth,  // width of destination rectangle
		  int nHeight, // height of destination rectangle
		  IntPtr hdcSrc,  // handle to source device context
		  int nXSrc,   // x-coordinate of source upper-left corner
		  int nYSrc,   // y-coordinate of source upper-left corner
		  int dwRop);  // raster operation code

        /// <summary>
        /// 创建纯色图片
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="wid"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static Bitmap CreateImage(SolidBrush sb, int wid, int height)
        {
            Bitmap bmp = new Bitmap(wid, height);
            Graphics graphics = Graphics.FromImage(bmp);
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // The fill covers the full 0,0,wid,height area, so every pixel of the new bitmap takes
            // the brush color.
            graphics.FillRectangle(sb, new Rectangle(0, 0, wid, height));
            return bmp;
        }


        /// <summary>
        /// 返回位图
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        public static Bitmap GetBitImageFromLocalFile(string filepath)
        {
            // A null from the loader (empty path, missing file or undecodable data) passes
            // straight through as null; otherwise the decoded image is redrawn into a new Bitmap.
            Image thumb = GetImageFromLocalFile(filepath);
            if (thumb != null)
            {
                return new Bitmap(thumb);
            }
            return null;
        }

        /// <summary>
        /// 从本地文件获取图片
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        public static Image GetImageFromLocalFile(string filepath)
        {
            if (string.IsNullOrEmpty(filepath))
            {
                return null;
            }
            // A missing file returns null without entering the try, so callers see the same result
            // as for an empty path.
            if (!System.IO.File.Exists(filepath))
            {
                return null;
            }
            try
            {
                // The whole file is copied into a byte array and decoded from a MemoryStream, so
                // the file handle closes when this block ends while the image keeps its own stream
                // in memory.
                using (System.IO.FileStream fs = System.IO.File.OpenRead(filepath))
                {
                    int filelength = 0;
                    // The length is cast to int, so the buffer size assumes a file under 2 GiB.
                    filelength = (int)fs.Length; //获得文件长度 
                    Byte[] image = new Byte[filelength]; //建立一个字节数组 
                    fs.Read(image, 0, filelength); //按字节流读取 
                    System.Drawing.Image result = System.Drawing.Image.FromStream(new System.IO.MemoryStream(image));

                    fs.Close();
                    return result;
                }
            }
            catch
            {
                // Any failure while reading or decoding, such as a locked file or an unknown
                // format, yields null, just as a missing file does.
                return null;
            }
        }

        /// <summary>
        /// 把图片以指定质量另存为jpg（自动创建目标目录）。maxSizeMB大于0时，结果超过该大小则每次降低10的质量重新保存，最低到10
        /// </summary>
        public static bool LosslessCompressImage(string srcPath, string dstPath, int quality, double maxSizeMB = 0)
        {
            // The source is decoded from an in-memory copy, so the source file is not held open
            // during the saves below.
            Image img = GetImageFromLocalFile(srcPath);
            if (img == null)
            {
                return false;
            }
            try
            {
                // GetDirectoryName gives an empty string for a bare file name, which is why the
                // emptiness check comes before the directory creation.
                string dir = System.IO.Path.GetDirectoryName(dstPath);
                if (!string.IsNullOrEmpty(dir) && !System.IO.Directory.Exists(dir))
                {
                    System.IO.Directory.CreateDirectory(dir);
                }
                // This is null when no JPEG encoder is registered, and the loop then falls back to
                // a single save at the default quality.
                ImageCodecInfo jpegCodec = ImageCodecInfo.GetImageEncoders().FirstOrDefault(c => c.FormatID == ImageFormat.Jpeg.Guid);
                // The requested quality is clamped into 1..100; for example 150 becomes 100 and 0
                // becomes 1.
                int curQuality = Math.Max(1, Math.Min(100, quality));
                // Each pass overwrites dstPath, so the file left on disk is always the one from
                // the last pass.
                while (true)
                {
                    if (jpegCodec == null)
                    {
                        img.Save(dstPath, ImageFormat.Jpeg);
                        break;
                    }
                    using (EncoderParameters ps = new EncoderParameters(1))
                    {
                        ps.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)curQuality);
                        img.Save(dstPath, jpegCodec, ps);
                    }
                    // The loop stops when no size limit is set, the quality is already 10 or less,
                    // or the file fits. For example, quality 75 with maxSizeMB 0.5 gives a limit
                    // of 524288 bytes, and oversized results are retried at 65, 55 and so on down
                    // to 15 and then 5, where the loop stops whatever the size.
                    if (maxSizeMB <= 0 || curQuality <= 10 || new System.IO.FileInfo(dstPath).Length <= maxSizeMB * 1024 * 1024)
                    {
                        break;
                    }
                    curQuality -= 10;
                }
                // True means the JPEG was written, not that it met maxSizeMB.
                return true;
            }
            catch (Exception ex)
            {
                // Errors are logged with the source path and reported as false; the finally block
                // still disposes the decoded source.
                TalveLix.Log.LogManager.WriteError("LosslessCompressImage压缩图片失败:" + srcPath + " " + ex.Message, ex);
                return false;
            }
            finally
            {
                img.Dispose();
            }
        }

        /// <summary>
        /// 将Byte[]转换成Image格式
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static Image BytesToImage(byte[] buffer)
        {
            // The stream is not disposed because an Image made by Image.FromStream needs its
            // stream for its whole lifetime. A null buffer or undecodable data throws here.
            System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer);
            Image image = System.Drawing.Image.FromStream(ms);
            return image;
        }

        /// <summary>
        /// 将图片转成字节流
        /// </summary>
        /// <param name="image"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static byte[] ImageToBytes(Image image, ImageFormat format)
        {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                image.Save(ms, format);
                // After Save, Length is the full encoded size, so this one buffer holds the whole
                // output.
                byte[] buffer = new byte[ms.Length];
                //Image.Save()会改变MemoryStream的Position，需要重新Seek到Begin
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                ms.Read(buffer, 0, buffer.Length);
                return buffer;
            }
        }


        /// <summary>
        /// [图片类型]转[base64字符串格式]
        /// </summary>
        /// <param name="imgsavetype">传出格式：jpg、png或者是webp</param>
        /// <param name="img">图片类型</param>
        /// <returns></returns>
        public static string ImageToBase64(SyncImageType imgsavetype, Bitmap img)
        {
            // The empty string is returned both for a null image and for a type that matches none
            // of the three branches.
            string base64pixel = String.Empty;
            if (img == null)
            {
                return base64pixel;
            }
            if (imgsavetype == SyncImageType.jpg)
            {
                byte[] bt = ImageHelper.ImageToBytes(img, ImageFormat.Jpeg);
                base64pixel = Convert.ToBase64String(bt);
            }
            else if (imgsavetype == SyncImageType.png)
            {
                byte[] bt = ImageHelper.ImageToBytes(img, ImageFormat.Png);
                base64pixel = Convert.ToBase64String(bt);
            }
            else if (imgsavetype == SyncImageType.webp)
            {
                // GDI+ has no built-in WebP encoder, so WebP bytes come from the Noesis WebPFormat
                // call instead of ImageToBytes.
                byte[] bt = Noesis.Drawing.Imaging.WebP.WebPFormat.Save(img);
                base64pixel = Convert.ToBase64String(bt);
            }
            return base64pixel;
        }


        /// <summary>
        /// [base64字符串格式]转[图片类型]
        /// </summary>
        /// <param name="imgsavetype"></param>
        /// <param name="base64pixel"></param>
        /// <returns></returns>
        public static Image Base64ToImage(SyncImageType imgsavetype, string base64pixel)
        {
            // Null is returned for an empty string and for a type outside webp, jpg and png.
            Image img = null;
            if (String.IsNullOrEmpty(base64pixel))
            {
                return img;
            }
            // Convert.FromBase64String throws a FormatException on malformed input, and this
            // method does not catch it.
            byte[] bt = Convert.FromBase64String(base64pixel);
            if (imgsavetype == SyncImageType.webp)
            {
                img = Noesis.Drawing.Imaging.WebP.WebPFormat.Load(bt);
            }
            else if (imgsavetype == SyncImageType.jpg || imgsavetype == SyncImageType.png)
            {
                img = ImageHelper.BytesToImage(bt);
            }
            return img;
		}



		/// <summary>
		/// The signature fits the abort callback of Image.GetThumbnailImage; returning false lets
		/// thumbnail generation run to the end.
		/// </summary>
		public static bool ThumbnailCallback()
		{
			return false;
		}

		/// <summary>
		/// 等比缩放本地图片文件(只改变分辨率，未改变像素)
		/// </summary>
		/// <param name="imgToResize">原图</param>
		/// <param name="size">目标尺寸</param>
		/// <returns>缩小后的图片</returns>
		public static Image ResizeImage(Image imgToResize, Size size)
		{
			int sourceWidth = imgToResize.Width;
			int sourceHeight = imgToResize.Height;

			float nPercent = 0;
			float nPercentW = 0;
			float nPercentH = 0;

			// Both axis ratios are computed, and the smaller one is used so that both dimensions
			// fit in size while keeping the aspect ratio. For example, 800x600 into 400x400 gives
			// 0.5 and 0.667, so the result is 400x300. Larger targets enlarge the image: 100x50
			// into 400x400 gives 400x200.
			nPercentW = ((float)size.Width / (float)sourceWidth);
			nPercentH = ((float)size.Height / (float)sourceHeight);
			if (nPercentH < nPercentW)
			{
				nPercent = nPercentH;
			}
			else
			{
				nPercent = nPercentW;
			}

			// The casts truncate, so a very thin source can give a width or height of 0, and the
			// Bitmap constructor then throws.
			int destWidth = (int)(sourceWidth * nPercent);
			int destHeight = (int)(sourceHeight * nPercent);

			Bitmap resultImg = new Bitmap(destWidth, destHeight);
			Graphics g = Graphics.FromImage(resultImg);
			// High-quality bicubic interpolation smooths the scaled result at some extra drawing
			// cost.
			g.InterpolationMode = InterpolationMode.HighQualityBicubic;

			//开始写入  
			g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
			g.Dispose();

			return resultImg;
		}

		/// <summary>
		/// 等比缩放图片，使其完全落在指定尺寸内
		/// </summary>
		public static Bitmap ZoomPicture(Bitmap sourceImage, Size targetSize)
		{
			// The cast succeeds because ResizeImage always builds its result as a Bitmap.
			return (Bitmap)ResizeImage(sourceImage, targetSize);
		}

		/// <summary>
		/// 可返回圆角矩形图
		/// </summary>
		/// <param name="img">原图</param>
		/// <param name="rec"></param>
		/// <param name="size"></param>
		/// <param name="type">0:方形， 1：圆型</param>
		/// <returns></returns>
		public static Image CutImageRect(Image img, System.Drawing.Rectangle rec, System.Drawing.Size size, int type = 0)
		{
            if (img == null)
            {
                // A null source gives a blank 50x50 bitmap rather than null, so callers can draw
                // the result without a check.
                return new Bitmap(50, 50);
            }
            // The rectangle is clamped into the image first; the bool result is not checked here.
            setRectInsideImage(ref rec, img);

            //防止提取区域图像时，在最边缘比如：x=0, y=0时，提取出的图像，width,height会抛出长度或高度不能为0，index超出索引
            if(rec.X == 0)
            {
                rec.X = 1;
                // With the shift, a rectangle of (0,0,100,80) becomes (1,1,99,79), which keeps the
                // right and bottom edges where they were.
                rec.Width -= 1;
            }
            if (rec.Y == 0)
            {
                rec.Y = 1;
                rec.Height -= 1;
            }
            //画frame边框式的图片
            Bitmap newImg = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(newImg))
            {
                // With WrapMode.Clamp and the rec argument, the brush uses only that region of the
                // image as its texture.
                using (TextureBrush tb = new TextureBrush(img, WrapMode.Clamp, rec))
                {
                    // The texture is stretched separately on each axis, so rec maps exactly onto
                    // size without keeping the aspect ratio. For example, 99x79 into 200x200
                    // scales by about 2.02 and 2.53.
                    tb.ScaleTransform(((float)newImg.Width / (float)rec.Width), ((float)newImg.Height / (float)rec.Height));
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    // Type 0 fills the whole square, and type 1 fills the inscribed ellipse, whose
                    // edge anti-aliasing smooths; any other value leaves the new bitmap unfilled.
                    if (type == 0)
                    {
                        g.FillRectangle(tb, new Rectangle(System.Drawing.Point.Empty, size));
                    }
                    else if (type == 1)
                    {
                        g.FillEllipse(tb, new Rectangle(System.Drawing.Point.Empty, size));
                    }
                    
                }
            }
            return newImg;
		}

        /// <summary>
        /// 截取图片
        /// </summary>
        /// <param name="sFromFilePath"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="spaceX"></param>
        /// <param name="spaceY"></param>
        /// <returns></returns>
        public static Bitmap CaptureImage(string sFromFilePath, int width, int height, int spaceX, int spaceY)
        {
            // The crop is drawn into a new bitmap, so the result stays valid after the loaded file
            // image is disposed at the end of this block.
            using (System.Drawing.Image fromImage = System.Drawing.Image.FromFile(sFromFilePath))
            {
                return CaptureImage(fromImage, width, height, spaceX, spaceY);
            }
        }

        /// <summary>
        /// 截取图片
        /// </summary>
        /// <param name="fromImage"></param>
        /// <param name="rect"></param>
        /// <returns></returns>
        public static Bitmap CaptureImage(System.Drawing.Image fromImage, System.Drawing.Rectangle rect)
        {
            // Unpacks the rectangle into the offset and size overload.
            return CaptureImage(fromImage, rect.Width, rect.Height, rect.X, rect.Y);
        }


        /// <summary>
        /// 截取图片（矩形）
        /// </summary>
        /// <param name="fromImage">原图</param>
        /// <param name="width">截取宽度</param>
        /// <param name="height">截取高度</param>
        /// <param name="spaceX">横坐标</param>
        /// <param name="spaceY">纵坐标</param>
        /// <returns></returns>
        public static Bitmap CaptureImage(System.Drawing.Image fromImage, int width, int height, int spaceX, int spaceY)
        {
            System.Drawing.Rectangle rect = new Rectangle(spaceX, spaceY, width, height);
            // Null is returned for a null source or a source 1 pixel or less wide or high.
            // Otherwise the rectangle has been moved or shrunk to lie inside the image.
            if (!setRectInsideImage(ref rect, fromImage))
            {
                return null;
            }
            
            Bitmap image = new Bitmap(rect.Width, rect.Height);
            Graphics g = Graphics.FromImage(image);
            // The source rectangle in pixel units is copied 1:1 to the origin of the new bitmap,
            // whose size matches the clamped rectangle.
            g.DrawImage(fromImage, 0, 0, new Rectangle(rect.X, rect.Y, rect.Width, rect.Height), GraphicsUnit.Pixel);
            g.Dispose();

            return image;
        }
        /// <summary>
        /// 确保矩形位于图片之内，不会发生异常
        /// </summary>
        /// <param name="targetrect"></param>
        /// <param name="img"></param>
        /// <returns></returns>
        public static bool setRectInsideImage(ref Rectangle targetrect, Image img)
        {
            if (img == null)
            {
                return false;
            }
            // For these images the rectangle is left untouched and false is returned.
            if (img.Width <= 1 || img.Height <= 1)
            {
                return false;
            }
            //确保不超过边界
            int x = targetrect.X;
            int y = targetrect.Y;
            int right = targetrect.Right;
            int bottom = targetrect.Bottom;
            if (x < 0)
            { 
                x = 0;
            }
            // A left edge at or past the last column is pinned there, with a one-pixel width; for
            // example, x 250 on a 200-wide image becomes x 199 and width 1.
            if (x >= img.Width - 1)
            {
                x = img.Width - 1;
                right = img.Width;
            }

            if (y < 0)
            {
                y = 0;
            }
            if (y >= img.Height - 1)
            {
                y = img.Height - 2;
                bottom = img.Height;
            }

            // A rectangle lying wholly left of the image collapses to the first column; for
            // example, x -50 with width 20 has a right edge of -30 and becomes x 0 and width 1.
            if (right <= 0)
            {
                x = 0;
                right = 1;
            } 
            if (bottom <= 0)
            {
                y = 0;
                bottom = 1;
            }
            // For example, x 150 with width 100 on a 200-wide image has its right edge cut from
            // 250 to 200, giving width 50.
            if (right > img.Width)
            {
                right = img.Width;
            }
            if (bottom > img.Height)
            {
                bottom = img.Height;
            }

            targetrect.X = x;
            targetrect.Y = y;

            targetrect.Width = right - x;
            targetrect.Height = bottom - y;
            // True is returned for any image larger than 1x1, whether or not the rectangle had to
            // change.
            return true;
        }

        /// <summary>
        ///  拼接图片（白色背景）
        /// </summary>
        /// <param name="imageList"></param>
        /// <param name="jm"></param>
        public static Image JoinImage(List<Image> imageList, JoinMode jm)
        {

            // An empty list returns null, while a null list throws on Count.
            if (imageList.Count <= 0)
            {
                return null;
            }
            if (jm == JoinMode.Horizontal)
            {
                // For a horizontal join the width is the sum of the widths and the height is the
                // tallest image. For example, 100x50 and 80x70 give a 180x70 canvas, with the
                // second image at x 100.
                int width = 0;
                foreach (var image in imageList)
                {
                    width += image.Width;
                }
                var height = imageList.Max((x) => { return x.Height; });
                var bitmap = new Bitmap(width, height);
                var grap = Graphics.FromImage(bitmap);
                // The white fill shows below images that are shorter than the tallest one.
                var b = new SolidBrush(Color.White);
                grap.FillRectangle(b, 0, 0, width, height);
                grap.DrawImage(bitmap, width, height);
                // start is the running offset at which the next image is placed.
                int start = 0;
                foreach (var image in imageList)
                {
                    grap.DrawImage(image, start, 0);
                    start = start + image.Width;
                }
                return bitmap;
            }

            if (jm == JoinMode.Vertical)
            {
                // For a vertical join the height is the sum of the heights and the width is the
                // widest image, with narrower images leaving white at their right.
                int height = 0;
                foreach (var image in imageList)
                {
                    height += image.Height;
                }
                var width = imageList.Max((x) => { return x.Width; });
                var bitmap = new Bitmap(width, height);
                var grap = Graphics.FromImage(bitmap);
                var b = new SolidBrush(Color.White);
                grap.FillRectangle(b, 0, 0, width, height);
                grap.DrawImage(bitmap, width, height);
                int start = 0;
                foreach (var image in imageList)
                {
                    grap.DrawImage(image, 0, start);
                    start = start + image.Height;
                }
                return bitmap;
            }
            // This is reached only for JoinMode values outside the two declared members.
            return null;
        }

        /// <summary>
        /// 拼接图片
        /// </summary>
        /// <param name="imageList"></param>
        /// <param name="orient">0纵向拼接, 1横向拼接</param>
        /// <returns></returns>
        public static Image JoinImage(List<Image> imageList, int orient = 0)
        {

            // Orient 1 joins side by side, orient 0 stacks vertically, and any other value returns
            // null.
            if (imageList.Count <= 0)
            {
                return null;
            }
            if (orient == 1)
            {
                int width = 0;
                foreach (var image in imageList)
                {
                    width += image.Width;
                }
                var height = imageList.Max((x) => { return x.Height; });
                // There is no background fill in this overload, so areas no image covers keep the
                // new bitmap's default transparent pixels.
                var bitmap = new Bitmap(width, height);
                var grap = Graphics.FromImage(bitmap);
                grap.DrawImage(bitmap, width, height);
                int start = 0;
                foreach (var image in imageList)
                {
                    grap.DrawImage(image, start, 0);
                    start = start + image.Width;
                }
                return bitmap;
            }

            if (orient == 0)
            {
                int height = 0;
                foreach (var image in imageList)
                {
                    height += image.Height;
                }
                var width = imageList.Max((x) => { return x.Width; });
                // For example, 100x50 and 80x70 give a 100x120 canvas, with the second image at y
                // 50 and a 20-pixel transparent strip to its right.
                var bitmap = new Bitmap(width, height);
                var grap = Graphics.FromImage(bitmap);
                grap.DrawImage(bitmap, width, height);
                int start = 0;
                foreach (var image in imageList)
                {
                    grap.DrawImage(image, 0, start);
                    start = start + image.Height;
                }
                return bitmap;
            }
            return null;
        }

        /// <summary>
        /// 灰度图片
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public static Image MakeGrayscale(Image image)
        {
            // Each output R, G and B is 0.3R + 0.59G + 0.11B of the source pixel, and alpha is
            // kept. Pure red (255,0,0) becomes about 76 in every channel. The weights sum to 1, so
            // white stays white.
            Bitmap img = new Bitmap(image.Width, image.Height);    //创建位图
            Graphics g = Graphics.FromImage(img);
            //创建颜色矩阵
            ColorMatrix cm = new ColorMatrix(new float[][] 
            { 
                new float[] {0.3f, 0.3f, 0.3f, 0, 0}, 
                new float[] {0.59f, 0.59f, 0.59f, 0, 0}, 
                new float[] {0.11f, 0.11f, 0.11f, 0, 0}, 
                new float[] {0, 0, 0, 1, 0}, 
                new float[] {0, 0, 0, 0, 1} 
            });
            //创建ImageAttributes对象
            ImageAttributes ia = new ImageAttributes();
            //设置颜色矩阵
            ia.SetColorMatrix(cm);
            //绘图
            g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, ia);

            g.Dispose();
            // Both the Graphics and the ImageAttributes are disposed once the single draw is done.
            ia.Dispose();
            return img;
        }



        /// <summary>
        /// 截取屏幕
        /// </summary>
        /// <param name="ctrl">窗体</param>
        /// <returns></returns>
        public static Bitmap CaptureScreen(System.Windows.Forms.Control ctrl)
        {
            Rectangle rect;
            rect = new Rectangle();
            // These are the bounds of the screen that contains the control, and they set the size
            // of the copy.
            rect = System.Windows.Forms.Screen.GetBounds(ctrl);
            //定义一个和屏幕大小相同的位图 
            Graphics g = ctrl.CreateGraphics();
            // The bitmap takes its resolution from the control's Graphics.
            Bitmap _mainScreen = new Bitmap(rect.Width, rect.Height, g);
            //声明一个绘图对象g2，用来绘制_mainScreen
            Graphics g2 = Graphics.FromImage(_mainScreen);

            // GetHdc locks each Graphics until ReleaseHdc, so both handles are taken only for the
            // BitBlt and released right after.
            IntPtr dc1 = g.GetHdc();//g.GetHdc () :Gets the handle to the device context associated with this System.Drawing.Graphics;

            IntPtr dc2 = g2.GetHdc();

            // A block of screen size is copied from the origin of the control's device context to
            // the bitmap's origin.
            BitBlt(dc2, 0, 0, rect.Width, rect.Height, dc1, 0, 0, 13369376);
            
            g.ReleaseHdc(dc1);
            g2.ReleaseHdc(dc2);
            return _mainScreen;
        }

        /// <summary>
        /// 截取屏幕
        /// </summary>
        /// <returns></returns>
        public static Bitmap GetScreenSnapshot() 
        {
            Bitmap snapshot = null;

            try
            {
                Graphics.FromHwnd(IntPtr.Zero);

                // The size is the primary screen's Bounds times the ScaleX and ScaleY values from
                // PrimaryScreen, truncated to int; for example, a width of 1536 with ScaleX 1.25
                // gives 1920.
                Rectangle screenDimensions = new Rectangle(0, 0,
                    (int)(Screen.PrimaryScreen.Bounds.Width * PrimaryScreen.ScaleX),
                    (int)(Screen.PrimaryScreen.Bounds.Height * PrimaryScreen.ScaleY));
                snapshot = new Bitmap(screenDimensions.Width, screenDimensions.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

                Graphics graphics = Graphics.FromImage(snapshot);

                // copy from the screen into the bitmap
                try
                {
                    // The copy starts at screen coordinate 0,0 and fills the bitmap from its
                    // origin.
                    graphics.CopyFromScreen(screenDimensions.X, screenDimensions.Y,
                        0, 0, screenDimensions.Size, CopyPixelOperation.SourceCopy);
                }
                finally
                {
                    if (graphics != null)
                    {
                        ((IDisposable)graphics).Dispose();
                    }
                }
            }
            catch (System.Exception)
            {
            }
            // Null is returned when allocation fails. If only the copy fails, the exception is
            // swallowed and the allocated but uncopied bitmap is returned.
            return snapshot;
        }


        /// <summary>
        /// 旋转图片
        /// </summary>
        /// <param name="b"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        public static Bitmap rotateImage(Image b, double angle)
        {
            // The output keeps the source size, so the rotated corners that fall outside it are
            // cut off. For example, 90 degrees on 200x100 fills only columns 50 to 150, and the
            // top and bottom of the turned image are clipped.
            Bitmap returnBitmap = new Bitmap(b.Width, b.Height);
            Graphics g = Graphics.FromImage(returnBitmap);
            // Nearest-neighbor sampling keeps hard pixel edges instead of blending them along the
            // rotated lines.
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            // Translating to the center, rotating by angle degrees and translating back makes the
            // rotation pivot on the image center instead of its top-left corner.
            g.TranslateTransform((float)b.Width / 2, (float)b.Height / 2);
            g.RotateTransform((float)angle);
            g.TranslateTransform(-(float)b.Width / 2, -(float)b.Height / 2);
            g.DrawImage(b, new Point(0, 0));
            return returnBitmap;
        }

        /// <summary>
        /// 图片压缩转换成相应类型的Bytes(不Base64编码）
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public static byte[] ConvertImageToBytesNoBase64(SyncCompressImage image)
        {
            // An empty array is returned when imgType matches none of the three branches.
            byte[] bt = new byte[0];
            if (image.imgType == SyncImageType.jpg)
            {
                bt = ImageHelper.ImageToBytes(image.image, ImageFormat.Jpeg);
            }
            else if (image.imgType == SyncImageType.png)
            {
                bt = ImageHelper.ImageToBytes(image.image, ImageFormat.Png);
            }
            else if (image.imgType == SyncImageType.webp)
            {
                // The WebP path casts the stored image to Bitmap, because the Noesis encoder call
                // takes a Bitmap.
                bt = Noesis.Drawing.Imaging.WebP.WebPFormat.Save((Bitmap)image.image);
            }
            return bt;
        }


        /// <summary>
        /// 将字节数组转换成图片类型
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static Image ConvertBytesToImage(byte[] buffer)
        {
            // The stream stays open for the returned image's lifetime, as in BytesToImage.
            System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer);
            Image image = System.Drawing.Image.FromStream(ms);
            return image;
        }
    }
}
