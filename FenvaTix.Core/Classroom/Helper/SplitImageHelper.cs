/*
 * Cuts an image into horizontal bands and passes each band, with its target rectangle, to a
 * callback. Band height minH is measured in rectangle units. scaleH maps it to source pixel rows,
 * and scale sizes the output bitmaps. Target rectangles are stacked downward from rect's top-left.
 * When rect has no area the image's own size is used, and a callback returning true ends the split
 * early.
 */
using System.Drawing;

namespace FenvaTix.Core.Classroom.Helper
{
    class SplitImageHelper
    {
        public static void Split(Image image, Rectangle rect, int minH, float scale, OnSplitImage onSplitImage)
        {
            int imgW = image.Width;
            int imgH = image.Height;
            int W = rect.Width;
            int H = rect.Height;
            // 图片高度超出矩形区域，拆分图片
            if (W <= 0 || H <= 0)
            {
                W = imgW;
                H = imgH;
            }

            float scaleH = imgH * 1.0f / H;
            // 拆图的宽度
            int imgW2 = (int) (W * scale);
            // 拆图的起始X坐标、Y坐标
            int startX = rect.Left;
            int startY = rect.Top;

            // minH must be positive for the loop to advance. Example: image height 1000, rect
            // height 500 and minH 200 give scaleH 2 and bands at i = 0, 200, 400. The last band is
            // only 100 high and reads source rows 800–1000.
            for (int i = 0; i < H; i += minH)
            {
                int imgH2 = ((i + minH) > H) ? H - i : minH;

                Bitmap tmp = new Bitmap(imgW2, (int) (imgH2 * scale));
                Graphics grap = Graphics.FromImage(tmp);
                grap.DrawImage(image, 
                                new Rectangle(0, 0, tmp.Width, tmp.Height), 
                                new Rectangle(0,(int)(i*scaleH), image.Size.Width, (int) (imgH2 * scaleH)),
                                GraphicsUnit.Pixel);
                Rectangle targetRect = new Rectangle(startX, startY, tmp.Width, tmp.Height);
                //设置下一个矩形区域的起始点
                startY += tmp.Height;

                var isStop = onSplitImage(tmp, targetRect);
                if (isStop)
                {
                    FenvaTixLogger.Info("SplitImageHelper.split stop");
                    return;
                }
            }
        }
    }
}
