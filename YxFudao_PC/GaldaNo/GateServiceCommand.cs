/*
 * Builds and parses frames for the gate service itself. The byte-array constructor parses a
 * received frame through GateParseCmdByte. The group/type constructor fixes the service to
 * SERVICE_GATE for outgoing frames. Each static builder serializes a protobuf message as the body,
 * sets GROUP_SERVER and a specific server type, and returns the framed bytes for sending.
 */
using System;
using ProtoBuf;
using YxFudao_PC.UtilityHelper;
using FenvaTix.Core.Classroom;

namespace YxFudao_PC.GaldaNo
{
    /// <summary>
    /// Adds gate-specific constructors and frame builders on top of the generic framing in
    /// GateCommand.
    /// </summary>
    class GateServiceCommand : GateCommand
    {

        /// <summary>
        /// 解析成GateServiceCommand 
        /// </summary>
        /// <param name="bytesArray"></param>
        public GateServiceCommand(byte[] bytesArray)
        {
            // If the bytes are not a well-formed gate frame, the properties stay at their defaults
            // and no error is raised.
            GateParseCmdByte(bytesArray);
        }

        /// <summary>
        /// 生成GateServiceCommand
        /// </summary>
        /// <param name="group"></param>
        /// <param name="type"></param>
        public GateServiceCommand(Gate.Group group, Gate.Type type)
        {
            // Only the service, group and type are set here; callers must assign GateCmdBodyBytes
            // before calling GateGetCmdBytes.
            GateCmdServer = Gen.Service.SERVICE_GATE;
            GateCmdGroup = group;
            GateCmdType = type;
        }

        #region Gate服务的操作协议
        #region 在下行事件处理中使用针对消息体处理
        // 客户端
        /// <summary>
        /// 用于建立连接后的认证,将协议5铭文放入bodyBytes里面返回给调用者用于发送
        /// </summary>
        /// <param name="AuthOp"></param>
        /// <returns></returns>
        public static byte[] GetAuthCmdBytes(Gate.Auth AuthOp)
        {
            // A null auth message yields null instead of a frame, so callers must check for null
            // before sending.
            if (AuthOp == null)
            {
                return null;
            }
            byte[] bodyBytes = ProtobufHelper.objectToBytes<Gate.Auth>(AuthOp);

            // The object initializer sets the body after the constructor runs, so GateGetCmdBytes
            // sees a non-null body.
            GateServiceCommand cmd =
                new GateServiceCommand(Gate.Group.GROUP_SERVER, Gate.Type.SERVER_TYPE_AUTH) { GateCmdBodyBytes = bodyBytes };

            return cmd.GateGetCmdBytes();
        }

        /// <summary>
        /// 生成心跳包,协议5打包
        /// </summary>
        /// <param name="ClientHeartBeat"></param>
        /// <returns></returns>
        public static byte[] GetClientHraetBeatCmdBytes(object ClientHeartBeat)
        {
            Gate.Heartbeat Heartbeat = new Gate.Heartbeat();

            if (ClientHeartBeat.GetType() == typeof(Gate.Heartbeat))
            {
            }

            byte[] bodyBytes = ProtobufHelper.objectToBytes<Gate.Heartbeat>(Heartbeat);

            // Packs the serialized heartbeat as a SERVER_TYPE_HEARTBEAT frame in the server group.
            GateServiceCommand cmd =
                new GateServiceCommand(Gate.Group.GROUP_SERVER, Gate.Type.SERVER_TYPE_HEARTBEAT) { GateCmdBodyBytes = bodyBytes };

            return cmd.GateGetCmdBytes();
        }

        /// <summary>
        /// 接收Gate方传入的心跳码ACK回复字节
        /// </summary>
        /// <param name="ClientHeartBeatAck"></param>
        /// <returns></returns>
        public static byte[] GetClientHraetBeatAckCmdBytes(Gate.HeartbeatAck ClientHeartBeatAck)
        {
            // Serializes the given acknowledgement as-is and frames it as
            // SERVER_TYPE_HEARTBEAT_ACK.
            byte[] bodyBytes = ProtobufHelper.objectToBytes<Gate.HeartbeatAck>(ClientHeartBeatAck);

            GateServiceCommand cmd =
                new GateServiceCommand(Gate.Group.GROUP_SERVER, Gate.Type.SERVER_TYPE_HEARTBEAT_ACK) { GateCmdBodyBytes = bodyBytes };

            return cmd.GateGetCmdBytes();
        }

        /// <summary>
        /// GET
        /// </summary>
        /// <param name="LogOut"></param>
        /// <returns></returns>
        public static byte[] GetLogoutCmdBytes(object LogOut)
        {
            Gate.Logout GateLogout = new Gate.Logout();

            if (LogOut.GetType() == typeof(Gate.Heartbeat))
            {
            }

            byte[] bodyBytes = ProtobufHelper.objectToBytes<Gate.Logout>(GateLogout);

            // Framed as SERVER_TYPE_LOGOUT with the serialized Gate.Logout as its body.
            GateServiceCommand cmd =
                new GateServiceCommand(Gate.Group.GROUP_SERVER, Gate.Type.SERVER_TYPE_LOGOUT) { GateCmdBodyBytes = bodyBytes };

            return cmd.GateGetCmdBytes();
        }

        /// <summary>
        /// 给客户端发送的异常指令,客户端需对异常指示进行处理,如果处理不了有它把异常信息传给父服务器,处理方法
        /// 
        /// </summary>
        /// <param name="Exception"></param>
        /// <returns></returns>
        public static byte[] GetExceptionCmdBytes(object Exception)
        {
            Gate.Exception GateException = new Gate.Exception();

            if (Exception.GetType() == typeof(Gate.Exception))
            {
            }

            byte[] bodyBytes = ProtobufHelper.objectToBytes<Gate.Exception>(GateException);

            // Framed as SERVER_TYPE_EXCEPTION with the serialized Gate.Exception as its body.
            GateServiceCommand cmd =
                new GateServiceCommand(Gate.Group.GROUP_SERVER, Gate.Type.SERVER_TYPE_EXCEPTION) { GateCmdBodyBytes = bodyBytes };

            return cmd.GateGetCmdBytes();
        }

    #endregion



        #endregion
    }
}
