using System.Drawing;
using WhiteBoardDll;

namespace FenvaTix.Core.Classroom.Helper
{
    class DrawPlaceHolderHelper
    {
        public static SyncCompressImage DrawLoadingImage(SyncCompressImage orgin)
        {
            SyncCompressImage img = new SyncCompressImage();
            // A fresh Rectangle is built from the source's values, so the placeholder keeps the
            // same position and size while the source object is left untouched.
            img.rect = new Rectangle(orgin.rect.X, orgin.rect.Y, orgin.rect.Width, orgin.rect.Height);
            img.pointType = orgin.pointType;
            img.imgType = orgin.imgType;
            img.imgShowType = orgin.imgShowType;
            img.layers = orgin.layers;
            img.image = drawPlaceholder(img.rect.Width, img.rect.Height, Color.FromArgb(255, 250, 250, 250), Properties.Resources.Url图片加载中);
            return img;
        }

        public static SyncCompressImage DrawFailureImage(SyncCompressImage orgin)
        {
            SyncCompressImage img = new SyncCompressImage();
            img.rect = new Rectangle(orgin.rect.X, orgin.rect.Y, orgin.rect.Width, orgin.rect.Height);
            img.pointType = orgin.pointType;
            img.imgType = orgin.imgType;
            img.imgShowType = orgin.imgShowType;
            img.layers = orgin.layers;
            img.image = drawPlaceholder(img.rect.Width, img.rect.Height, Color.FromArgb(255, 250, 250, 250), Properties.Resources.Url图片加载失败);
            return img;
        }


        /// <summary>
        /// A non-positive requested width or height is replaced by the icon's size and logged,
        /// because a Bitmap cannot be created with a zero or negative dimension.
        /// </summary>
        private static Image drawPlaceholder(int width, int height, Color backgroundColor, Image icon)
        {
            //保证图形的宽高不为0
            int canvasWidth = width;
            int canvasHeight = height;
            if (canvasWidth<=0)
            {
                canvasWidth = icon.Width;
                FenvaTixLogger.Error(string.Format(@"drawPlaceholder width execption, width={0}", width));
            }
            if (canvasHeight <= 0)
            {
                canvasHeight = icon.Height;
                FenvaTixLogger.Error(string.Format(@"drawPlaceholder height execption, height={0}", height));
            }


            Image img = new Bitmap(canvasWidth, canvasHeight);
            Graphics grap = Graphics.FromImage(img);

            Brush backgroundfill = new SolidBrush(backgroundColor);
            grap.FillRectangle(backgroundfill, 0, 0, width, height);
            //颜色填充



            int cols = (height - 1) / icon.Height + 1;  //行数
            // Both counts are ceiling divisions. A width of 250 with a 100-pixel icon gives
            // 249/100+1 = 3 icons. A height of 0 gives -1/h+1 = 1 row, since integer division
            // truncates toward zero.
            int rows = (width - 1) / icon.Width + 1;    //列数
            float  rowDy = ((width * 1.0f) / 2.0f);
            
            for (int col = 0; col < cols; col++)
            {
                // 奇数行的图片错位（降第一个图片移到作用区域之外，并且增加列数）
                bool oldFlag = false;
                // Odd rows start half the requested width to the left, at a negative x, and add
                // two to the icon count. The increase stays in rows, so with 3 per row, row 1
                // draws 5 icons and row 3 draws 7.
                if (col % 2 != 0)
                {
                    oldFlag = true;
                    rows = rows + 2;
                }
                for (int row = 0; row < rows; row++)
                {
                    float xStart = (row * icon.Width* 1.0f);
                    if(oldFlag)
                    {
                        xStart -= rowDy;
                    }
                    grap.DrawImage(icon, xStart, (col * icon.Height*1.0f));
                }
            }
            return img;
        }
    }
}
