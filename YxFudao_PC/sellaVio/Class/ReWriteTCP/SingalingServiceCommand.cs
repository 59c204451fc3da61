/*
 * Builds and parses signalling-service command frames on top of SingalCommand. One constructor
 * parses a received byte array through ParseCmdVal; the other stamps a new command with the
 * ServiceXingling service, group 0 and a message type. Each static helper serializes a protobuf
 * message as the body, wraps it in a command of the matching type and returns the frame from
 * GetCmdBytes, so the body has to be set before that call.
 */
using sellaVio.UtilityHelper;
using Signalingproto;
using System;

namespace sellaVio.Class.ReWriteTCP
{
    class SingalingServiceCommand : SingalCommand
    {
        /// <summary>
        /// Header and body both come from ParseCmdVal, so this constructor assigns no fields
        /// itself.
        /// </summary>
        public SingalingServiceCommand(byte[] bytesArray)
        {
            this.ParseCmdVal(bytesArray);
        }

        public SingalingServiceCommand(MessageTypeCode code)
        {
            // Group 0 is fixed for every command this constructor creates; only the type code
            // varies between the helpers.
            this.CmdService = TcpServiceType.ServiceXingling;
            this.CmdGroup = 0;
            this.CmdType = code;
        }

        /// <summary>
        /// Shows the shared pattern: the LoginInfo body is serialized first, attached to a
        /// MessageTypeLoginInfo command, and the whole frame is produced in one call.
        /// </summary>
        public static byte[] GetLoginInfoCmdBytes(LoginInfo info)
        {
            Byte[] body = ProtobufHelper.objectToBytes<LoginInfo>(info);
            SingalCommand command = new SingalingServiceCommand(MessageTypeCode.MessageTypeLoginInfo);
            command.CmdBodyBytes = body;
            return command.GetCmdBytes();
        }

        public static byte[] GetSetTeacherCmdBytes(SetTeacher setTeacher)
        {
            Byte[] body = ProtobufHelper.objectToBytes<SetTeacher>(setTeacher);
            SingalCommand command = new SingalingServiceCommand(MessageTypeCode.MessageTypeSetTeacher);
            command.CmdBodyBytes = body;
            return command.GetCmdBytes();
        }

        public static byte[] GetSetTeacherCancelCmdBytes(SetTeacherCancel setTeacherCancel)
        {
            Byte[] body = ProtobufHelper.objectToBytes<SetTeacherCancel>(setTeacherCancel);
            SingalCommand command = new SingalingServiceCommand(MessageTypeCode.MessageTypeSetTeacherCancel);
            command.CmdBodyBytes = body;
            return command.GetCmdBytes();
        }

        /// <summary>
        /// This method and GetBeginFudaoCommandAckCmdBytes both build a MessageTypeCommandAck
        /// command from a CommandAck body; the two differ only in name.
        /// </summary>
        public static byte[] GetSetStudentCommandAckCmdBytes(CommandAck setStudentCommonAck)
        {
            Byte[] body = ProtobufHelper.objectToBytes<CommandAck>(setStudentCommonAck);
            SingalCommand command = new SingalingServiceCommand(MessageTypeCode.MessageTypeCommandAck);
            command.CmdBodyBytes = body;
            return command.GetCmdBytes();
        }

        public static byte[] GetBeginFudaoCommandAckCmdBytes(CommandAck beginFudaoCommonAck)
        {
            Byte[] body = ProtobufHelper.objectToBytes<CommandAck>(beginFudaoCommonAck);
            SingalCommand command = new SingalingServiceCommand(MessageTypeCode.MessageTypeCommandAck);
            command.CmdBodyBytes = body;
            return command.GetCmdBytes();
        }

        public static byte[] GetSetStudentAckCmdBytes(SetStudentAck setStudentAck)
        {
            Byte[] body = ProtobufHelper.objectToBytes<SetStudentAck>(setStudentAck);
            SingalCommand command = new SingalingServiceCommand(MessageTypeCode.MessageTypeSetSetStudentAck);
            command.CmdBodyBytes = body;
            return command.GetCmdBytes();
        }

        public static byte[] GetSyncConnCmdBytes(SyncConn syncConn)
        {
            Byte[] body = ProtobufHelper.objectToBytes<SyncConn>(syncConn);
            SingalCommand command = new SingalingServiceCommand(MessageTypeCode.MessageTypeSyncConn);
            command.CmdBodyBytes = body;
            return command.GetCmdBytes();
        }

        public static byte[] GetLogoutCmdBytes(Logout logout)
        {
            Byte[] body = ProtobufHelper.objectToBytes<Logout>(logout);
            SingalCommand command = new SingalingServiceCommand(MessageTypeCode.MessageTypeLogout);
            command.CmdBodyBytes = body;
            return command.GetCmdBytes();
        }

        public static byte[] GetSetNoAuthCmdBytes(SetNoAuth noAuth)
        {
            Byte[] body = ProtobufHelper.objectToBytes<SetNoAuth>(noAuth);
            SingalCommand command = new SingalingServiceCommand(MessageTypeCode.MessageTypeSetNoAuth);
            command.CmdBodyBytes = body;
            return command.GetCmdBytes();
        }
    }

   
}
