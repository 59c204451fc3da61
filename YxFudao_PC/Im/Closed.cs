/*
 * Holds one protobuf-net message whose type enum has Unknown at 0 and TypeReLogin at 10; a Closed
 * that lacks tag 1 reads as Unknown, so only TypeReLogin is written on the wire.
 */
using System;
using List = System.Collections.Generic;
using io = System.IO;
using scg = global::System.Collections.Generic;
namespace Im {
  #region Messages
  [global::ProtoBuf.ProtoContract()]
  public class Closed : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    public Closed() {}

    [global::ProtoBuf.ProtoMember(1)]
    public Type type { get; set; }

    [global::ProtoBuf.ProtoContract()]
    public enum Type {
       Unknown = 0,
       TypeReLogin = 10,
    }
  }

  #endregion
}
