// The gate protocol's service ids (first byte of every 8-byte frame header: service, group,
// type (2 bytes), body length (4 bytes); see GateCommand/IMCommand/SchedulingCommand).
// Written from the frame code and SocketChannelManager, which read 0x03 as IM and 0x04 as Gate.
using ProtoBuf;

namespace Gen
{
    [ProtoContract(EnumPassthru = true)]
    public enum Service
    {
        [ProtoEnum(Name = "SERVICE_NIL")]
        SERVICE_NIL = 0,
        /// <summary>Scheduling server (its frames are built by SchedulingCommand).</summary>
        [ProtoEnum(Name = "SERVICE_SCHEDULE_SERVER")]
        SERVICE_git_SCHEDULEC_SERVER = 2,
        /// <summary>IM server (0x03).</summary>
        [ProtoEnum(Name = "SERVICE_IM_SERVER")]
        SERVICE_IM_SERVER = 3,
        /// <summary>The same IM service, as named in Gate.Exception.Service.</summary>
        IMIService = 3,
        /// <summary>Gate (0x04).</summary>
        [ProtoEnum(Name = "SERVICE_GATE")]
        SERVICE_GATE = 4,
    }
}
