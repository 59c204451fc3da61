/*
 * Declares protobuf-net messages for a login: LoginInfo carries a version and a bpSid string
 * beside a nested DeviceInfo and JpushInfo. The nested messages are plain references, so they are
 * left off the wire while null and must be assigned before a receiver can read device or push
 * details. Strings start as "" through constructors or field initializers, and DefaultValue("")
 * keeps empty ones off the wire.
 */
using System;
using List = System.Collections.Generic;
using io = System.IO;
using scg = global::System.Collections.Generic;
namespace Signalingproto {
  #region Messages
  [global::ProtoBuf.ProtoContract()]
  public class DeviceInfo : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    /// <summary>
    /// The five auto-properties need these assignments to start as ""; Model and Network get ""
    /// from their backing-field initializers instead.
    /// </summary>
    public DeviceInfo() {
      appVersion = "";
      systemVersion = "";
      hardwareId = "";
      appName = "";
      extraInfo = "";
    }

    [global::ProtoBuf.ProtoMember(1)]
    public Os os { get; set; }

    private string model = "";
    [global::ProtoBuf.ProtoMember(2, Name=@"model")]
    [global::System.ComponentModel.DefaultValue("")]
    public string Model {
      get { return model; }
      set { model = value; }
    }

    [global::ProtoBuf.ProtoMember(3)]
    [global::System.ComponentModel.DefaultValue("")]
    public string appVersion { get; set; }

    [global::ProtoBuf.ProtoMember(4)]
    [global::System.ComponentModel.DefaultValue("")]
    public string systemVersion { get; set; }

    [global::ProtoBuf.ProtoMember(5)]
    [global::System.ComponentModel.DefaultValue("")]
    public string hardwareId { get; set; }

    private string network = "";
    [global::ProtoBuf.ProtoMember(6, Name=@"network")]
    [global::System.ComponentModel.DefaultValue("")]
    public string Network {
      get { return network; }
      set { network = value; }
    }

    [global::ProtoBuf.ProtoMember(7)]
    [global::System.ComponentModel.DefaultValue("")]
    public string appName { get; set; }

    /// <summary>
    /// extraInfo takes tag 100, so tags 8 to 99 are unused by this class; the tag, not its position
    /// in the class, fixes how it is identified on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(100)]
    [global::System.ComponentModel.DefaultValue("")]
    public string extraInfo { get; set; }

    /// <summary>
    /// The Name "OS" changes only the schema name of the enum; the binary form carries the numbers,
    /// and Windows (0) is what an absent os reads as.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"OS")]
    public enum Os {
      [global::ProtoBuf.ProtoEnum(Name="WINDOWS")]
       Windows = 0,
      [global::ProtoBuf.ProtoEnum(Name="ANDRIOD")]
       Andriod = 1,
      [global::ProtoBuf.ProtoEnum(Name="IOS")]
       Ios = 2,
    }
  }

  [global::ProtoBuf.ProtoContract()]
  public class JpushInfo : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    public JpushInfo() {
      registrationId = "";
    }

    [global::ProtoBuf.ProtoMember(1)]
    [global::System.ComponentModel.DefaultValue("")]
    public string registrationId { get; set; }

    [global::ProtoBuf.ProtoMember(2)]
    public AppType appType { get; set; }

    [global::ProtoBuf.ProtoContract()]
    public enum AppType {
      /// <summary>
      /// Unknown has no ProtoEnum attribute, so its schema name comes from the member name; at 0,
      /// it is also the value an absent appType decodes to.
      /// </summary>
      Unknown = 0,
      [global::ProtoBuf.ProtoEnum(Name="IXLANO_STUDENT")]
       IxlanoStudent = 1,
      [global::ProtoBuf.ProtoEnum(Name="IXLANO_PARENT")]
       IxlanoParent = 2,
      [global::ProtoBuf.ProtoEnum(Name="FD_PAD")]
       FdPad = 3,
      [global::ProtoBuf.ProtoEnum(Name="FD_PHONE")]
       FdPhone = 4,
    }
  }

  [global::ProtoBuf.ProtoContract()]
  public class LoginInfo : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    public LoginInfo() {
      bpSid = "";
    }

    /// <summary>
    /// An int Version of 0 is not written, so a receiver cannot tell version 0 from a missing
    /// version.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name = @"version")]
    public int Version { get; set; }

    /// <summary>
    /// deviceInfo and jpushInfo have no initializer and stay null until assigned; a null one is not
    /// sent, and a decoded LoginInfo that lacks its tag leaves it null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2)]
    public DeviceInfo deviceInfo { get; set; }

    [global::ProtoBuf.ProtoMember(3)]
    [global::System.ComponentModel.DefaultValue("")]
    public string bpSid { get; set; }

    [global::ProtoBuf.ProtoMember(4)]
    public JpushInfo jpushInfo { get; set; }

  }

  #endregion
}
