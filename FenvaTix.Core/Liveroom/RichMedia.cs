using ProtoBuf;

namespace Liveroom
{
    /// <summary>
    /// A multiple-choice question; Options, Answers and studentAnswers are comma-separated letters.
    /// </summary>
    [ProtoContract]
    public class SendQuestion : IExtensible
    {
        [ProtoMember(1)]
        public string questionID { get; set; } = "";

        [ProtoMember(2)]
        public string Options { get; set; } = "";

        [ProtoMember(3)]
        public string Answers { get; set; } = "";

        [ProtoMember(4)]
        public string studentAnswers { get; set; } = "";

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// A reward animation; Url names it ("type:N") and Text is shown with it.
    /// </summary>
    [ProtoContract]
    public class SendGif : IExtensible
    {
        [ProtoMember(1)]
        public string Url { get; set; } = "";

        [ProtoMember(2)]
        public string Text { get; set; } = "";

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
