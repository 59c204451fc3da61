// Stand-in for the data and sync-message classes of the WhiteBoardDll whiteboard component (also compiled as
// WhiteBoardDll_new and WhiteBoardDll_old): what a stroke, an inserted image, a dock, a rotation, a reward and a
// question carry between the board and the classroom transport, and the conversions between local and server
// page coordinates.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

#if WB_NEW
namespace WhiteBoardDll_new
#elif WB_OLD
namespace WhiteBoardDll_old
#else
namespace WhiteBoardDll
#endif
{
    /// <summary>One stroke (or eraser stroke, or selection) as drawn on the board, in local page coordinates.</summary>
    public class DrawMeta
    {
        public List<PointF> pointLsit = new List<PointF>();
        public PointF startPoint;
        public PointF endPoint;
        public Pen drawPen = new Pen(Color.Black, 2f);
        public DrawOpType drawType;

        public DrawMeta Clone()
        {
            DrawMeta meta = new DrawMeta();
            meta.pointLsit = new List<PointF>(pointLsit);
            meta.startPoint = startPoint;
            meta.endPoint = endPoint;
            meta.drawPen = drawPen == null ? null : (Pen)drawPen.Clone();
            meta.drawType = drawType;
            return meta;
        }
    }

    /// <summary>An image to put on the board: the image, where it goes and how it is shown.</summary>
    public class InsertImageMeta : IDisposable
    {
        public Image srcImg;
        public Rectangle targetRect;
        public InsertImageType imgType;
        public InsertImagePositionType positionType;
        public PointYType pointyType;
        public SyncImageShowType imgShowType;
        /// <summary>Width (scaleX) and height (scaleY) as parts of the page width; 0 = the target rectangle's size.</summary>
        public double scaleX;
        public double scaleY;
        public string imgLocalPath;

        public InsertImageMeta Clone()
        {
            InsertImageMeta meta = (InsertImageMeta)MemberwiseClone();
            meta.srcImg = srcImg == null ? null : (Image)srcImg.Clone();
            return meta;
        }

        public void Dispose()
        {
            if (srcImg != null)
            {
                srcImg.Dispose();
                srcImg = null;
            }
        }
    }

    /// <summary>Converts rectangles between the local page size and the server page size (scaled by width).</summary>
    internal static class PageScale
    {
        internal static Rectangle Scale(Rectangle rect, Size from, Size to)
        {
            if (from.Width <= 0 || to.Width <= 0) return rect;
            double k = (double)to.Width / from.Width;
            return Rectangle.FromLTRB((int)Math.Round(rect.Left * k), (int)Math.Round(rect.Top * k), (int)Math.Round(rect.Right * k), (int)Math.Round(rect.Bottom * k));
        }

        internal static PointF Scale(PointF p, Size from, Size to)
        {
            if (from.Width <= 0 || to.Width <= 0) return p;
            float k = (float)to.Width / from.Width;
            return new PointF(p.X * k, p.Y * k);
        }
    }

    /// <summary>An image sent to or received from the other side, with its place on the page.</summary>
    public class SyncCompressImage
    {
        public long dataId;
        public Image image;
        public Rectangle rect;
        public string url;
        public int layers;
        public SyncImageType imgType;
        public SyncImageShowType imgShowType;
        public CoordinateType pointType;
        public string localFileSaveFullPath;

        public void ConvertRectToLocalPoint(Size localPageSize, Size serverPageSize)
        {
            rect = PageScale.Scale(rect, serverPageSize, localPageSize);
        }

        public void ConvertRectToServerPoint(Size localPageSize, Size serverPageSize)
        {
            rect = PageScale.Scale(rect, localPageSize, serverPageSize);
        }

        /// <summary>Cuts the image into horizontal bands of at most maxHeight pixels of the target rectangle,
        /// each with its own piece of the image and rectangle, so that each fits in one message.</summary>
        public List<SyncCompressImage> split(int maxHeight)
        {
            List<SyncCompressImage> list = new List<SyncCompressImage>();
            if (image == null || rect.Height <= maxHeight || maxHeight <= 0)
            {
                list.Add(Copy(image == null ? null : (Image)image.Clone(), rect));
                return list;
            }
            double ky = (double)image.Height / rect.Height;
            for (int top = 0; top < rect.Height; top += maxHeight)
            {
                int h = Math.Min(maxHeight, rect.Height - top);
                int srcTop = (int)Math.Round(top * ky);
                int srcH = Math.Max(1, Math.Min(image.Height - srcTop, (int)Math.Round(h * ky)));
                if (srcTop >= image.Height) break;
                Bitmap part = new Bitmap(image.Width, srcH);
                using (Graphics g = Graphics.FromImage(part))
                {
                    g.DrawImage(image, new Rectangle(0, 0, image.Width, srcH), new Rectangle(0, srcTop, image.Width, srcH), GraphicsUnit.Pixel);
                }
                list.Add(Copy(part, new Rectangle(rect.X, rect.Y + top, rect.Width, h)));
            }
            return list;
        }

        private SyncCompressImage Copy(Image img, Rectangle r)
        {
            return new SyncCompressImage
            {
                dataId = dataId,
                image = img,
                rect = r,
                url = url,
                layers = layers,
                // A picture with an alpha channel (a shape, a cover drawn with transparency) goes as PNG, so its
                // transparent parts stay transparent on the other side; others keep the type asked for (JPEG by default).
                imgType = imgType == SyncImageType.TypeJPG && image != null && Image.IsAlphaPixelFormat(image.PixelFormat) ? SyncImageType.TypePNG : imgType,
                imgShowType = imgShowType,
                pointType = pointType,
                localFileSaveFullPath = localFileSaveFullPath
            };
        }
    }

    /// <summary>A dock (a framed area of the page opened, closed or brought to the top).</summary>
    public class SyncDockViewCmd
    {
        public ulong sendSyncCodataId;
        public Rectangle rect;
        public DockCmdStatus dockStatus;
        public CoordinateType pointType;

        public void ConvertToLocalRect(Size localPageSize, Size serverPageSize)
        {
            rect = PageScale.Scale(rect, serverPageSize, localPageSize);
        }

        public void ConvertToServerRect(Size localPageSize, Size serverPageSize)
        {
            rect = PageScale.Scale(rect, localPageSize, serverPageSize);
        }
    }

    /// <summary>A rotation of an area of the page about its pivot.</summary>
    public class SyncRotateCmd
    {
        public Rectangle rect;
        public Point PivotPoint;
        public ImageRotateType RotateType;
        public CoordinateType pointType;

        public void ConvertToLocalRect(Size localPageSize, Size serverPageSize)
        {
            rect = PageScale.Scale(rect, serverPageSize, localPageSize);
            PivotPoint = Point.Round(PageScale.Scale(PivotPoint, serverPageSize, localPageSize));
        }

        public void ConvertToServerRect(Size localPageSize, Size serverPageSize)
        {
            rect = PageScale.Scale(rect, localPageSize, serverPageSize);
            PivotPoint = Point.Round(PageScale.Scale(PivotPoint, localPageSize, serverPageSize));
        }
    }

    /// <summary>A stroke as sent over the wire: its points, colour, width and whether it draws or erases.</summary>
    public class SyncDrawLinesCmd
    {
        public List<PointF> points = new List<PointF>();
        public Color color = Color.Black;
        public float width = 2f;
        public DrawOpType drawtype;
        public CoordinateType pointType;
    }

    /// <summary>A question sent to a student and the student's answers.</summary>
    public class SyncSendQuestion
    {
        public string questionId;
        public string options;
        public string answers;
        public string stuanswers;

        /// <summary>True when the student's answers are the same choices as the right answers: both split on commas,
        /// repeats dropped, sorted and upper-cased ("b,a,a" is "AB"); an empty answer never matches.</summary>
        public bool IsStuanswersSameWithAnswer
        {
            get
            {
                if (string.IsNullOrEmpty(stuanswers) || string.IsNullOrEmpty(answers)) return false;
                return Normalize(stuanswers) == Normalize(answers);
            }
        }

        /// <summary>Whether the student has answered; a "NULL" answer counts as none and is reset to "".</summary>
        public bool HasSetStuAnswer
        {
            get
            {
                if (string.IsNullOrEmpty(stuanswers) || stuanswers == "NULL")
                {
                    stuanswers = "";
                    return false;
                }
                return true;
            }
        }

        private static string Normalize(string s)
        {
            List<string> parts = new List<string>();
            foreach (string p in s.Split(','))
                if (!parts.Contains(p)) parts.Add(p);
            parts.Sort(StringComparer.CurrentCulture);
            return string.Join("", parts.ToArray()).ToUpper();
        }
    }

    /// <summary>A reward (praise or thanks animation) sent from one side to the other.</summary>
    public class SyncSendReward
    {
        public int rewardType;
        public string text;
        public string url;
        public RewardSendRole sendFrom;
    }

    /// <summary>A dock shown on the board: its id, area and whether it is open.</summary>
    public class DrawDock
    {
        public ulong id;
        public Rectangle rect;
        public bool isOpen;
    }
}
