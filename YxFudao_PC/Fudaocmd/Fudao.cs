/*
 * Declares protobuf-net message contracts for classroom commands: entering a classroom and its
 * ack, heartbeats, online and foreground state, closing, drawing and erasing, rotation, dock
 * views, rewards and questions. Point and Rect are small messages nested inside DrawPolyline,
 * Erase, Rotate, DrawBlobImage and CreateDockView. The only behaviour is default handling:
 * constructors seed strings, lists and required enums, and a few properties keep a nullable
 * backing field with ShouldSerialize and Reset methods, so protobuf-net writes them only after
 * they have been set. Wire compatibility depends on every ProtoMember tag and enum number staying
 * unchanged.
 */
using System;
using List = System.Collections.Generic;
using io = System.IO;
using scg = global::System.Collections.Generic;
namespace Fudaocmd {
  #region Messages
  /// <summary>
  /// Carries sessionID, Username and Token at tags 1 to 3; DefaultValue("") makes protobuf-net skip
  /// any of them that is empty, so a receiver cannot tell an empty string from an absent one.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class EnterClassroom : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    /// <summary>
    /// sessionID is an auto-property, so it needs this assignment to start as ""; Username and
    /// Token get the same start from their field initializers.
    /// </summary>
    public EnterClassroom() {
      sessionID = "";
    }

    [global::ProtoBuf.ProtoMember(1)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sessionID { get; set; }

    private string username = "";
    [global::ProtoBuf.ProtoMember(2, Name=@"username")]
    [global::System.ComponentModel.DefaultValue("")]
    public string Username {
      get { return username; }
      set { username = value; }
    }

    private string token = "";
    [global::ProtoBuf.ProtoMember(3, Name=@"token")]
    [global::System.ComponentModel.DefaultValue("")]
    public string Token {
      get { return token; }
      set { token = value; }
    }
  }

  [global::ProtoBuf.ProtoContract()]
  public class EnterClassroomAck : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    public EnterClassroomAck() {}

    /// <summary>
    /// Success is the zero member, and protobuf-net does not write a zero enum unless the member is
    /// required, so a success ack encodes to an empty body and an ack that lacks tag 1 decodes as
    /// Success.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    public Result result { get; set; }

    [global::ProtoBuf.ProtoContract()]
    public enum Result {
      [global::ProtoBuf.ProtoEnum(Name="SUCCESS")]
       Success = 0,
      [global::ProtoBuf.ProtoEnum(Name="CLASSROOM_CLOSED")]
       ClassroomClosed = 1,
      [global::ProtoBuf.ProtoEnum(Name="CLASSRROM_NOT_EXIST")]
       ClassrromNotExist = 2,
      [global::ProtoBuf.ProtoEnum(Name="AUTH_FAIL")]
       AuthFail = 3,
      [global::ProtoBuf.ProtoEnum(Name="PARAMS_ERROR")]
       ParamsError = 4,
    }
  }

  [global::ProtoBuf.ProtoContract()]
  public class DrawPolyline : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    public DrawPolyline() {
      // Points is created here and has a private setter, so callers add to this list, and
      // protobuf-net appends decoded points into it; an empty list writes nothing for tag 1.
      Points = new System.Collections.Generic.List<Point>();
    }

    [global::ProtoBuf.ProtoMember(1, Name=@"points")]
    public System.Collections.Generic.List<Point> Points { get; private set; }

    /// <summary>
    /// DefaultWhite is 0 and is not written, so a polyline that lacks tag 2 reads as DefaultWhite;
    /// White is a separate value, 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2)]
    public Color color { get; set; }

    [global::ProtoBuf.ProtoContract()]
    public enum Color {
      [global::ProtoBuf.ProtoEnum(Name="DEFAULT_WHITE")]
       DefaultWhite = 0,
      [global::ProtoBuf.ProtoEnum(Name="TRANSPARENT")]
       Transparent = 1,
      [global::ProtoBuf.ProtoEnum(Name="WHITE")]
       White = 2,
      [global::ProtoBuf.ProtoEnum(Name="YELLOW")]
       Yellow = 3,
      [global::ProtoBuf.ProtoEnum(Name="MAGENTA")]
       Magenta = 4,
      [global::ProtoBuf.ProtoEnum(Name="RED")]
       Red = 5,
      [global::ProtoBuf.ProtoEnum(Name="LTGRAY")]
       Ltgray = 6,
      [global::ProtoBuf.ProtoEnum(Name="GRAY")]
       Gray = 7,
      [global::ProtoBuf.ProtoEnum(Name="DKGRAY")]
       Dkgray = 8,
      [global::ProtoBuf.ProtoEnum(Name="CYAN")]
       Cyan = 9,
      [global::ProtoBuf.ProtoEnum(Name="GREEN")]
       Green = 10,
      [global::ProtoBuf.ProtoEnum(Name="BLUE")]
       Blue = 11,
      [global::ProtoBuf.ProtoEnum(Name="BLACK")]
       Black = 12,
    }
  }

  [global::ProtoBuf.ProtoContract()]
  public class DrawBlobImage : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    public DrawBlobImage() {}

    /// <summary>
    /// Rect and Data have no initializer, so they stay null when tags 1 and 2 are absent, and
    /// readers must check them before use.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"rect")]
    public Rect Rect { get; set; }

    [global::ProtoBuf.ProtoMember(2, Name=@"data")]
    public byte[] Data { get; set; }

    [global::ProtoBuf.ProtoMember(3, Name=@"type")]
    public ImageType Type { get; set; }

    [global::ProtoBuf.ProtoMember(4, Name=@"usage")]
    public ImageUsage Usage { get; set; }
  }

  [global::ProtoBuf.ProtoContract()]
  public class Rotate : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    public Rotate() {}

    [global::ProtoBuf.ProtoMember(1, Name=@"pivot")]
    public Point Pivot { get; set; }

    [global::ProtoBuf.ProtoMember(2, Name=@"rect")]
    public Rect Rect { get; set; }

    /// <summary>
    /// degree falls back to Ccw90, its zero member, so a Rotate that lacks tag 3 means Ccw90, not
    /// no rotation. The numbers 0 to 3 are tags, not angles: Cw180 is 2 and Cw60 is 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3)]
    public Degree degree { get; set; }

    [global::ProtoBuf.ProtoContract()]
    public enum Degree {
      [global::ProtoBuf.ProtoEnum(Name="CCW_90")]
       Ccw90 = 0,
      [global::ProtoBuf.ProtoEnum(Name="CW_90")]
       Cw90 = 1,
      [global::ProtoBuf.ProtoEnum(Name="CW_180")]
       Cw180 = 2,
      [global::ProtoBuf.ProtoEnum(Name="CW_60")]
       Cw60 = 3,
    }
  }

  [global::ProtoBuf.ProtoContract()]
  public class CreateDockView : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    public CreateDockView() {}

    [global::ProtoBuf.ProtoMember(1, Name=@"rect")]
    public Rect Rect { get; set; }

    /// <summary>
    /// An Id of 0 is not written, so it cannot be told apart from a missing Id.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"id")]
    public int Id { get; set; }
  }

  [global::ProtoBuf.ProtoContract()]
  public class ControlDockView : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    public ControlDockView() {}

    /// <summary>
    /// Expand is the zero member, so a ControlDockView that lacks tag 1 is read as Expand. Id uses
    /// tag 2 and type int, like CreateDockView.Id.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    public Action action { get; set; }

    [global::ProtoBuf.ProtoMember(2, Name=@"id")]
    public int Id { get; set; }

    [global::ProtoBuf.ProtoContract()]
    public enum Action {
      [global::ProtoBuf.ProtoEnum(Name="EXPAND")]
       Expand = 0,
      [global::ProtoBuf.ProtoEnum(Name="SHRINK")]
       Shrink = 1,
      [global::ProtoBuf.ProtoEnum(Name="DESTROY")]
       Destroy = 2,
    }
  }

  [global::ProtoBuf.ProtoContract()]
  public class Point : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    public Point() {}

    /// <summary>
    /// Floats are written in fixed four-byte form; 0 on either axis is left off the wire and reads
    /// back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"x")]
    public float X { get; set; }

    [global::ProtoBuf.ProtoMember(2, Name=@"y")]
    public float Y { get; set; }
  }

  [global::ProtoBuf.ProtoContract()]
  public class Rect : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    public Rect() {}

    /// <summary>
    /// Integer edges, unlike Point's float coordinates; nothing here checks that Left is at most
    /// Right or that Top is at most Bottom.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"left")]
    public int Left { get; set; }

    [global::ProtoBuf.ProtoMember(2, Name=@"top")]
    public int Top { get; set; }

    [global::ProtoBuf.ProtoMember(3, Name=@"right")]
    public int Right { get; set; }

    [global::ProtoBuf.ProtoMember(4, Name=@"bottom")]
    public int Bottom { get; set; }
  }

  [global::ProtoBuf.ProtoContract()]
  public class ServerHeartbeat : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    public ServerHeartbeat() {}

    /// <summary>
    /// Tags 1 to 5 hold serverTime as a long, the two loss values as floats and the two delay
    /// values as ints; otherUDPLoss and otherTCPDelay match udpLoss and tcpDelay in type.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    public long serverTime { get; set; }

    [global::ProtoBuf.ProtoMember(2)]
    public float udpLoss { get; set; }

    [global::ProtoBuf.ProtoMember(3)]
    public int tcpDelay { get; set; }

    [global::ProtoBuf.ProtoMember(4)]
    public float otherUDPLoss { get; set; }

    [global::ProtoBuf.ProtoMember(5)]
    public int otherTCPDelay { get; set; }
  }

  [global::ProtoBuf.ProtoContract()]
  public class ClientHeartbeat : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    public ClientHeartbeat() {}

    /// <summary>
    /// serverTime has tag 1 and type long, like ServerHeartbeat.serverTime, so a value read from
    /// one can be stored in the other without conversion.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    public long serverTime { get; set; }

    [global::ProtoBuf.ProtoMember(2)]
    public int timeInterval { get; set; }
  }

  [global::ProtoBuf.ProtoContract()]
  public class NotifyOnlineState : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    public NotifyOnlineState() {}

    /// <summary>
    /// Online is the zero member, so an absent state means Online, and only Offline (1) is written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    public State state { get; set; }

    [global::ProtoBuf.ProtoContract()]
    public enum State {
      [global::ProtoBuf.ProtoEnum(Name="ONLINE")]
       Online = 0,
      [global::ProtoBuf.ProtoEnum(Name="OFFLINE")]
       Offline = 1,
    }
  }

  [global::ProtoBuf.ProtoContract()]
  public class FinishClassroom : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    public FinishClassroom() {}

    [global::ProtoBuf.ProtoMember(1)]
    public Reason reason { get; set; }

    /// <summary>
    /// audioError is separate from reason, so a FinishClassroom with reason AudioError and an
    /// audioError of 0 sends only tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2)]
    public int audioError { get; set; }

    [global::ProtoBuf.ProtoContract()]
    public enum Reason {
      [global::ProtoBuf.ProtoEnum(Name="NORMAL")]
       Normal = 0,
      [global::ProtoBuf.ProtoEnum(Name="AUDIO_ERROR")]
       AudioError = 1,
      [global::ProtoBuf.ProtoEnum(Name="CMD_ERROR")]
       CmdError = 2,
    }
  }

  [global::ProtoBuf.ProtoContract()]
  public class ClassroomClosed : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    public ClassroomClosed() {
      // closeInfo is an auto-property and needs this assignment to start as "".
      closeInfo = "";
    }

    [global::ProtoBuf.ProtoMember(1, Name=@"type")]
    public CloseType Type { get; set; }

    [global::ProtoBuf.ProtoMember(2)]
    [global::System.ComponentModel.DefaultValue("")]
    public string closeInfo { get; set; }

    [global::ProtoBuf.ProtoMember(3)]
    public int audioError { get; set; }

    [global::ProtoBuf.ProtoContract()]
    public enum CloseType {
      /// <summary>
      /// These numbers are what is sent, and they are declared out of numeric order. The thousands
      /// digit matches the name prefix (1 for Teacher, 2 for Student, 3 for Server), and the last
      /// digits repeat across groups, for example TeacherTimeout 1003 and StudentTimeout 2003.
      /// Unknown (0) is the value read when tag 1 is absent.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name="UNKNOWN")]
       Unknown = 0,
      [global::ProtoBuf.ProtoEnum(Name="SERVER_SHUT_DOWN")]
       ServerShutDown = 3000,
      [global::ProtoBuf.ProtoEnum(Name="SERVER_PUSH_OUT")]
       ServerPushOut = 3001,
      [global::ProtoBuf.ProtoEnum(Name="SERVER_CMD_ERROR")]
       ServerCmdError = 3005,
      [global::ProtoBuf.ProtoEnum(Name="TEACHER_FINISH_CLASS")]
       TeacherFinishClass = 1001,
      [global::ProtoBuf.ProtoEnum(Name="TEACHER_TIMEOUT")]
       TeacherTimeout = 1003,
      [global::ProtoBuf.ProtoEnum(Name="TEACHER_AUDIO_ERROR")]
       TeacherAudioError = 1004,
      [global::ProtoBuf.ProtoEnum(Name="TEACHER_CMD_ERROR")]
       TeacherCmdError = 1005,
      [global::ProtoBuf.ProtoEnum(Name="STUDENT_FINISH_CLASS")]
       StudentFinishClass = 2001,
      [global::ProtoBuf.ProtoEnum(Name="STUDENT_TIMEOUT")]
       StudentTimeout = 2003,
      [global::ProtoBuf.ProtoEnum(Name="STUDENT_AUDIO_ERROR")]
       StudentAudioError = 2004,
      [global::ProtoBuf.ProtoEnum(Name="STUDENT_CMD_ERROR")]
       StudentCmdError = 2005,
    }
  }

  [global::ProtoBuf.ProtoContract()]
  public class NotifyBFChange : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    public NotifyBFChange() {}

    /// <summary>
    /// IsRequired = true makes protobuf-net write status even when it is Foreground (0), so this
    /// message is never empty on the wire, unlike the other enum-only messages in this namespace.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public Status status { get; set; }

    [global::ProtoBuf.ProtoContract()]
    public enum Status {
      [global::ProtoBuf.ProtoEnum(Name="FOREGROUND")]
       Foreground = 0,
      [global::ProtoBuf.ProtoEnum(Name="BACKGROUND")]
       Background = 1,
    }
  }

  [global::ProtoBuf.ProtoContract()]
  public class Erase : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    public Erase() {
      Points = new System.Collections.Generic.List<Point>();
    }

    /// <summary>
    /// The nullable field records whether Width was ever set; the getter returns 10 while it is
    /// null, so a new Erase reports a width of 10.
    /// </summary>
    private float? __pbn__Width;
    [global::ProtoBuf.ProtoMember(1, Name=@"width")]
    [global::System.ComponentModel.DefaultValue(10F)]
    public float Width {
      get { return __pbn__Width ?? 10F; }
      set { __pbn__Width = value; }
    }
    /// <summary>
    /// protobuf-net calls ShouldSerializeWidth to decide whether to write tag 1, so Width is
    /// written only after an explicit set, even when it is set to 10. ResetWidth returns it to
    /// unset, and the getter falls back to 10.
    /// </summary>
    public bool ShouldSerializeWidth() => __pbn__Width != null;
    public void ResetWidth() => __pbn__Width = null;

    /// <summary>
    /// Same pattern as DrawPolyline.Points: the list is created in the constructor, and decoded
    /// points are appended to it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"points")]
    public System.Collections.Generic.List<Point> Points { get; private set; }
  }

  [global::ProtoBuf.ProtoContract()]
  public class SendReward : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    /// <summary>
    /// Without these assignments, Type would start at 0, which names no RewardType member; both
    /// properties are required, so these values are written even when the caller never changes
    /// them.
    /// </summary>
    public SendReward() {
      sender = Sender.Teacher;
      Type = RewardType.TeacherThumbUp;
    }

    /// <summary>
    /// IsRequired = true on both members makes protobuf-net write them on every send, including
    /// sender Teacher (0).
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public Sender sender { get; set; }

    [global::ProtoBuf.ProtoMember(2, Name=@"type", IsRequired = true)]
    public RewardType Type { get; set; }

    /// <summary>
    /// Teacher and Student members share the numbers 1 to 4: StudentSendFlower equals
    /// TeacherThumbUp (1), and StudentThankTeacher equals TeacherVeryGood (4). Within this message,
    /// only sender differs between such pairs, and only Teacher665-style values above 4 have a
    /// single meaning, such as TeacherVeryGood at 5.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum RewardType {
      [global::ProtoBuf.ProtoEnum(Name="TEACHER_THUMB_UP")]
       TeacherThumbUp = 1,
      [global::ProtoBuf.ProtoEnum(Name="TEACHER_666")]
       Teacher666 = 2,
      [global::ProtoBuf.ProtoEnum(Name="TEACHER_BBD")]
       TeacherBbd = 3,
      [global::ProtoBuf.ProtoEnum(Name="TEACHER_PERFECT")]
       TeacherPerfect = 4,
      [global::ProtoBuf.ProtoEnum(Name="TEACHER_VERY_GOOD")]
       TeacherVeryGood = 5,
      [global::ProtoBuf.ProtoEnum(Name="STUDENT_SEND_FLOWER")]
       StudentSendFlower = 1,
      [global::ProtoBuf.ProtoEnum(Name="STUDENT_HAND_HEART")]
       StudentHandHeart = 2,
      [global::ProtoBuf.ProtoEnum(Name="STUDENT_EXCELLENT")]
       StudentExcellent = 3,
      [global::ProtoBuf.ProtoEnum(Name="STUDENT_THANK_TEACHER")]
       StudentThankTeacher = 4,
    }

    [global::ProtoBuf.ProtoContract()]
    public enum Sender {
      [global::ProtoBuf.ProtoEnum(Name="TEACHER")]
       Teacher = 0,
      [global::ProtoBuf.ProtoEnum(Name="STUDENT")]
       Student = 1,
    }
  }

  [global::ProtoBuf.ProtoContract()]
  public class SendQuestion : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    public SendQuestion() {}

    private string __pbn__questionID;
    [global::ProtoBuf.ProtoMember(1)]
    [global::System.ComponentModel.DefaultValue("")]
    public string questionID {
      // Each string in this class keeps a nullable backing field. The getter turns null into "",
      // so readers never see null, while the field still records whether a value was assigned.
      get { return __pbn__questionID ?? ""; }
      set { __pbn__questionID = value; }
    }
    /// <summary>
    /// protobuf-net writes tag 1 only when ShouldSerializequestionID returns true, so an explicitly
    /// assigned "" is sent but an untouched questionID is not; ResetquestionID makes it untouched
    /// again. Options, Answers and studentAnswers follow the same rule.
    /// </summary>
    public bool ShouldSerializequestionID() => __pbn__questionID != null;
    public void ResetquestionID() => __pbn__questionID = null;

    private string __pbn__Options;
    [global::ProtoBuf.ProtoMember(2, Name=@"options")]
    [global::System.ComponentModel.DefaultValue("")]
    public string Options {
      get { return __pbn__Options ?? ""; }
      set { __pbn__Options = value; }
    }
    public bool ShouldSerializeOptions() => __pbn__Options != null;
    public void ResetOptions() => __pbn__Options = null;

    private string __pbn__Answers;
    [global::ProtoBuf.ProtoMember(3, Name=@"answers")]
    [global::System.ComponentModel.DefaultValue("")]
    public string Answers {
      get { return __pbn__Answers ?? ""; }
      set { __pbn__Answers = value; }
    }
    public bool ShouldSerializeAnswers() => __pbn__Answers != null;
    public void ResetAnswers() => __pbn__Answers = null;

    private string __pbn__studentAnswers;
    [global::ProtoBuf.ProtoMember(4)]
    [global::System.ComponentModel.DefaultValue("")]
    public string studentAnswers {
      get { return __pbn__studentAnswers ?? ""; }
      set { __pbn__studentAnswers = value; }
    }
    public bool ShouldSerializestudentAnswers() => __pbn__studentAnswers != null;
    public void ResetstudentAnswers() => __pbn__studentAnswers = null;
  }

  #endregion
}
