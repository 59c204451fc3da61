/*
 * Batch of MsgItem entries in repeated field 1. The list is created up front because its setter is
 * private, so an empty batch decodes to an empty list, not null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Im
{
    [ProtoContract]
    public class MsgList : IExtensible
    {
        [ProtoMember(1, Name = "items")]
        public List<MsgItem> Items { get; private set; }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        public MsgList()
        {
            Items = new List<MsgItem>();
        }
    }
}
