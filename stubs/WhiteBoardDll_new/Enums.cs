// Stand-in for the enums of the WhiteBoardDll_new whiteboard component (this generation's names, as its callers use them).
using System.Drawing;

namespace WhiteBoardDll_new
{
    public enum CoordinateType { ContentCoordinate = 0, RelativeScrollView = 1 }

    public enum DockCmdStatus { Open = 0, Close = 1, SetTop = 2 }

    public enum DrawOpType { Draw = 0, EraseStroke, EraseRect, EraseRectCut }

    public enum ImageRotateType { c0 = 0, c90, c180, c270 }

    public enum InsertImagePositionType { mid = 0, SelectImageLocation, SelectContentBackgroudLocation }

    public enum InsertImageType { customImage = 0, AttachImageToLesson }

    public enum PointYType { HistoryOrNext = 0 }

    public enum SycDrawCmdType { Line = 0, Eraser, Image, WhiteImage, Rotate, OpenDock }

    public enum SyncImageShowType { Free = 0, Paging, ShowOnlyCommited }

    public enum SyncImageType { TypeJPG = 0, TypePNG = 1, TypeWebp = 2 }

    public enum CaptureCanvasLevel { ALLLevel = 0, BackgroundAndStorkeCanvasLevel, StrokeAndGraphicCanvasLevel }

    public enum PraiseStyle { Vote = 1 }

    public enum ThanksStyle { Thanks = 1 }

    public enum RewardSendRole { Teacher = 1, UserSend }

    /// <summary>This generation's values for what the shared board code needs to name.</summary>
    internal static class WBGen
    {
        internal const DrawOpType Draw = DrawOpType.Draw;
        internal const DrawOpType Eraser = DrawOpType.EraseStroke;
        internal const CaptureCanvasLevel All = CaptureCanvasLevel.ALLLevel;
        internal const CaptureCanvasLevel Background = CaptureCanvasLevel.BackgroundAndStorkeCanvasLevel;
        internal const CaptureCanvasLevel Strokes = CaptureCanvasLevel.StrokeAndGraphicCanvasLevel;

        internal const DockCmdStatus DockCreate = DockCmdStatus.Open;
        internal const DockCmdStatus DockClose = DockCmdStatus.Close;
        internal const DockCmdStatus DockTop = DockCmdStatus.SetTop;

        internal static RotateFlipType ToRotateFlip(ImageRotateType type)
        {
            switch (type)
            {
                case ImageRotateType.c90: return RotateFlipType.Rotate90FlipNone;
                case ImageRotateType.c180: return RotateFlipType.Rotate180FlipNone;
                case ImageRotateType.c270: return RotateFlipType.Rotate270FlipNone;
                default: return RotateFlipType.RotateNoneFlipNone;
            }
        }
    }
}
