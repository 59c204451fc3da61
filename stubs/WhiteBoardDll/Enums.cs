// Stand-in for the enums of the WhiteBoardDll whiteboard component (this generation's names, as its callers use them).
using System.Drawing;

namespace WhiteBoardDll
{
    /// <summary>How the coordinates of a sync command are given: local page pixels, server page pixels
    /// relative to the scroll view, or already mixed (server values to be scaled on arrival).</summary>
    public enum CoordinateType { LocalCoordinate = 0, RelativeScrollView = 1, Mixed = 2, ContentCoordinate = LocalCoordinate }

    public enum DockCmdStatus { DOCK_CREATE = 0, Open = 1, Close = 2, SetTop = 3 }

    /// <summary>EraseStroke is the stroke eraser (DRAW_ERASER), EraseRect the area eraser (ERASE), EraseRectCut the
    /// area eraser that cuts through images as well.</summary>
    public enum DrawOpType
    {
        Draw = 0, DRAW_ERASER = 1, ERASE = 2, DRAWING_SHAPE = 3, DRAWING_RECTANGLE = 4, EraseRectCut = 5,
        EraseStroke = DRAW_ERASER, EraseRect = ERASE
    }

    /// <summary>Clockwise quarter turns; ImageRotateTypeOP is the opposite direction (a quarter turn to the left);
    /// c0 is no turn, c90/c180/c270 the same turns as ImageRotateType90/180/270.</summary>
    public enum ImageRotateType
    {
        ImageRotateType90 = 0, ImageRotateType180 = 1, ImageRotateType270 = 2, ImageRotateTypeOP = 3, c0 = 4,
        c90 = ImageRotateType90, c180 = ImageRotateType180, c270 = ImageRotateType270
    }

    public enum InsertImagePositionType
    {
        Normal = 0, Rectangle, Center, LeftTop, TopRight, mid, AutoFont, ImgPositionPointZeroWithMaxScale,
        ImgPositionScaleInCenter, 端上接受到此涂层之后谁都不接受1, SelectImageLocation, SelectContentBackgroudLocation
    }

    public enum InsertImageType { Image = 0, IMAGE, customImage, ClientShow, FromLocalFile, PDF_Img, PNG_OR_JPG, AttachImageToLesson }

    public enum PointYType { UserPoint = 0, REAL, BottomPoint, PointYFromTop, Down, HistoryOrNext }

    public enum SycDrawCmdType
    {
        UNDIFINE = 0, DRAW_LINE, DRAW_ERASER, DRAW_IMAGE, DRAW_IMAGE_URL, DRAW_IMAGE_URL_SUCCESS, ROTATE_SIMPLE, UNDO,
        Line, Eraser, Image, InsertImage, WhiteImage, Rotate, OpenDock
    }

    public enum SyncImageShowType { DEFAULT = 0, Board, DocLoop, Video, DRAW_SHOW, LAYER_SHOW, UP_SHOW, OnlyClient, Paging, Free, ShowOnlyCommited }

    public enum SyncImageType { TypeJPG = 0, TypePNG = 1, TypeWebp = 2 }

    public enum CaptureCanvasLevel
    {
        CompleteCanvas_Image_Other = 0, UIPenBoardCanvas, UIPenCacheCanvas,
        ALLLevel = CompleteCanvas_Image_Other, BackgroundAndStorkeCanvasLevel = UIPenBoardCanvas, StrokeAndGraphicCanvasLevel = UIPenCacheCanvas
    }

    public enum PraiseStyle { Vote = 1, Very_good, Very_Smooth, Swell, Perfect }

    public enum ThanksStyle { Give_Flowers = 1, Give_The_Heart, Great, Thanks }

    public enum RewardSendRole { teacher = 1, student, tearch = teacher, Teacher = teacher, UserSend = student }

    /// <summary>This generation's values for what the shared board code needs to name.</summary>
    internal static class WBGen
    {
        internal const DrawOpType Draw = DrawOpType.Draw;
        internal const DrawOpType Eraser = DrawOpType.DRAW_ERASER;
        internal const CaptureCanvasLevel All = CaptureCanvasLevel.CompleteCanvas_Image_Other;
        internal const CaptureCanvasLevel Background = CaptureCanvasLevel.UIPenBoardCanvas;
        internal const CaptureCanvasLevel Strokes = CaptureCanvasLevel.UIPenCacheCanvas;

        internal const DockCmdStatus DockCreate = DockCmdStatus.DOCK_CREATE;
        internal const DockCmdStatus DockClose = DockCmdStatus.Close;
        internal const DockCmdStatus DockTop = DockCmdStatus.SetTop;

        internal static RotateFlipType ToRotateFlip(ImageRotateType type)
        {
            switch (type)
            {
                case ImageRotateType.ImageRotateType90: return RotateFlipType.Rotate90FlipNone;
                case ImageRotateType.ImageRotateType180: return RotateFlipType.Rotate180FlipNone;
                case ImageRotateType.ImageRotateType270: return RotateFlipType.Rotate270FlipNone;
                case ImageRotateType.ImageRotateTypeOP: return RotateFlipType.Rotate270FlipNone;
                default: return RotateFlipType.RotateNoneFlipNone;
            }
        }
    }
}
