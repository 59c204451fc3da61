/*
 * Builds placeholder images for a synced picture that is still loading or failed to load. Both
 * public methods copy the original's rectangle, coordinate type, image kind, show type and layer
 * into a new SyncCompressImage. They fill it with a near-white (250,250,250) bitmap tiled with the
 * matching icon resource. Other fields, such as the id, are not copied.
 */
using System.Drawing;
using System.Drawing.Imaging;
using MelveZo.Properties;

namespace MelveZo.Core.Classroom.Helper
{
    class DrawPlaceHolderHelper
    {
        public static SyncCompressImage DrawLoadingImage(SyncCompressImage orgin)
        {
            SyncCompressImage syncImage = new SyncCompressImage();
            syncImage.rect = new Rectangle(orgin.rect.X, orgin.rect.Y, orgin.rect.Width, orgin.rect.Height);
            syncImage.pointType = orgin.pointType;
            syncImage.imgType = orgin.imgType;
            syncImage.imgShowType = orgin.imgShowType;
            syncImage.layers = orgin.layers;
            syncImage.image = drawPlaceholder(syncImage.rect.Width, syncImage.rect.Height, Color.FromArgb(255,250,250,250), Resources.Url图片加载中);

            return syncImage;
        }

        public static SyncCompressImage DrawFailureImage(SyncCompressImage orgin)
        {
            SyncCompressImage syncImage = new SyncCompressImage();
            syncImage.rect = new Rectangle(orgin.rect.X, orgin.rect.Y, orgin.rect.Width, orgin.rect.Height);
            syncImage.pointType = orgin.pointType;
            syncImage.imgType = orgin.imgType;
            syncImage.imgShowType = orgin.imgShowType;
            syncImage.layers = orgin.layers;
            syncImage.image = drawPlaceholder(syncImage.rect.Width, syncImage.rect.Height, Color.FromArgb(255, 250, 250, 250), Resources.Url图片加载失败);

            return syncImage;
        }

        /// <summary>
        /// Makes a width×height bitmap and tiles the icon over it row by row. A non-positive size
        /// is logged and replaced by the icon's size for the bitmap only; the fill and the tile
        /// counts still use the passed values.
        /// </summary>
        private static Image drawPlaceholder(int width, int height, Color backgroundColor, Image icon)
        {
            int orginWidth = width;
            int orginHeight = height;
            if (orginWidth <= 0)
            {
                orginWidth = icon.Width;
                FenvaTixLogger.Error(string.Format("drawPlaceholder width execption, width={0}", width));
            }
            if (orginHeight <= 0)
            {
                orginHeight = icon.Height;
                FenvaTixLogger.Error(string.Format("drawPlaceholder height execption, height={0}", height));
            }
            Image output = new Bitmap(orginWidth, orginHeight);
            Graphics graphics = Graphics.FromImage(output);

            Brush brush = new SolidBrush(backgroundColor);
            graphics.FillRectangle(brush, 0, 0, width, height);

            // Ceiling division: height 250 with a 100-pixel icon gives 249/100+1 = 3 rows; width
            // works the same way.
            int heightNum = (height - 1) / icon.Height + 1;
            int widthNum = (width - 1) / icon.Width + 1;
            // Odd rows are shifted left by half of the whole placeholder width, not half an icon;
            // with width 300 they start at x = -150.
            float halfW = width * 1f / 2f;

            for (int y = 0; y < heightNum; y++)
            {
                // widthNum keeps the +2 from each odd row, so with 3 columns the rows draw 3, 5,
                // 5, 7, 7 ... tiles; tiles past the right edge are clipped by the bitmap.
                bool isSwith = false;
                if (y % 2 != 0)
                {
                    isSwith = true;
                    widthNum += 2;
                }
                for (int x = 0; x < widthNum; x++)
                {
                    float drawX = x * icon.Width * 1f;
                    if (isSwith)
                    {
                        drawX -= halfW;
                    }

                    graphics.DrawImage(icon, drawX, y * icon.Height * 1f);
                }
            }

            return output;
        }
    }
}
