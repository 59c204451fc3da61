/*
 * Enumerations for the drawing board: coordinate origin, data source, dock commands, drawing
 * operations and stroke phases, image rotation and insertion, sync command and image kinds, canvas
 * capture levels, and reward styles. Most count implicitly from 0 in declaration order, so
 * inserting a member shifts every value after it. PraiseStyle, ThanksStyle and RewardSendRole
 * start at 1, so their default value of 0 matches no member.
 */
using System;

namespace sellaVio.Class.Drawing
{
    /// <summary>
    /// Local is 0 and so is the default, even though Server is listed first.
    /// </summary>
    public enum CoordinateType
    {
        Server = 1,
        Local = 0
    }

    public enum DataFrom
    {
        Drawer, Dock, Remote
    }
    public enum DockCmdStatus
    {
        NewDock,
        CloseDock,
        MinDock,
        MaxDock
    }
    public enum DrawOpType
    {
        None, Line, RectDock, RectRotate, Eraser
    }
    public enum DrawStatusType
    {
        Begin,
        Move,
        End
    }
    public enum ImageRotateType
    {
        ImageRotateTypeLeftRotate, ImageRotateTypeRightRotate, ImageRotateTypeHorizFlip, ImageRotateTypeNoneRotate
    }
    public enum ImgPageKeepState
    {
        Memory, File, Image
    }
    public enum InsertImagePositionType
    {
        StartPoint,
        Append,
        NextPage
    }
    public enum InsertImageType
    {
        Gray, RGB
    }
    public enum PointYType
    {
        OnePage, AllPage
    }
    /// <summary>
    /// Values are implicit from 0 to 7, so Dock is 4 and Eraser, Reward and Question are 5, 6 and
    /// 7.
    /// </summary>
    public enum SycDrawCmdType
    {
        Line,
        Rotate,
        Imge,
        Resource,
        /// <summary>
        /// bug fix.Tif file don't care with IsNeedClear, So maybe error be introduced. So, need add a new type for Dock
        /// </summary>
        Dock,
        Eraser,
        Reward,
        Question
    }
    public enum SyncImageType
    {
        /// <summary>
        /// jpg is 0 and png is 1; webp is set to 3, which leaves 2 with no name.
        /// </summary>
        jpg, png, webp = 3
    }

    /// <summary>
    /// ppt传输方式
    /// </summary>
    public enum SyncResourceType
    {
        Unkown = 0,
        PdfOrWord = 1,
        JPEG = 2,
        PNG = 3,
        BMP = 4,
    }

    public enum CaptureCanvasLevel
    {
        LineLevel,
        ImageLevel,
        LineAndImageWithLocalBg, //实时背景
        LineAndImageWithWhiteBg  //白色背景
    }

    public enum SyncImageShowType
    {
        normal,
        eraser,
        shape
    }

    /// <summary>
    /// ThumbsUp is 1 and the rest follow in order up to VeryGood at 5.
    /// </summary>
    public enum PraiseStyle
    {
        [System.ComponentModel.Description("点赞")]
        ThumbsUp = 1,//点赞
        [System.ComponentModel.Description("666")]
        Good,//666
        [System.ComponentModel.Description("棒棒哒")]
        Stick,//棒棒哒
        [System.ComponentModel.Description("完美")]
        Perfect,//完美
        [System.ComponentModel.Description("非常好")]
        VeryGood,//非常好
    }

    public enum ThanksStyle
    {
        [System.ComponentModel.Description("送花")]
        Flowers = 1,//送花
        [System.ComponentModel.Description("比心")]
        FingerHeart,//比心
        [System.ComponentModel.Description("太棒辣")]
        Fantastic,//太棒辣
        [System.ComponentModel.Description("蟹蟹老师")]
        ThanksTeacher,//蟹蟹老师
    }

    public enum RewardSendRole
    {
        Teacher = 1,
        Student
    }
}
