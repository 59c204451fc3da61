/*
 * Converts points, sizes and rectangles between two coordinate spaces, a local one and a server
 * one, by the ratio of their sizes. It also provides offset, bounding-box, uniform-scale,
 * hit-test, rotation and angle helpers. The rectangle converters map two opposite corners through
 * the point converters and rebuild the rectangle from them. Every converter returns its input
 * unchanged if either size has a zero or negative dimension. All members are static and keep no
 * state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace YxFudao_PC.UtilityHelper
{
    public class PointAndRectHelper
    {
        public static Rectangle ConvertRectToLocalPoint(Size localsize, Size serversize, Rectangle rect)
        {
            // The Right and Bottom edges are converted as points, so rounding stays the same as
            // for single points and the rebuilt width equals converted right minus converted left.
            Point startpoint = ConvertToLocalPoint(localsize,serversize,new Point(rect.X,rect.Y));
            Point endpoint = ConvertToLocalPoint(localsize, serversize, new Point(rect.Right,rect.Bottom));
            return Rectangle.FromLTRB(startpoint.X,startpoint.Y,endpoint.X,endpoint.Y);
        }
        public static Rectangle ConvertRectToServerPoint(Size localsize, Size serversize, Rectangle rect)
        {
            Point startpoint = ConvertToServerPoint(localsize, serversize, new Point(rect.X, rect.Y));
            Point endpoint = ConvertToServerPoint(localsize, serversize, new Point(rect.Right, rect.Bottom));
            return Rectangle.FromLTRB(startpoint.X, startpoint.Y, endpoint.X, endpoint.Y);
        }

        public static Point ConvertToServerPoint(Size localsize, Size serversize, Point srcpoint)
        {
            // A zero or negative size would mean dividing by zero or flipping the axis, so the
            // point passes through unchanged.
            if (localsize.Height <= 0 || localsize.Width <= 0 || serversize.Height <= 0 || serversize.Width <= 0)
            {
                return srcpoint;
            }

            //重新采用商和余数的方式进行转换 
            int iconvertx = srcpoint.X / localsize.Width * serversize.Width + (int)((srcpoint.X % localsize.Width) * (float)serversize.Width/(float)localsize.Width);
            int iconverty = srcpoint.Y / localsize.Height*serversize.Height + (int)((srcpoint.Y % localsize.Height) *(float)serversize.Height/ (float)localsize.Height);

            return new Point(iconvertx, iconverty);
        }

        public static PointF ConvertToServerPointF(Size localsize, Size serversize, PointF srcpoint)
        {
            if (localsize.Height <= 0 || localsize.Width <= 0 || serversize.Height <= 0 || serversize.Width <= 0)
            {
                return srcpoint;
            }

            // Unlike the integer version this is a single float ratio with no truncation, so 450
            // with widths 200 and 800 gives exactly 1800.0.
            float iconvertx = srcpoint.X / localsize.Width*serversize.Width;
            float iconverty = srcpoint.Y / localsize.Height*serversize.Height;


            return new PointF(iconvertx, iconverty);
        }


        /// <summary>
        /// 将服务器的坐标转换为本地坐标---根据两个图像的大小进行相应的计算
        /// </summary>
        /// <param name="srcpoint"></param>
        /// <returns></returns>
        public static Point ConvertToLocalPoint(Size localsize, Size serversize, Point srcpoint)
        {
            if (localsize.Height <= 0 || localsize.Width <= 0 || serversize.Height<=0 || serversize.Width <= 0)
            {
                return srcpoint;
            }

            //重新采用商和余数的方式进行转换 
            int iconvertx = srcpoint.X / serversize.Width * localsize.Width + (int)((srcpoint.X % serversize.Width) * (float)localsize.Width / (float)serversize.Width);
            int iconverty = srcpoint.Y / serversize.Height * localsize.Height + (int)((srcpoint.Y % serversize.Height) * (float)localsize.Height / (float)serversize.Height);

            return new Point(iconvertx, iconverty);
        }

        public static PointF ConvertToLocalPoint(Size localsize, Size serversize, PointF srcpoint)
        {
            if (localsize.Height <= 0 || localsize.Width <= 0 || serversize.Height <= 0 || serversize.Width <= 0)
            {
                return srcpoint;
            }

            // The float overload multiplies before it divides and does not truncate.
            float iconvertx = srcpoint.X*localsize.Width/serversize.Width;
            float iconverty = srcpoint.Y*localsize.Height/serversize.Height;


            return new PointF(iconvertx, iconverty);
        }

        /// <summary>
        /// Subtracting an offset and adding it back with GetPointAddOffset returns the original
        /// point.
        /// </summary>
        public static Point GetPointMinusOffset(Point srcpoint, Point offsetpoint)
        {
            return new Point(srcpoint.X - offsetpoint.X,srcpoint.Y-offsetpoint.Y);
        }
        public static PointF GetPointMinusOffset(PointF srcpoint, PointF offsetpoint)
        {
            return new PointF(srcpoint.X - offsetpoint.X, srcpoint.Y - offsetpoint.Y);
        }

        public static Point GetPointAddOffset(Point srcpoint, Point offsetpoint)
        {
            return new Point(srcpoint.X + offsetpoint.X, srcpoint.Y + offsetpoint.Y);
        }
        public static PointF GetPointAddOffset(PointF srcpoint, PointF offsetpoint)
        {
            return new PointF(srcpoint.X + offsetpoint.X, srcpoint.Y + offsetpoint.Y);
        }

        public static Point getLeftTopPoint(Point point1,Point point2)
        {
            // Each axis is chosen on its own, so the result may match neither input point, as with
            // (5,1) and (2,8) giving (2,1).
            return new Point(Math.Min(point1.X, point2.X), Math.Min(point1.Y, point2.Y));
        }
        public static PointF getLeftTopPoint(PointF point1,PointF point2)
        {
            return new PointF(Math.Min(point1.X,point2.X),Math.Min(point1.Y,point2.Y));
        }

        public static Point getRightBottomPoint(Point point1, Point point2)
        {
            return new Point(Math.Max(point1.X, point2.X), Math.Max(point1.Y, point2.Y));
        }
        public static PointF getRightBottomPoint(PointF point1, PointF point2)
        {
            return new PointF(Math.Max(point1.X, point2.X), Math.Max(point1.Y, point2.Y));
        }

        public static Size getPointInterSize(Point point1, Point point2)
        {
            // Absolute differences make the size independent of which point comes first.
            return new Size(Math.Abs(point1.X - point2.X), Math.Abs(point1.Y - point2.Y));
        }

        public static Rectangle getPointsRect(Point point1, Point point2)
        {
            Point lefttoppoint = getLeftTopPoint(point1, point2);
            Point rightbottompoint = getRightBottomPoint(point1, point2);
            // The two corners are normalized first, so the width and height are never negative
            // whatever order the points come in.
            return new Rectangle(lefttoppoint, new Size(rightbottompoint.X - lefttoppoint.X, rightbottompoint.Y - lefttoppoint.Y));
        }

        public static RectangleF getPointsRect(PointF point1, PointF point2)
        {
            PointF lefttoppoint = getLeftTopPoint(point1, point2);
            PointF rightbottompoint = getRightBottomPoint(point1, point2);
            return new RectangleF(lefttoppoint, new SizeF(rightbottompoint.X - lefttoppoint.X, rightbottompoint.Y - lefttoppoint.Y));
        }

        public static RectangleF getPointsRect(List<PointF> pointlist)
        {
            // A null or empty list gives an all-zero rectangle rather than an exception.
            if (pointlist == null || pointlist.Count == 0)
            {
                return new RectangleF();
            }

            if (pointlist.Count == 1)
            {
                // A single point gives a 1x1 rectangle anchored at that point.
                return new RectangleF(pointlist[0], new SizeF(1.0f, 1.0f));
            }

            float iminx = float.MaxValue;
            float imaxx = 1f;

            float iminy = float.MaxValue;
            float imaxy = 1f;

            foreach(var tmppointf in pointlist)
            {
                if (tmppointf.X <= iminx)
                {
                    iminx = tmppointf.X;
                }

                if(tmppointf.X>=imaxx)
                {
                    imaxx = tmppointf.X;
                }

                if (tmppointf.Y <= iminy)
                {
                    iminy = tmppointf.Y;
                }

                if (tmppointf.Y >= imaxy)
                {
                    imaxy = tmppointf.Y;
                }
            }
            float iwidth = imaxx - iminx;
            // When all points share an X or a Y, the extent is forced to 1 so the rectangle never
            // has zero width or height.
            if (iwidth <= 0)
                iwidth = 1f;
            float iheight = imaxy - iminy;
            if (iheight <= 0)
                iheight = 1f;
            return new RectangleF(iminx, iminy, iwidth, iheight);
        }

        //scale 是 目标的 比 源
        public static Point[] getScalePointsIn(Point[] points, float scale)
        {
            Point[] _points = new Point[points.Count()];
            for (int i = 0; i < points.Count(); i++)
            {
                // Each coordinate is multiplied and then truncated toward zero, so with scale 0.5
                // the point (3,5) becomes (1,2).
                _points[i] = new Point((int)((float)points[i].X * scale), (int)((float)points[i].Y * scale));
            }
            return _points;
        }

        //scale 是 目标的 比 源
        public static Point getScalePointIn(Point point, float scale)
        {
            return new Point((int)(point.X * scale), (int)(point.Y * scale));
        }

        //scale 是 目标的 比 源
        public static Point getScalePointOut(Point point, float scale)
        {
            // This is the inverse of getScalePointIn, but truncation on each side can lose a
            // pixel. For example, 3 at scale 0.5 goes in as 1 and comes back out as 2.
            return new Point((int)(point.X / scale), (int)(point.Y / scale));
        }

        //scale 是 目标的 比 源
        public static Size getScaleSizeIn(Size size, float scale)
        {
            return new Size((int)(size.Width * scale), (int)(size.Height * scale));
        }

        //scale 是 目标的 比 源
        public static Size getScaleSizeOut(Size size, float scale)
        {
            return new Size((int)(size.Width / scale), (int)(size.Height / scale));
        }

        //scale 是 目标的 比 源
        public static Rectangle getScaleRectIn(Rectangle rect, float scale)
        {
            // Location and size are scaled separately, so the right edge is trunc(X*s)+trunc(W*s)
            // and may differ from trunc((X+W)*s).
            return new Rectangle(getScalePointIn(rect.Location, scale), getScaleSizeIn(rect.Size, scale));
        }

        //scale 是 目标的 比 源
        public static Rectangle getScaleRectOut(Rectangle rect, float scale)
        {
            return new Rectangle(getScalePointOut(rect.Location, scale), getScaleSizeOut(rect.Size, scale));
        }

        /// <summary>
        /// 判断指定点是否在矩形中
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="targetpoint"></param>
        /// <returns></returns>
        public static Boolean IsPointInRect(Rectangle rect,Point targetpoint)
        {
            // Both the Right and Bottom edges count as inside, unlike Rectangle.Contains, which
            // excludes them.
            if (targetpoint.X >= rect.X && targetpoint.X <= rect.Right && targetpoint.Y >= rect.Y && targetpoint.Y <= rect.Bottom)
            {
                return true;
            }
            return false;
        }
        public static Boolean IsPointInRect(Rectangle rect, PointF targetpoint)
        {
            if (targetpoint.X >=rect.X && targetpoint.X <= rect.Right && targetpoint.Y >= rect.Y && targetpoint.Y <= rect.Bottom)
            {
                return true;
            }
            return false;
        }

        public static Boolean IsPointInRect(RectangleF rect, PointF targetpoint)
        {
            if (targetpoint.X >= rect.X && targetpoint.X <= rect.Right && targetpoint.Y >= rect.Y && targetpoint.Y <= rect.Bottom)
            {
                return true;
            }
            return false;
        }
        public static Boolean IsPointInRect(RectangleF rect, Point targetpoint)
        {
            if (targetpoint.X >= rect.X && targetpoint.X <= rect.Right && targetpoint.Y >= rect.Y && targetpoint.Y <= rect.Bottom)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取相交矩形框的坐标比例
        /// 举例：某一控件区域为200*200，SD卡显示矩形区域为500*500,相交矩形框为50*50，如果使得SD卡的相交矩形区域和
        ///控件区域保持某一矩形框范围内操作，需要做一下换算，那么传进来某一相交矩形框，caculateImageBounds算出SD卡
        ///显示区域是多少然后再计算百分比，这样百分比就在0~1之间，百分比再乘200就可以得到跟SD卡某区域框同步操作的
        ///控件区域了
        /// </summary>
        /// <param name="rectIntersect"></param>
        /// <param name="imgRect"></param>
        /// <returns></returns>
        public static RectangleF getRectPercent(Rectangle rectIntersect,Rectangle imgRect)
        {
            // The offset is taken from the image rectangle's origin and divided by its size,
            // giving fractions. Example: image at (100,100) sized 500x500 and intersection at
            // (150,200) sized 50x50 give (0.1, 0.2, 0.1, 0.1). A zero image width or height gives
            // an infinite or NaN float rather than an exception.
            float x = ((rectIntersect.X - imgRect.X)*1.0f) / imgRect.Width;
            float y = ((rectIntersect.Y - imgRect.Y)*1.0f) / imgRect.Height;
            float width = (rectIntersect.Width*1.0f) / imgRect.Width;
            float height = (rectIntersect.Height*1.0f) / imgRect.Height;
            return new RectangleF(x, y, width, height);
        }

        /// <summary>
        /// 绕center点旋转，旋转角度angle，获取p1点的位置
        /// </summary>
        /// <param name="center"></param>
        /// <param name="p1"></param>
        /// <param name="angle">旋转角度</param>
        /// <returns></returns>
        public static PointF PointRotate(PointF center, PointF p1, double angle)
        {
             PointF newpoint;
             newpoint = new PointF();
             // The angle is taken in degrees and converted to radians.
             double angleHude = (angle * Math.PI) / 180;
             // This applies a 2D rotation to the offset from the center and adds the center back.
             // Example: center (0,0), point (10,0) and angle 90 give about (0,-10), a quarter turn
             // toward negative Y.
             double newpointx = (p1.X - center.X) * Math.Cos(angleHude) + (p1.Y - center.Y) * Math.Sin(angleHude) + center.X;
             double newpointy = -(p1.X - center.X) * Math.Sin(angleHude) + (p1.Y - center.Y) * Math.Cos(angleHude) + center.Y;
             newpoint.X = (float)newpointx;
             newpoint.Y = (float)newpointy;
             return newpoint;
        }

        ///   <summary>    
        ///   功能：计算两个点所在直线与中心点所在直线构成的夹角。    
        ///   注：结果为角度值（0~180）。    
        ///   </summary>    
        ///   <param name="cen">中心点坐标</param>    
        ///   <param name="first">第一条直线上的一个点的坐标</param>    
        ///   <param name="second">另一个点的坐标</param>    
        ///   <returns>夹角</returns>       
        public static double   AmBAngle(PointF cen, PointF first, PointF second)
        {
            double cb_x, cb_y, bm_x, bm_y, top_v, bottom_v;
            double value;
            cb_x = first.X - cen.X;
            cb_y = first.Y - cen.Y;
            bm_x = second.X - cen.X;
            bm_y = second.Y - cen.Y;
            //向量cb点乘向量bm
            top_v = (cb_x * bm_x) + (cb_y * bm_y);
            //向量cb和向量bm的模之积：
            bottom_v = Math.Sqrt(cb_x * cb_x + cb_y * cb_y) * (Math.Sqrt(bm_x * bm_x + bm_y * bm_y));
            //计算夹角的cosine值：
            value = top_v / bottom_v;
            //将cos值转换成角度值：
            double i = (Math.Acos(value) * 180) / Math.PI;
            return i;
        }

        /// <summary>    
        /// 功能：点是否在直线的左侧    
        /// </summary>    
        /// <param name="linepointfst"></param>    
        /// <param name="linepointsec"></param>    
        /// <param name="p"></param>    
        /// <returns></returns>    
        public static Boolean   LeftOfLine(PointF linepointfst, PointF linepointsec, PointF p)
        {
            //计算x轴坐标   
            if (linepointfst.Y - linepointsec.Y == 0)
            {
                // A horizontal line has no single X at a given Y, so such a line always reports
                // false.
                return false;//此直线为平行x轴直线   
            }
            double x=0;
            // This finds the X where the line crosses p's Y. The point counts as left when that X
            // is greater than p.X, so a point exactly on the line gives false. Example: line from
            // (0,0) to (0,10) and p (-5,3) give a crossing X of 0, which is greater than -5, so
            // the result is true.
            x = (linepointfst.X - linepointsec.X) / (linepointfst.Y - linepointsec.Y) * (p.Y - linepointsec.Y) + linepointsec.X;
            if (x > p.X) return true;
            else return false;
        }
    
    }
}
