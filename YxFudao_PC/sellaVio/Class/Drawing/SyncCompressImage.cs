/*
 * Describes an image placed in a target rectangle on the page, and cuts large images into
 * horizontal strips for sending. pointType records whether rect is in local or server coordinates,
 * so the rectangle is scaled only once. split measures the image as JPEG. When the image is at
 * least 40 KB or rect is taller than 400, it copies consecutive pixel rows into strip images,
 * gives each strip a matching slice of rect, and splits each strip again.
 */
using sellaVio.UtilityHelper;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using YxFudao_PC.UtilityHelper;

namespace sellaVio.Class.Drawing
{
    /// <summary>
    /// 图片压缩切分结构
    /// </summary>
    /// 
    public class SyncCompressImage
    {
        public SyncImageShowType imgShowType;//强制显示类型
        private const int KB_PER_PACKAGE = 40;
        /// <summary>
        /// 数据Id
        /// </summary>
        public long dataId;
        public string version;
        /// <summary>
        /// 图像用指令发送时，图像的坐标。
        /// </summary>
        public Rectangle rect;
        /// <summary>
        /// 整个图片大小
        /// </summary>
        public SyncImageType imgType;
        /// <summary>
        /// 切分后的图像数据
        /// </summary>
        public Image image;

        public CoordinateType pointType;


        public Rectangle getRectBaseOnPage(float coordinateScale)
        {
            // Scales each edge and truncates, but the bottom gets 0.5 added first, so it rounds.
            // For example, bottom 99 at scale 1.5 becomes 149, while left 9 becomes 13.
            return Rectangle.FromLTRB((int)(this.rect.Left * coordinateScale),
                (int)(this.rect.Top * coordinateScale), (int)(this.rect.Right * coordinateScale), (int)(this.rect.Bottom * coordinateScale+0.5));
        }

        /// <summary>
        /// Converts both corners to local coordinates but leaves rect and pointType unchanged,
        /// unlike ConvertRectToLocalPoint.
        /// </summary>
        public Rectangle getRectBaseOnePage(Size localsize,Size serversize)
        {
            var rect1 = PointAndRectHelper.ConvertToLocalPoint(localsize, serversize, new Point(this.rect.X, this.rect.Y));
            var rect2= PointAndRectHelper.ConvertToLocalPoint(localsize, serversize, new Point(this.rect.Right, this.rect.Bottom));
            return Rectangle.FromLTRB(rect1.X, rect1.Y, rect2.X, rect2.Y);
        }

        public void ConvertRectToLocalPoint(Size localsize, Size serversize)
        {
            if (this.pointType == CoordinateType.Server)
            {
                var rect1 = PointAndRectHelper.ConvertToLocalPoint(localsize, serversize, new Point(this.rect.X, this.rect.Y));
                var rect2 = PointAndRectHelper.ConvertToLocalPoint(localsize, serversize, new Point(this.rect.Right, this.rect.Bottom));
                this.rect = Rectangle.FromLTRB(rect1.X, rect1.Y, rect2.X, rect2.Y);
                this.pointType = CoordinateType.Local;
            }

        }

        public void ConvertRectToServerPoint(Size localsize, Size serversize)
        {
            if (this.pointType == CoordinateType.Local)
            {
                var rect1 = PointAndRectHelper.ConvertToServerPoint(localsize, serversize, new Point(this.rect.X, this.rect.Y));
                var rect2 = PointAndRectHelper.ConvertToServerPoint(localsize, serversize, new Point(this.rect.Right, this.rect.Bottom));
                this.rect = Rectangle.FromLTRB(rect1.X, rect1.Y, rect2.X, rect2.Y);
                this.pointType = CoordinateType.Server;
            }

        }

        public List<SyncCompressImage> split()
        {
            var bt = image;
            var drawingRect = rect;
            var allowMaxHeight = 400; //允许的切分图片高度最大值
            var cmdList = new List<SyncCompressImage>();
            var blockCount = 1;
            var blockRealHeight = 20;
            var blockAllowHeight = 20;

            var srcSizeBytes = ImageHelper.ImageToBytes(bt, ImageFormat.Jpeg);
            var srcSizeKB = srcSizeBytes.Length / 1024;
            cmdList.Clear();
            // The list returned here holds this same object, not a copy.
            if (srcSizeKB < KB_PER_PACKAGE && drawingRect.Height <= allowMaxHeight)
            {
                cmdList.Add(this);
                return cmdList;
            }

            // For example, 100 KB gives 100 / 40 + 1 = 3 blocks. Image rows and rectangle rows are
            // divided separately, because the bitmap and rect can differ in height.
            blockCount = (srcSizeKB / KB_PER_PACKAGE) + 1;

            blockRealHeight = bt.Size.Height / blockCount;  //本地显示的宽度
            blockAllowHeight = (drawingRect.Bottom - drawingRect.Top + 1) / blockCount; //服务器存储的相对服务器原图像的坐标
            // If a rect slice would still be taller than 400, the count is taken from the rect
            // height instead. For example, 50 KB and a height of 1000 first give 2 slices of 500,
            // then 1000 / 400 + 1 = 3 slices of 333.
            if (blockAllowHeight > allowMaxHeight)
            {
                blockCount = drawingRect.Height / allowMaxHeight + 1;
                blockAllowHeight = drawingRect.Height / blockCount;
                blockRealHeight = bt.Size.Height / blockCount;
            }
            // An image shorter than the block count would give strips with zero rows, so one row
            // is used instead.
            if (blockRealHeight == 0)
            {
                blockRealHeight = 1;
                blockAllowHeight = 1;
            }
            int currYIndex = 0;
            int ctargetY = drawingRect.Top; //累进比例的结束点坐标
                                            //分块
            while (true)
            {
                //切割图片
                var currY = currYIndex;
                var block = new Bitmap(bt.Size.Width, blockRealHeight);

                //计算图片累进坐标
                var g = Graphics.FromImage(block);
                g.DrawImage(bt,
                    new System.Drawing.Rectangle(0, 0, bt.Size.Width, blockRealHeight),
                    new System.Drawing.Rectangle(0,
                        currY,
                        bt.Size.Width,
                        blockRealHeight),
                        GraphicsUnit.Pixel);
                var cmd = new SyncCompressImage();
                cmd.image = block;
                // The rectangle bottoms are exclusive, so the next strip starts at Bottom and
                // strips never overlap.
                cmd.rect = System.Drawing.Rectangle.FromLTRB(drawingRect.Left,
                    ctargetY,
                    drawingRect.Right,
                    ctargetY + blockAllowHeight);
                cmd.dataId = dataId;
                cmd.imgShowType = imgShowType;
                // A strip that still breaks either limit is cut further. Strips copy only dataId
                // and imgShowType; version, imgType and pointType keep their defaults.
                cmdList.AddRange(cmd.split());
                // Trace with an image 301 rows high, rect from 0 to 300 and 3 blocks of 100. After
                // the second strip, the last strip takes the 101 leftover rows, and its start row
                // 200 equals 301 - 101, so the loop ends.
                if (currY == bt.Size.Height - blockRealHeight)
                {
                    break;
                }
                currYIndex += blockRealHeight;
                ctargetY = cmd.rect.Bottom;
                // If fewer than 5 rect rows would be left after the next slice, the next strip
                // takes all the remaining rows of both the image and rect.
                if (drawingRect.Bottom - ctargetY - blockAllowHeight < 5)
                {
                    blockRealHeight = bt.Size.Height - currYIndex;
                    blockAllowHeight = drawingRect.Bottom - ctargetY;
                }
                // Clamps the next strip so it never reads past the bottom of the image.
                if (currYIndex + blockRealHeight >= bt.Size.Height)
                {
                    blockRealHeight = bt.Size.Height - currYIndex;
                    ctargetY = cmd.rect.Bottom;

                    blockAllowHeight = drawingRect.Bottom - ctargetY;
                }

            }
            return cmdList;
        }


    }
}
