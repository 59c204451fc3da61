using ProtoBuf;

namespace Liveroom
{
    /// <summary>
    /// Kind of a whiteboard operation. The *_OPTYPE names are what this client encodes; the TYPE_*
    /// names are the same operations as other clients name them, plus gif, video and audio, which
    /// this client only replays.
    /// </summary>
    public enum OpsType
    {
        DRAW_LINES_OPTYPE = 0,
        DRAW_IMAGE_OPTYPE = 1,
        TYPE_DRAW_IMAGE = 1,
        APPLY_ERASE_OPTYPE = 2,
        APPLY_SIMPLE_ROTATE_OPTYPE = 3,
        APPLY_DOCK_VIEW_OPTYPE = 4,
        DOCK_VIEW_CONTROL_OPTYPE = 5,
        DRAW_IMAGE_URL_OPTYPE = 6,
        TYPE_DRAW_IMAGE_URL = 6,
        TYPE_DRAW_GIF = 7,
        TYPE_DRAW_VIDEO = 8,
        TYPE_DRAW_AUDIO = 9,
    }

    /// <summary>
    /// One whiteboard operation as it travels in a packet body and as the board sync returns it:
    /// Data holds the serialized operation message named by Type.
    /// </summary>
    [ProtoContract]
    public class BoardOps : IExtensible
    {
        [ProtoMember(1)]
        public OpsType Type { get; set; }

        [ProtoMember(2)]
        public byte[] Data { get; set; }

        [ProtoMember(3)]
        public int opsID { get; set; }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
