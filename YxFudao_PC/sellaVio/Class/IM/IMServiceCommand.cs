/*
 * Converts between protobuf messages and framed bytes for the IM and common services. Outgoing
 * messages are serialized with ProtobufHelper and placed as the body of a command built with the
 * matching type code and group 0. IMGetCmdBytes then frames that command. Incoming frames go
 * through the parsing constructor, and the body is then deserialized into the message type the
 * method names. The send helpers differ only in message type and code, and so do the receive
 * helpers.
 */
using sellaVio;
using sellaVio.UtilityHelper;
namespace sellaVio.Class.IM
{
    class IMServiceCommand:IMCommand
    {
        /// <summary>
        /// Parses immediately; if the frame is rejected, the command keeps default fields and a
        /// null body.
        /// </summary>
        public IMServiceCommand(byte[] bytesArray)
        {
            this.IMParseCmdVal(bytesArray);
        }


        /// <summary>
        /// Used for outgoing IM messages; the group byte is always 0 here, and the body must be
        /// assigned afterwards.
        /// </summary>
        public IMServiceCommand(Im.MessageTypeCode code)
        {
            this.IMCmdService = TcpServiceType.ServiceIM;
            this.IMCmdGroup = 0x00;
            this.IMCmdType = code;
        }

        /// <summary>
        /// Same as the IM constructor but sets CommonCmdType, which IMGetCmdBytes uses because the
        /// service is common.
        /// </summary>
        public IMServiceCommand(Common.MessageTypeCode code)
        {
            this.IMCmdService = TcpServiceType.ServiceCommon;
            this.IMCmdGroup = 0x00;
            this.CommonCmdType = code;
        }




        #region 发送过去的命令解析(注册和11登录相关)


        //静态函数 根据protobuf -》bytes
        public static byte[] GetloginReqCmdBytes(Im.LoginReq loginrequest)
        {

            // Serialize first: IMGetCmdBytes reads the body's length to fill the header, so the
            // body has to be in place before framing.
            byte[] outputBytes = ProtobufHelper.objectToBytes<Im.LoginReq>(loginrequest);
            IMCommand command = new IMServiceCommand(Im.MessageTypeCode.TypeLoginReq);

            command.IMCmdBodyBytes = outputBytes;

            return command.IMGetCmdBytes();
        }


        public static byte[] GetlogoutReqCmdBytes(Im.LogoutReq logoutrequest)
        {
            byte[] outputBytes = ProtobufHelper.objectToBytes<Im.LogoutReq>(logoutrequest);
            IMCommand command = new IMServiceCommand(Im.MessageTypeCode.TypeLogoutReq);

            command.IMCmdBodyBytes = outputBytes;

            return command.IMGetCmdBytes();
        }



        public static byte[] GetmsgItemCmdBytes(Im.MsgItem messageitem)
        {
            byte[] outputBytes = ProtobufHelper.objectToBytes<Im.MsgItem>(messageitem);
            IMCommand command = new IMServiceCommand(Im.MessageTypeCode.TypeMsgItem);

            command.IMCmdBodyBytes = outputBytes;

            return command.IMGetCmdBytes();
        }


        public static byte[] GetmsgDeliveredCmdBytes(Im.MsgDelivered messagedelivered)
        {
            byte[] outputBytes = ProtobufHelper.objectToBytes<Im.MsgDelivered>(messagedelivered);
            IMCommand command = new IMServiceCommand(Im.MessageTypeCode.TypeMsgDelivered);

            command.IMCmdBodyBytes = outputBytes;

            return command.IMGetCmdBytes();
        }

        public static byte[] GetmsgReadCmdBytes(Im.MsgRead messageread)
        {
            byte[] outputBytes = ProtobufHelper.objectToBytes<Im.MsgRead>(messageread);
            IMCommand command = new IMServiceCommand(Im.MessageTypeCode.TypeMsgRead);

            command.IMCmdBodyBytes = outputBytes;

            return command.IMGetCmdBytes();
        }
        #endregion



        /// <summary>
        /// The frame's type code is not consulted, so the caller uses this method only for a frame
        /// already known to carry a login response.
        /// </summary>
        public static Im.LoginResp GetLoginRespFromBytes(byte[] recivebytes)
        {
            IMCommand command = new IMServiceCommand(recivebytes);
            Im.LoginResp loginresp = new Im.LoginResp();
            // The object created on the previous line is replaced by the deserialized one.
            loginresp = ProtobufHelper.bytesToObject<Im.LoginResp>(command.IMCmdBodyBytes);
            return loginresp;
        }


        public static Im.LogoutResp GetLogoutRespFromBytes(byte[] recivebytes)
        {
            IMCommand command = new IMServiceCommand(recivebytes);
            Im.LogoutResp logoutresp = new Im.LogoutResp();
            logoutresp = ProtobufHelper.bytesToObject<Im.LogoutResp>(command.IMCmdBodyBytes);
            return logoutresp;
        }

        /// <summary>
        /// Follows the same pattern as the login response: parse the frame, then deserialize the
        /// body as a message list.
        /// </summary>
        public static Im.MsgList GetMsgListFromBytes(byte[] recivebytes)
        {
            IMCommand command = new IMServiceCommand(recivebytes);
            Im.MsgList msglist = new Im.MsgList();
            msglist = ProtobufHelper.bytesToObject<Im.MsgList>(command.IMCmdBodyBytes);

            return msglist;
        }

        public static Im.MsgItem GetMsgItemFromBytes(byte[] recivebytes)
        {
            IMCommand command = new IMServiceCommand(recivebytes);
            Im.MsgItem msgitem = new Im.MsgItem();
            msgitem = ProtobufHelper.bytesToObject<Im.MsgItem>(command.IMCmdBodyBytes);
            return msgitem;
        }


        public static Im.MsgResp GetMsgRespFromBytes(byte[] recivebytes)
        {
            IMCommand command = new IMServiceCommand(recivebytes);
            Im.MsgResp  msgresp = new Im.MsgResp();
            msgresp = ProtobufHelper.bytesToObject<Im.MsgResp>(command.IMCmdBodyBytes);
            return msgresp;
        }

        public static Im.MsgDeliveredResp GetMsgDeliveredRespFromBytes(byte[] recivebytes)
        {
            IMCommand command = new IMServiceCommand(recivebytes);
            Im.MsgDeliveredResp deliveredresp = new Im.MsgDeliveredResp();
            deliveredresp = ProtobufHelper.bytesToObject<Im.MsgDeliveredResp>(command.IMCmdBodyBytes);
            return deliveredresp;
        }

        /// <summary>
        /// Reads the same MsgRead type that GetmsgReadCmdBytes sends, so a read notice can be
        /// framed and parsed back symmetrically.
        /// </summary>
        public static Im.MsgRead GetMsgReadFromBytes(byte[] recivebytes)
        {
            IMCommand command = new IMServiceCommand(recivebytes);
            Im.MsgRead read = new Im.MsgRead();
            read = ProtobufHelper.bytesToObject<Im.MsgRead>(command.IMCmdBodyBytes);
            return read;
        }

        public static Im.MsgReadResp GetMsgReadRespFromBytes(byte[] recivebytes)
        {
            IMCommand command = new IMServiceCommand(recivebytes);
            Im.MsgReadResp readresp = new Im.MsgReadResp();
            readresp = ProtobufHelper.bytesToObject<Im.MsgReadResp>(command.IMCmdBodyBytes);
            return readresp;
        }

        public static Im.Closed GetClosedFromBytes(byte[] recivebytes)
        {
            IMCommand command = new IMServiceCommand(recivebytes);
            Im.Closed msgclosed = new Im.Closed();
            msgclosed = ProtobufHelper.bytesToObject<Im.Closed>(command.IMCmdBodyBytes);
            return msgclosed;
        }


        /// <summary>
        /// Builds a common-service frame, so the header's first byte is ServiceCommon and the type
        /// bytes come from CommonCmdType.
        /// </summary>
        public static byte[] GetSyncConnCmdBytes(Common.SyncConn syncconnect)
        {
            byte[] outputBytes = ProtobufHelper.objectToBytes<Common.SyncConn>(syncconnect);
            IMCommand command = new IMServiceCommand(Common.MessageTypeCode.TypeSyncConn);

            command.IMCmdBodyBytes = outputBytes;

            return command.IMGetCmdBytes();
        }


        /// <summary>
        /// Common-service frames parse the same way, since IMParseCmdVal accepts both service
        /// bytes; the type code lands in CommonCmdType.
        /// </summary>
        public static Common.SyncConnAck GetSyncConnAckFromBytes(byte[] recivebytes)
        {
            IMCommand command = new IMServiceCommand(recivebytes);
            Common.SyncConnAck synccnnack = new Common.SyncConnAck();
            synccnnack = ProtobufHelper.bytesToObject<Common.SyncConnAck>(command.IMCmdBodyBytes);
            return synccnnack;
        }

        /// <summary>
        /// Decodes a gateway error body from a common-service frame, using the same
        /// parse-then-deserialize steps.
        /// </summary>
        public static Common.GateError GetGateErrorFromBytes(byte[] recivebytes)
        {
            IMCommand command = new IMServiceCommand(recivebytes);
            Common.GateError gateerror = new Common.GateError();
            gateerror = ProtobufHelper.bytesToObject<Common.GateError>(command.IMCmdBodyBytes);
            return gateerror;
        }
    }
}
