/*
 * Describes the client device in a login request as a protobuf-net message: OS, model, app and
 * system versions, hardware id, network, app name and a free-form extra field numbered 100. Only
 * the ProtoMember numbers appear on the wire, so renaming a property keeps compatibility but
 * changing a number breaks it.
 */
using ProtoBuf;
using System.ComponentModel;

namespace Im
{
    [ProtoContract]
    public class DeviceInfo : IExtensible
    {
        [ProtoMember(1, Name = "os")]
        public Os Os { get; set; }
        [DefaultValue("")]
        [ProtoMember(2, Name = "model")]
        public string Model { get; set; }

        [DefaultValue("")]
        [ProtoMember(3)]
        public string appVersion
        {
            get;
            set;
        }

        [DefaultValue("")]
        [ProtoMember(4)]
        public string systemVersion
        {
            get;
            set;
        }

        [DefaultValue("")]
        [ProtoMember(5)]
        public string hardwareId
        {
            get;
            set;
        }

        [DefaultValue("")]
        [ProtoMember(6, Name = "network")]
        public string Network { get; set; }

        [DefaultValue("")]
        [ProtoMember(7)]
        public string appName
        {
            get;
            set;
        }

        [DefaultValue("")]
        [ProtoMember(100)]
        public string extraInfo
        {
            get;
            set;
        }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Each string is set to "" to match its DefaultValue. A field missing from the wire then
        /// reads back as "" rather than null, and protobuf-net skips writing strings that still
        /// equal "".
        /// </summary>
        public DeviceInfo()
        {
            Model = "";
            appVersion = "";
            systemVersion = "";
            hardwareId = "";
            Network = "";
            appName = "";
            extraInfo = "";
        }
    }
}
