/*
 * Logout reply that wraps the shared ResultResp; Res stays null when the server sends no field 1.
 */
using ProtoBuf;

namespace Im
{
    [ProtoContract]
    public class LogoutResp : IExtensible
    {
        [ProtoMember(1, Name = "res")]
        public ResultResp Res { get; set; }
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
