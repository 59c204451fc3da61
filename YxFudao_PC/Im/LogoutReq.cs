/*
 * Logout request whose single enum field gives the kind of logout; a new instance has type Unknown
 * (0) until TypeLogout is assigned.
 */
using System;
using ProtoBuf;

namespace Im
{
    [ProtoContract]
    public class LogoutReq : IExtensible
    {
        [ProtoContract]
        public enum Type
        {
            Unknown = 0,
            TypeLogout = 1,
        }

        [ProtoMember(1)]
        public LogoutReq.Type type { get; set; }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
