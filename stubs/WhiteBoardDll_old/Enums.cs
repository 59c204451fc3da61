// Stand-in for the enums of the WhiteBoardDll_old whiteboard component (this generation's names, as its callers use them).
using System.Drawing;

namespace WhiteBoardDll_old
{
    public enum CoordinateType { NORMAL = 0, PDF = 1 }

    public enum DockCmdStatus { Created = 0, Open, Close, SetTop }

    public enum DrawOpType { Draw = 0, Eraser, ERASE, DRAWING_SHAPE, DRAWING_RECTANGLE }

    public enum ImageRotateType { NotRotate = 0, RotateRight, RotateLeft, RotateHorizontal }

    public enum InsertImagePositionType { Default = 0, Center, CenterInBoard, POSITION_CENTER, TopInBoard, PositionRelativeToTop }

    public enum InsertImageType { NormalPicture = 0, SingleImg, IndexTitleType, Other, Dither }

    public enum PointYType { Top = 0, Up, Bottom }

    public enum SycDrawCmdType
    {
        Draw = 0, Lines, Eraser, Image, InsertImage, WhiteInsertImage, CachedImageURL, Rotate, RotateImageCmd, DockView,
        SyncDock, SpotlightDraw
    }

    public enum SyncImageShowType { Normal = 0, Classroom, Lecture, FrontCover, ImgShowToFull }

    public enum SyncImageType { TypeJPG = 0, TypePNG = 1, TypeWebp = 2 }

    public enum CaptureCanvasLevel { ALLLevel = 0 }

    public enum PraiseStyle { PraiseStyleDianZan = 1, PraiseStyleLiuLiuLiu, PraiseStyleBangBangDa, PraiseStyleWanMei, PraiseStyleFeiChangHao }

    public enum ThanksStyle { 送花 = 1, 比心, 太棒啦, 谢谢 }

    public enum RewardSendRole { teacher = 1, student }

    /// <summary>This generation's values for what the shared board code needs to name.</summary>
    internal static class WBGen
    {
        internal const DrawOpType Draw = DrawOpType.Draw;
        internal const DrawOpType Eraser = DrawOpType.Eraser;
        internal const CaptureCanvasLevel All = CaptureCanvasLevel.ALLLevel;
        internal const CaptureCanvasLevel Background = CaptureCanvasLevel.ALLLevel;
        internal const CaptureCanvasLevel Strokes = CaptureCanvasLevel.ALLLevel;

        internal const DockCmdStatus DockCreate = DockCmdStatus.Created;
        internal const DockCmdStatus DockClose = DockCmdStatus.Close;
        internal const DockCmdStatus DockTop = DockCmdStatus.SetTop;

        internal static RotateFlipType ToRotateFlip(ImageRotateType type)
        {
            switch (type)
            {
                case ImageRotateType.RotateRight: return RotateFlipType.Rotate90FlipNone;
                case ImageRotateType.RotateLeft: return RotateFlipType.Rotate270FlipNone;
                case ImageRotateType.RotateHorizontal: return RotateFlipType.RotateNoneFlipX;
                default: return RotateFlipType.RotateNoneFlipNone;
            }
        }
    }
}
