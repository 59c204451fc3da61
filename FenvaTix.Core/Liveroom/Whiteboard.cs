/*
 * Defines protobuf-net messages for syncing a shared whiteboard: strokes, erasing, rotating a
 * region, placing images either inline or by download address, and creating and controlling dock
 * views. Point, Rect, RangeY and Rgba are the building blocks. Every drawing operation also names
 * the Layers it targets and a RangeY, so a receiver can put it on the right layer and vertical
 * span. ProtoMember numbers are the wire contract and must stay fixed, and message-typed fields
 * decode to null when absent, so receivers must check them before use.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Liveroom
{
    /// <summary>
    /// Board layer an operation is drawn on.
    /// </summary>
    public enum Layers
    {
        /// <summary>
        /// Values travel as integers; an operation with no layer field decodes to Classroom (0).
        /// </summary>
        Classroom = 0,
        CooperativeTeachingClient = 1,
        CooperativeTeachingSeller = 2,
        DRAW_SHOW_LAYER = 3,
        UP_LAYER = 4,
        TEMP = 5,
        CLIENT_BOTTOM_IMAGE = 6,
    }

    public enum Angle
    {
        /// <summary>
        /// AngleRight90 is 0, so a rotation with no angle field turns right 90 degrees; there is no
        /// "no rotation" value. AngleLeft90 and AngleRight270 describe the same turn.
        /// </summary>
        AngleRight90 = 0,
        AngleRight180 = 1,
        AngleRight270 = 2,
        AngleLeft90 = 3,
    }

    public enum DockAction
    {
        /// <summary>
        /// Open is 0, so a control message with no action field decodes as Open.
        /// </summary>
        Open = 0,
        Close = 1,
        Top = 2,
    }

    [ProtoContract]
    public class Point : IExtensible
    {
        [ProtoMember(1)]
        public float X { get; set; }

        [ProtoMember(2)]
        public float Y { get; set; }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoContract]
    public class Rect : IExtensible
    {
        /// <summary>
        /// The box is given by its edges, not by a size: Left 10 and Right 30 give a width of 20.
        /// Nothing here checks that Left &lt;= Right or Top &lt;= Bottom.
        /// </summary>
        [ProtoMember(1)]
        public float Left { get; set; }

        [ProtoMember(2)]
        public float Top { get; set; }

        [ProtoMember(3)]
        public float Right { get; set; }

        [ProtoMember(4)]
        public float Bottom { get; set; }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Vertical span of the board an operation covers.
    /// </summary>
    [ProtoContract]
    public class RangeY : IExtensible
    {
        /// <summary>
        /// Marks the band an operation touches, from topY to bottomY; nothing here checks their
        /// order.
        /// </summary>
        [ProtoMember(1)]
        public float topY { get; set; }

        [ProtoMember(2)]
        public float bottomY { get; set; }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoContract]
    public class Rgba : IExtensible
    {
        /// <summary>
        /// The components are ints, and nothing here limits them to 0–255.
        /// </summary>
        [ProtoMember(1)]
        public int R { get; set; }

        [ProtoMember(2)]
        public int G { get; set; }

        [ProtoMember(3)]
        public int B { get; set; }

        [ProtoMember(4)]
        public int A { get; set; }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// One stroke: its points and pen width.
    /// </summary>
    [ProtoContract]
    public class Lines : IExtensible
    {
        /// <summary>
        /// Get-only and pre-created, so protobuf-net appends decoded points to this list and
        /// senders must Add rather than assign; list order is the stroke's drawing order.
        /// </summary>
        [ProtoMember(1)]
        public List<Point> Points { get; } = new List<Point>();

        [ProtoMember(2)]
        public float Width { get; set; }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoContract]
    public class DrawLines : IExtensible
    {
        /// <summary>
        /// Color, Lines and Range are message-typed and stay null when absent from the wire.
        /// </summary>
        [ProtoMember(1)]
        public Rgba Color { get; set; }

        [ProtoMember(2)]
        public Lines Lines { get; set; }

        [ProtoMember(3)]
        public Layers Layers { get; set; }

        [ProtoMember(4)]
        public RangeY Range { get; set; }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoContract]
    public class ApplyErase : IExtensible
    {
        /// <summary>
        /// Carries no colour: the eraser path is a Lines, whose Width sets how wide a band is
        /// erased.
        /// </summary>
        [ProtoMember(1)]
        public Lines Lines { get; set; }

        [ProtoMember(2)]
        public Layers Layers { get; set; }

        [ProtoMember(3)]
        public RangeY Range { get; set; }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoContract]
    public class ApplySimpleRotate : IExtensible
    {
        [ProtoMember(1)]
        public Angle Angle { get; set; }

        /// <summary>
        /// Pivot of the rotation: the top left corner of Rect.
        /// </summary>
        [ProtoMember(2)]
        public Point Lefttop { get; set; }

        /// <summary>
        /// The region being rotated.
        /// </summary>
        [ProtoMember(3)]
        public Rect Rect { get; set; }

        [ProtoMember(4)]
        public Layers Layers { get; set; }

        [ProtoMember(5)]
        public RangeY Range { get; set; }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// An image sent inline; Data holds the encoded bytes in the format named by Type.
    /// </summary>
    [ProtoContract]
    public class DrawImage : IExtensible
    {
        /// <summary>
        /// The whole encoded image travels inside this one message, so the message grows with the
        /// image; Data is null if the field is absent.
        /// </summary>
        [ProtoMember(1)]
        public byte[] Data { get; set; }

        [ProtoMember(2)]
        public WhiteBoardDll.SyncImageType Type { get; set; }

        [ProtoMember(3)]
        public Rect Rect { get; set; }

        [ProtoMember(4)]
        public Layers Layers { get; set; }

        [ProtoMember(5)]
        public RangeY Range { get; set; }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// An image sent as a download address; receivers fetch it from Url.
    /// </summary>
    [ProtoContract]
    public class DrawImageURL : IExtensible
    {
        /// <summary>
        /// Unlike DrawImage, only the address is sent, so the message stays small and receivers
        /// must fetch the bytes from Url themselves.
        /// </summary>
        [ProtoMember(1)]
        public string Url { get; set; } = "";

        [ProtoMember(2)]
        public WhiteBoardDll.SyncImageType Type { get; set; }

        [ProtoMember(3)]
        public Rect Rect { get; set; }

        [ProtoMember(4)]
        public Layers Layers { get; set; }

        [ProtoMember(5)]
        public RangeY Range { get; set; }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoContract]
    public class DockViewCreate : IExtensible
    {
        /// <summary>
        /// The id that later DockViewControl messages use to refer to this view.
        /// </summary>
        [ProtoMember(1)]
        public int dockID { get; set; }

        [ProtoMember(2)]
        public Rect Rect { get; set; }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoContract]
    public class DockViewControl : IExtensible
    {
        [ProtoMember(1)]
        public int dockID { get; set; }

        /// <summary>
        /// Applies to the dock view whose dockID matches the one sent in its DockViewCreate.
        /// </summary>
        [ProtoMember(2)]
        public DockAction Action { get; set; }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
