/*
 * Holds three protobuf-net message contracts: GateError, which pairs an error kind and a service
 * kind with a text, and SyncConn and SyncConnAck, which share clientTs at tag 1. Nothing here
 * computes a value; protobuf-net reads and writes each property by its ProtoMember tag, so the tag
 * numbers and enum values, not the C# names, must stay fixed.
 */
using List = System.Collections.Generic;
using io = System.IO;
using scg = global::System.Collections.Generic;
namespace Common {
  #region Messages
  [global::ProtoBuf.ProtoContract()]
  public class GateError : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// protobuf-net keeps any field it reads but cannot match to a tag in __pbn__extensionData, so
    /// that field is written back out when the object is serialized again; with createIfMissing
    /// false, no storage is allocated.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    public GateError() {}

    /// <summary>
    /// Both enums put their unknown case at 0, so a GateError that lacks tag 1 or tag 2 reads back
    /// as ErrTypeUnKnown or ServiceTypeUnKnown.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"err")]
    public ErrType Err { get; set; }

    [global::ProtoBuf.ProtoMember(2, Name=@"service")]
    public ServiceType Service { get; set; }

    /// <summary>
    /// Starts as "" rather than null, and DefaultValue("") keeps an empty text off the wire.
    /// </summary>
    private string text = "";
    [global::ProtoBuf.ProtoMember(3, Name=@"text")]
    [global::System.ComponentModel.DefaultValue("")]
    public string Text {
      get { return text; }
      set { text = value; }
    }

    [global::ProtoBuf.ProtoContract()]
    public enum ErrType {
      [global::ProtoBuf.ProtoEnum(Name="ErrType_UnKnown")]
       ErrTypeUnKnown = 0,
      [global::ProtoBuf.ProtoEnum(Name="UNLOGIN")]
       Unlogin = 1,
      [global::ProtoBuf.ProtoEnum(Name="SERVERERR")]
       Servererr = 2,
    }

    [global::ProtoBuf.ProtoContract()]
    public enum ServiceType {
      [global::ProtoBuf.ProtoEnum(Name="ServiceType_UnKnown")]
       ServiceTypeUnKnown = 0,
      [global::ProtoBuf.ProtoEnum(Name="SIGNALING")]
       Signaling = 2,
      [global::ProtoBuf.ProtoEnum(Name="IM")]
       Im = 3,
    }
  }

  [global::ProtoBuf.ProtoContract()]
  public class SyncConn : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    public SyncConn() {}

    [global::ProtoBuf.ProtoMember(1)]
    public long clientTs { get; set; }

    [global::ProtoBuf.ProtoMember(2, Name=@"delay")]
    public int Delay { get; set; }
  }

  [global::ProtoBuf.ProtoContract()]
  public class SyncConnAck : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    public SyncConnAck() {}

    [global::ProtoBuf.ProtoMember(1)]
    public long clientTs { get; set; }

    [global::ProtoBuf.ProtoMember(2)]
    public long serverTs { get; set; }
  }

  #endregion
}
