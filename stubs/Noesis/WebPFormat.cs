// Stand-in for Noesis.Drawing.Imaging.WebP.WebPFormat (WebP codec): encodes a bitmap to WebP bytes and decodes WebP
// bytes to a bitmap with the system's libwebp (WebPEncodeBGRA / WebPDecodeBGRA).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Noesis.Drawing.Imaging.WebP
{
    public static class WebPFormat
    {
        private const float DefaultQuality = 75f;

        [DllImport("libwebp", CallingConvention = CallingConvention.Cdecl)]
        private static extern UIntPtr WebPEncodeBGRA(IntPtr bgra, int width, int height, int stride, float quality, out IntPtr output);

        [DllImport("libwebp", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr WebPDecodeBGRA(IntPtr data, UIntPtr size, out int width, out int height);

        [DllImport("libwebp", CallingConvention = CallingConvention.Cdecl)]
        private static extern void WebPFree(IntPtr ptr);

        public static byte[] Save(Bitmap image)
        {
            return Save(image, DefaultQuality);
        }

        /// <summary>The image as lossy WebP at quality 0..100.</summary>
        private static byte[] Save(Bitmap image, float quality)
        {
            if (image == null) throw new ArgumentNullException("image");
            Rectangle r = new Rectangle(0, 0, image.Width, image.Height);
            using (Bitmap bgra = image.PixelFormat == PixelFormat.Format32bppArgb ? null : image.Clone(r, PixelFormat.Format32bppArgb))
            {
                Bitmap src = bgra ?? image;
                BitmapData data = src.LockBits(r, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                IntPtr output = IntPtr.Zero;
                try
                {
                    UIntPtr size = WebPEncodeBGRA(data.Scan0, data.Width, data.Height, data.Stride, quality, out output);
                    if (size == UIntPtr.Zero || output == IntPtr.Zero) throw new InvalidOperationException("WebP encoding failed");
                    byte[] bytes = new byte[(int)size.ToUInt32()];
                    Marshal.Copy(output, bytes, 0, bytes.Length);
                    return bytes;
                }
                finally
                {
                    src.UnlockBits(data);
                    if (output != IntPtr.Zero) WebPFree(output);
                }
            }
        }

        public static Bitmap Load(byte[] webp)
        {
            if (webp == null || webp.Length == 0) throw new ArgumentException("no WebP data", "webp");
            GCHandle pin = GCHandle.Alloc(webp, GCHandleType.Pinned);
            IntPtr pixels = IntPtr.Zero;
            try
            {
                int width, height;
                pixels = WebPDecodeBGRA(pin.AddrOfPinnedObject(), new UIntPtr((uint)webp.Length), out width, out height);
                if (pixels == IntPtr.Zero) throw new InvalidOperationException("WebP decoding failed");
                Bitmap bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
                BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                try
                {
                    byte[] row = new byte[width * 4];
                    for (int y = 0; y < height; y++)
                    {
                        Marshal.Copy(IntPtr.Add(pixels, y * width * 4), row, 0, row.Length);
                        Marshal.Copy(row, 0, IntPtr.Add(data.Scan0, y * data.Stride), row.Length);
                    }
                }
                finally
                {
                    bmp.UnlockBits(data);
                }
                return bmp;
            }
            finally
            {
                if (pixels != IntPtr.Zero) WebPFree(pixels);
                pin.Free();
            }
        }
    }
}
