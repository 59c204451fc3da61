/*
 * Login reply holding an outcome code, a text message and a username, decoded with protobuf-net.
 */
using ProtoBuf;
using System.ComponentModel;

namespace Im
{
    [ProtoContract]
    public class LoginResp : IExtensible
    {

        /// <summary>
        /// Here 0 is Succ, unlike ResultResp where 0 is Unknown, so a reply that leaves out field 1
        /// decodes as success.
        /// </summary>
        [ProtoContract]
        public enum Result
        {
            Succ = 0,
            Fail = 1,
        }

        [ProtoMember(1)]
        public LoginResp.Result result { get; set; }

        [DefaultValue("")]
        [ProtoMember(2, Name = "text")]
        public string Text
        {
            get;
            set;
        }

        [DefaultValue("")]
        [ProtoMember(3, Name = "username")]
        public string Username
        {
            get;
            set;
        }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        public LoginResp()
        {
            Text = "";
            Username = "";
        }
    }
}
