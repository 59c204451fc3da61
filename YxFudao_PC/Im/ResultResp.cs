/*
 * Shared outcome record used by the logout, delivery, read and message replies: an enum result and
 * a text.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Im
{
    [ProtoContract]
    public class ResultResp : IExtensible
    {

        /// <summary>
        /// 0 is Unknown here, so a reply that leaves out field 1 is neither Succ nor Fail, and a
        /// success check must test for Succ explicitly.
        /// </summary>
        [ProtoContract]
        public enum Result
        {
            [ProtoEnum(Name = "UNKNOWN")] Unknown = 0,
            [ProtoEnum(Name = "SUCC")] Succ = 1,
            [ProtoEnum(Name = "FAIL")] Fail = 2,
        }

        [ProtoMember(1)]
        public Result result { get; set; }
        [DefaultValue("")]
        [ProtoMember(2, Name = "text")]
        public string Text { get; set; }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        public ResultResp()
        {
            Text = "";
        }

    }
}
