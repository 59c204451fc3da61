// The scheduling service's group/type ids of the gate frame header (see SchedulingCommand,
// which only packs and unpacks the header; no message body of this service is used).
using ProtoBuf;

namespace Scheduling
{
    [ProtoContract]
    public enum Group
    {
        [ProtoEnum(Name = "GROUP_NIL")]
        GROUP_NIL = 0,
    }

    [ProtoContract]
    public enum Type
    {
        [ProtoEnum(Name = "TYPE_NIL")]
        TYPE_NIL = 0,
    }
}
