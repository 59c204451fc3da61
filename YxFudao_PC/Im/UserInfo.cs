/*
 * User identity sent in LoginReq: a display name and a role.
 */
using ProtoBuf;
using System.ComponentModel;

namespace Im
{
    [ProtoContract]
    public class UserInfo : IExtensible
    {

        /// <summary>
        /// Only Unknown carries a ProtoEnum name. Because 0 is Unknown, an omitted role decodes as
        /// Unknown rather than as any real role.
        /// </summary>
        [ProtoContract]
        public enum Role
        {
            [ProtoEnum(Name = "UNKNOWN")] Unknown = 0,
            Teacher = 1,
            Student = 2,
            Parent = 3,
        }

        [DefaultValue("")]
        [ProtoMember(1)]
        public string displayName
        {
            get;
            set;
        }

        [ProtoMember(2)]
        public UserInfo.Role role { get; set; }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        public UserInfo()
        {
            displayName = "";
        }
    }
}
