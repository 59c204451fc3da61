/*
 * Declares protobuf-net message contracts for a signaling protocol: messages for teacher and
 * student setup and acknowledgement, cancellations, session and classroom details, logout and
 * close notices, and a connection sync exchange. Each class only holds data, and its wire form is
 * set by the ProtoMember numbers, not by member names or their order in the file. Every class
 * implements IExtensible, so fields with numbers it does not declare are kept when read and
 * written back out. BeginFudao nests SessionInfo, SetDesktop, Classroom and FudaoExtraInfo as
 * sub-messages, while the other types stand alone.
 */
using System;
using System.ComponentModel;

using ProtoBuf;
namespace Signalingproto
{
	[ProtoContract()]
	public class SetNoAuth : IExtensible
	{
		/// <summary>
		/// Stores fields that arrived with numbers this contract does not declare; it stays null
		/// until protobuf-net asks for it with createIfMissing set, so an instance that never meets
		/// unknown data carries no extension store.
		/// </summary>
		private IExtension __pbn__extensionData;
		/// <summary>
		/// Implemented explicitly, so it is reachable only through IExtensible; the field is passed
		/// by ref so the helper can assign a newly created store back to this instance.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		[global::ProtoBuf.ProtoMember(1)]
		public bool  noAuth { get; set; }
	}

	[ProtoContract()]
	public class Res : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
		
		public Res()
		{
			// Starting Msg at "" matches its DefaultValue, so a message read without field 2 ends
			// with "" rather than null, and an unchanged Msg is left off the wire when written.
			Msg = "";
		}
		[global::ProtoBuf.ProtoMember(1)]
		public Signalingproto.Res.Result result { get; set; }
		
		/// <summary>
		/// Name only sets the field name used for schema generation; the wire carries just the
		/// number 2, so renaming the property keeps the format while changing the number does not.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name="msg"), DefaultValue("")]
		public string Msg { get; set; }
		[ProtoContract()]
		public enum Result
		{
			/// <summary>
			/// Succ is 0, so a Res whose result field was never read reports Succ.
			/// </summary>
			Succ = 0,
			Fail = 1,
		}

	}

	[ProtoContract()]
	public class SetTeacher : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
		
		public SetTeacher()
		{
			// Both strings start at "" to match their DefaultValue, so a reader that skips either
			// field still sees a non-null string.
			teacherId="";
			stuRealName="";
		}
		[global::ProtoBuf.ProtoMember(1), DefaultValue("")]
		public string teacherId { get; set; }
		
		[global::ProtoBuf.ProtoMember(2), DefaultValue("")]
		public string stuRealName { get; set; }
	}

	[ProtoContract()]
	public class SetTeacherAck : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
		
		[global::ProtoBuf.ProtoMember(1)]
		public Signalingproto.SetTeacherAck.Result result { get; set; }
		
		[global::ProtoBuf.ProtoMember(2)]
		public int lessonType { get; set; }
		[ProtoContract()]
		public enum Result
		{
			/// <summary>
			/// Unknown is 0, the value result holds when field 1 is absent; the numbers are wire
			/// values shared by sender and receiver, so a new code needs a number not yet used,
			/// such as 5.
			/// </summary>
			Unknown = 0,
			Unavailable = 1,
			Refused = 2,
			InsufficientBalance = 3,
			InsufficientBeans = 4,
			StudentDisable = 6,
			TeacherDisable = 7,
			AccountTypeNotMatch = 8,
			ClassConflict = 9,
			Timeout = 10,
			TeacherOffline = 31,
			TeacherNoResponse = 32,
			GetSessionIDError = 101,
			SQLError = 102,
			AuthAPIError = 103,
			NoAvailableServer = 105,
			CreateRoomError = 106,
		}

	}

	[ProtoContract()]
	public class SetStudent : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
		
		public SetStudent()
		{
			// Type gets no initial value, so it stays at the enum's zero value unless field 2 is
			// read.
			studentId="";
			stuRealName="";
		}
		[global::ProtoBuf.ProtoMember(1), DefaultValue("")]
		public string studentId { get; set; }
		
		/// <summary>
		/// Field 2 sits between the two strings here; only the numbers decide where each value goes
		/// on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name="type")]
		public Signalingproto.LessonType Type { get; set; }
		
		[global::ProtoBuf.ProtoMember(3), DefaultValue("")]
		public string stuRealName { get; set; }
	}

	[ProtoContract()]
	public class SetStudentAck : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
		
		public SetStudentAck()
		{
			studentId="";
		}
		[global::ProtoBuf.ProtoMember(1), DefaultValue("")]
		public string studentId { get; set; }
		
		[global::ProtoBuf.ProtoMember(2)]
		public Signalingproto.SetStudentAck.Result result { get; set; }
		[ProtoContract()]
		public enum Result
		{
			/// <summary>
			/// Agree is 0, so a SetStudentAck read without field 2 reports Agree.
			/// </summary>
			Agree = 0,
			Refuse = 1,
			Timeout = 2,
		}

	}

	[ProtoContract()]
	public class SessionInfo : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
		
		public SessionInfo()
		{
			// All three ids start at "" so none of them is null after reading, even when the
			// message carries no fields.
			sessionId="";
			teacherId="";
			studentId="";
		}
		[global::ProtoBuf.ProtoMember(1), DefaultValue("")]
		public string sessionId { get; set; }
		
		[global::ProtoBuf.ProtoMember(2), DefaultValue("")]
		public string teacherId { get; set; }
		
		[global::ProtoBuf.ProtoMember(3), DefaultValue("")]
		public string studentId { get; set; }
	}

	[ProtoContract()]
	public class SetDesktop : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
		
		/// <summary>
		/// No constructor, so each size field is 0 unless sent; no range check is made on these
		/// ints.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public int coMaxWidth { get; set; }
		
		[global::ProtoBuf.ProtoMember(2)]
		public int coMaxHeight { get; set; }
		
		[global::ProtoBuf.ProtoMember(3)]
		public int coMaxPageNum { get; set; }
	}

	[ProtoContract()]
	public class SetTeacherCancel : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
		
		public SetTeacherCancel()
		{
			teacherId="";
		}
		[global::ProtoBuf.ProtoMember(1), DefaultValue("")]
		public string teacherId { get; set; }
	}

	[ProtoContract()]
	public class SetStudentCancel : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
		
		[global::ProtoBuf.ProtoMember(1)]
		public Signalingproto.SetStudentCancel.Result result { get; set; }
		[ProtoContract()]
		public enum Result
		{
			/// <summary>
			/// StuCancel is 0, the value result holds when field 1 is absent.
			/// </summary>
			StuCancel = 0,
			StuOffline = 1,
			/// <summary>
			/// 105 and 106 match the same names in SetTeacherAck, but SQLError is 107 here against
			/// 102 there and GetSessionIDError 108 against 101, so a raw number cannot be moved
			/// between the two enums without mapping by name.
			/// </summary>
			NoAvailableServer = 105,
			CreateRoomError = 106,
			SQLError = 107,
			GetSessionIDError = 108,
		}

	}

	[ProtoContract()]
	public class Classroom : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
		
		public Classroom()
		{
			// Name, Host and Token start at "" to match their DefaultValue, while the two ports
			// and Type keep their zero defaults.
			Name = "";
			Host = "";
			Token = "";
		}
		[global::ProtoBuf.ProtoMember(1, Name="name"), DefaultValue("")]
		public string Name { get; set; }
		
		[global::ProtoBuf.ProtoMember(2, Name="host"), DefaultValue("")]
		public string Host { get; set; }
		
		/// <summary>
		/// Plain ints with no range check; a port that was not sent reads as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3)]
		public int tcpPort { get; set; }
		
		[global::ProtoBuf.ProtoMember(4)]
		public int udpPort { get; set; }
		
		[global::ProtoBuf.ProtoMember(5, Name="token"), DefaultValue("")]
		public string Token { get; set; }
		
		[global::ProtoBuf.ProtoMember(6, Name="type")]
		public Signalingproto.LessonType Type { get; set; }
	}

	[ProtoContract()]
	public class FudaoExtraInfo : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
		
		/// <summary>
		/// These three ints are 0 unless sent, so a reader sees 0 for any value the sender left
		/// out.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public int heartbeatInterval { get; set; }
		
		[global::ProtoBuf.ProtoMember(2)]
		public int maxOfflineTime { get; set; }
		
		[global::ProtoBuf.ProtoMember(3)]
		public int tcpTimeout { get; set; }
	}

	[ProtoContract()]
	public class BeginFudao : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
		
		/// <summary>
		/// None of the four sub-messages is created in a constructor, so each is null when absent
		/// from the wire and is skipped on write when null; callers must check before reading
		/// through them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public Signalingproto.SessionInfo sessionInfo { get; set; }
		
		[global::ProtoBuf.ProtoMember(2)]
		public Signalingproto.SetDesktop deskInfo { get; set; }
		
		[global::ProtoBuf.ProtoMember(3)]
		public Signalingproto.Classroom roomInfo { get; set; }
		
		[global::ProtoBuf.ProtoMember(4)]
		public Signalingproto.FudaoExtraInfo extraInfo { get; set; }
	}

	[ProtoContract()]
	public class CommandAck : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
		
		[global::ProtoBuf.ProtoMember(1)]
		public Signalingproto.MessageTypeCode cmdType { get; set; }
	}

	[ProtoContract()]
	public class Logout : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
		
		[global::ProtoBuf.ProtoMember(1)]
		public Signalingproto.Logout.Type type { get; set; }
		[ProtoContract()]
		public enum Type
		{
			/// <summary>
			/// Unknown is 0 and TypeLogout is 1; a Logout read without field 1 reports Unknown.
			/// </summary>
			Unknown = 0,
			TypeLogout = 1,
		}

	}

	[ProtoContract()]
	public class Closed : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
		
		[global::ProtoBuf.ProtoMember(1)]
		public Signalingproto.Closed.Type type { get; set; }
		[ProtoContract()]
		public enum Type
		{
			/// <summary>
			/// TypeReLogin is 10, not 1, so a Closed.Type number does not line up with the same
			/// number in Logout.Type.
			/// </summary>
			Unknown = 0,
			TypeReLogin = 10,
		}

	}

	[ProtoContract()]
	public class SyncConn : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
		
		/// <summary>
		/// clientTs is a 64-bit long while Delay is a 32-bit int; a sender that stores more than
		/// int range in Delay must narrow it first.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public long clientTs { get; set; }
		
		[global::ProtoBuf.ProtoMember(2, Name="delay")]
		public int Delay { get; set; }
	}

	[ProtoContract()]
	public class SyncConnAck : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
		
		/// <summary>
		/// Field 1 has the same number and long type as in SyncConn, so a clientTs value can pass
		/// from one message to the other without conversion; serverTs is field 2 as a long.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public long clientTs { get; set; }
		
		[global::ProtoBuf.ProtoMember(2)]
		public long serverTs { get; set; }
	}

}
