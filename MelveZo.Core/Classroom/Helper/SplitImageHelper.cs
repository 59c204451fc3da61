/*
 * Cuts an image into horizontal strips and hands each strip, scaled, to a callback together with
 * its destination, stacking the strips downward from the rectangle's top; the callback returns
 * true to stop.
 */
using System.Drawing;
using System.Drawing.Imaging;


namespace MelveZo.Core.Classroom.Helper
{
    /*描述：大尺寸图片分割助手
     */
    class SplitImageHelper
    {
        /// <summary>
        /// rect is the target area; each strip covers minH of its rows, so minH must be above 0 for
        /// the loop to advance. Example: target height 120, minH 50 and source height 240 give
        /// scaleH 2 and strips of 50, 50 and 20 rows, read from source rows 0, 100 and 200.
        /// </summary>
        public static void Split(Image image, Rectangle rect, int minH, float scale, OnSplitImage onSplitImage)
        {
            //原始宽高
            int orgW = image.Width;
            int orgH = image.Height;

            //目标宽、高
            int targetW = rect.Width;
            int targetH = rect.Height;

            // An empty rectangle falls back to the image's own size.
            if (targetW <= 0 || targetH <= 0)
            {
                targetW = orgW;
                targetH = orgH;
            }

            //图像高的等比缩放比
            float scaleH = orgH * 1f / targetH;
            int imgW = (int)(targetW * scale);

            int left = rect.Left;
            int top = rect.Top;
            for (int y = 0; y < targetH; y += minH)
            {
                int imgH = y + minH > targetH ? targetH - y : minH;

                Bitmap bit = new Bitmap(imgW, (int)(imgH * scale));
                Graphics g = Graphics.FromImage(bit);
                g.DrawImage(image, new Rectangle(0, 0, bit.Width, bit.Height), new Rectangle(0, (int)(y * scaleH), image.Size.Width, (int)(imgH * scaleH)), GraphicsUnit.Pixel);

                Rectangle destRect = new Rectangle(left, top, bit.Width, bit.Height);
                // The next strip starts right below this strip's scaled height, so strips touch
                // without gaps.
                top += bit.Height;
                
                bool iscancel = onSplitImage.Invoke(bit, destRect);
                if (iscancel)
                {
                    FenvaTixLogger.Info("SplitImageHelper.split stop");
                    break;
                }
            }
        }
    }



}
