/*
 * Holds the drawing data types. BoundAreaF grows a bounding box one point at a time.
 * InsertImageMeta carries an image to insert with its placement, scale and colour mode, and owns
 * that image through Dispose. DrawMeta records one stroke with its pen, page and point list. Both
 * Clone methods give the copy its own bitmap or point list.
 */
using sellaVio.UtilityHelper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace sellaVio.Class.Drawing
{
    /// <summary>
    /// 坐标范围
    /// </summary>
    public class BoundAreaF
    {
        /// <summary>
        /// Starts as a box at the origin, so before any compareWithPoint call the rectangle getters
        /// return a zero-size rectangle at (0,0).
        /// </summary>
        public BoundAreaF()
        {
            minX = 0;
            minY = 0;
            maxX = 0;
            maxY = 0;
        }
        public float minX;
        public float minY;
        public float maxX;
        public float maxY;
        /// <summary>
        /// Stays true until the first point arrives, so that point replaces the zero start values
        /// instead of being compared with them. Without this flag, a box of points that all lie at
        /// positive coordinates would stretch back to the origin.
        /// </summary>
        private bool initFlag = true;
        public RectangleF GetBoundRectangleF()
        {
            // Width and height are max minus min, so a single point gives a zero-size rectangle at
            // that point.
            return new RectangleF(minX, minY, maxX - minX, maxY - minY);
        }
        public Rectangle GetBoundRectangle()
        {

            return Rectangle.Round(GetBoundRectangleF());
        }
        public void compareWithPoint(PointF point)
        {
            if (initFlag)
            {
                this.minX = point.X;
                this.minY = point.Y;
                this.maxX = point.X;
                this.maxY = point.Y;
                initFlag = false;
            }
            // After the first point, each coordinate can only widen the box. For example, points
            // (5,2) then (3,7) give minX 3, maxX 5, minY 2 and maxY 7.
            this.minX = this.minX > point.X ? point.X : this.minX;
            this.minY = this.minY > point.Y ? point.Y : this.minY;
            this.maxX = point.X > this.maxX ? point.X : this.maxX;
            this.maxY = point.Y > this.maxY ? point.Y : this.maxY;
        }

    }

    /// <summary>
    /// 插入图片的结构
    /// </summary>
    public class InsertImageMeta : IDisposable
    {
        public SyncImageShowType imgShowType;//强制显示类型
    /// <summary>
    /// 做图片编辑的时候穿插选中区域
    /// </summary>
        public Rectangle targetRect;
        public Image srcImg;//原始图片
        public InsertImagePositionType positionType = InsertImagePositionType.Append;
        /// <summary>
        /// RGB or Gray
        /// </summary>
        public InsertImageType imgType = InsertImageType.RGB;
        /// <summary>
        /// 图像缩放比
        /// </summary>
        public double scaleX=1.0;
        public double scaleY =1.0;
        public PointYType pointyType = PointYType.AllPage;
        public string imgLocalPath = "";
        public InsertImageMeta()
        {
            this.targetRect = new Rectangle();
        }
        public InsertImageMeta(Image src, InsertImagePositionType ptype,
            InsertImageType imgtype, double scalex, double scaley, Rectangle rect,SyncImageShowType showtype)
        {
            this.positionType = ptype;
            this.imgType = imgtype;
            this.targetRect = rect;
            this.scaleX = scalex;
            this.scaleY = scaley;
            this.srcImg = src;
            this.imgShowType = showtype;
        }

        public InsertImageMeta Clone()
        {
            // Copies the pixels into a new Bitmap, so the clone can be disposed on its own; srcImg
            // must therefore be set. pointyType and imgLocalPath are not passed, so the clone has
            // AllPage and an empty path.
            return new InsertImageMeta(new Bitmap(this.srcImg), this.positionType,
                this.imgType, this.scaleX, this.scaleY, this.targetRect,this.imgShowType);
        }


        public void Dispose()
        {
            // Clears the reference after disposing, so a second Dispose call does nothing.
            if (srcImg != null)
            {
                srcImg.Dispose();
                srcImg = null;
            }
        }
    }
    /// <summary>
    /// 图像绘制元数据
    /// </summary>
    public class DrawMeta
    {
        public DateTime drawTime; //绘制日期
        public string metaId;
        public int pageIndex; //页数
        public Pen drawPen; //绘图画笔
        public DataFrom dataSrc; //数据来源
        public DrawOpType drawType; //绘图类型
        public PointF startPoint; //起始点
        public PointF endPoint;   //结束点
        public List<PointF> pointLsit = new List<PointF>(); //点列
        public PointYType pointyType; //作用页数
        public  DrawStatusType drawStatus;
        public DrawMeta Clone()
        {
            // drawPen is a reference type, so the clone shares the same Pen object. The point list
            // is a new list holding the same points.
            var meta = new DrawMeta();
            meta.drawTime = this.drawTime;
            meta.metaId = this.metaId;
            meta.drawStatus = this.drawStatus;
            meta.pageIndex = this.pageIndex;
            meta.drawPen = this.drawPen;
            meta.dataSrc = this.dataSrc;
            meta.startPoint = this.startPoint;
            meta.endPoint = this.endPoint;
            meta.drawType = this.drawType;
            meta.pointyType = this.pointyType;
            meta.drawType = this.drawType;
            meta.pointLsit = new List<PointF>();
            if (this.pointLsit != null && this.pointLsit.Count > 0)
            {
                meta.pointLsit.AddRange(this.pointLsit);
            }
            return meta;
        }
    }
}
