/*
 * Builds and reads binary frames that carry a protobuf body behind an 8-byte header: a service
 * byte, a group byte, a big-endian 16-bit type and a big-endian 32-bit body length. IMCommand
 * holds the decoded header fields and the body; IMParseCmdVal fills them from a received array,
 * and IMGetCmdBytes writes them back out in the same layout. IMServiceCommand's static helpers
 * either pair a fixed group and type with a serialized message for sending, or parse a received
 * frame and pass its body to ProtobufHelper for decoding. WriteMsgFormat separately holds the raw
 * bytes, endpoint text and kind of a send or receive event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using YxFudao_PC.UtilityHelper;
using FenvaTix.Core.Classroom;

namespace YxFudao_PC.GaldaNo
{
    /// <summary>
    /// Base frame type. The body must be set before IMGetCmdBytes is called. After a rejected parse
    /// every field keeps its default, so ImCmdBodyBytes stays null.
    /// </summary>
    class IMCommand
    {
        //此类的子类的函数目前完成以下功能：
        //1. 把protobuf封装为接收至服务器的byte[]数组，供socket层将此数组发送至服务器
        //2. 把某个接收到的byte[]数组转成对应的protobuf格式
        #region 成员变量，为底层共有的变量,

        /// <summary>
        /// 该指令包总长度
        /// </summary>
        public uint ImCmdBodyLen;

        /// <summary>
        /// 该包指令包内容转成byte[]
        /// </summary>
        public byte[] ImCmdBodyBytes;

        /// <summary>
        /// Read from byte 0 when parsing and written back as byte 0; its enum value must fit in a
        /// byte or Convert.ToByte in IMGetCmdBytes throws OverflowException.
        /// </summary>
        private Gen.Service imCmdService;
        public Gen.Service ImCmdService
        {
            get { return imCmdService; }
            set { imCmdService = value; }
        }

        /// <summary>
        /// Read from byte 1 when parsing and emitted as byte 1; the same one-byte limit applies
        /// when building.
        /// </summary>
        private Im.Group imCmdGroup;
        public Im.Group ImCmdGroup
        {
            get { return imCmdGroup; }
            set { imCmdGroup = value; }
        }

        /// <summary>
        /// Read from bytes 2 and 3 as a big-endian pair; only the low 16 bits of the value survive
        /// IMGetCmdBytes.
        /// </summary>
        private Im.Type imCmdType;
        public Im.Type ImCmdType
        {
            get { return imCmdType; }
            set { imCmdType = value; }
        }
        #endregion
        /// <summary>
        /// 把接收到的byte[]数组转成具体某个protobuf对象
        /// </summary>
        /// <param name="byteArray"></param>
        public void IMParseCmdVal(byte[] byteArray)
        {
            //指令长度＋8 大于或等于指令最小长度8.确定是否有指令
            if (byteArray.Length < 8)
            {
                // Fewer than 8 bytes cannot hold the header, so the frame is dropped with no field
                // changed and no error raised.
                return;
            }

            //是否是第一个字节为3：(通过ReceiveCallback获得)
            if (byteArray[0] != (byte)Gen.Service.SERVICE_IM_SERVER)
            {
                // Frames for any other service are ignored the same way; with no return value, the
                // caller cannot tell this case from a short or malformed frame.
                return;
            }

            //计算总的指令包数据长度
            uint bodylen = ((uint)byteArray[4] << 24)
                         + ((uint)byteArray[5] << 16)
                         + ((uint)byteArray[6] << 8)
                         + ((uint)byteArray[7]);

            //总包长度是否吻合
            if (byteArray.Length != bodylen + 8)
            {
                // The array must hold exactly the header plus the declared body. Example: 13 bytes
                // whose bytes 4..7 are 00 00 00 05 give 5 + 8 = 13 and pass. A declared length
                // near uint.MaxValue makes bodylen + 8 wrap to a value below 8, which never equals
                // a length already checked to be at least 8.
                return;
            }
            this.ImCmdService = (Gen.Service)byteArray[0];
            this.ImCmdGroup = (Im.Group)byteArray[1];
            // Byte 2 is the high byte, so bytes 01 02 give type 0x0102 = 258.
            this.ImCmdType = (Im.Type)(byteArray[2] << 8 | byteArray[3]);
            this.ImCmdBodyLen = bodylen;
            // A fresh array is allocated, so the body does not share storage with the received
            // buffer; a zero-length body yields an empty array rather than null.
            this.ImCmdBodyBytes = new byte[this.ImCmdBodyLen];
            // The cast to int stays in range because bodylen equals Length - 8.
            Buffer.BlockCopy(byteArray, 8, this.ImCmdBodyBytes, 0, (int)this.ImCmdBodyLen);
            return;
        }
        /// <summary>
        /// 获取该类的字节数组
        /// </summary>
        /// <returns></returns>
        public byte[] IMGetCmdBytes()
        {
            byte[] cmdbyte = null;
            List<byte> cmdByteList = new List<byte>();
            // The type is cut to 16 bits and split high byte first, matching how IMParseCmdVal
            // rebuilds it from bytes 2 and 3.
            byte bBuff = Convert.ToByte((((ushort)(int)this.ImCmdType) & 0xFF00) >> 8);
            byte sBuff = Convert.ToByte(((ushort)(int)this.ImCmdType) & 0xFF);
            // This throws NullReferenceException if no body was assigned. The length comes from
            // the array itself, so ImCmdBodyLen is not consulted here.
            uint bodylen = (uint)this.ImCmdBodyBytes.Length;
            // The four length bytes are written most significant first, so a 5-byte body gives 00
            // 00 00 05.
            byte lenB1 = Convert.ToByte((bodylen & 0xFF000000) >> 24);
            byte lenB2 = Convert.ToByte((bodylen & 0xFF0000) >> 16);
            byte lenB3 = Convert.ToByte((bodylen & 0xFF00) >> 8);
            byte lenB4 = Convert.ToByte((bodylen & 0xFF));
            // The header order must stay in step with IMParseCmdVal: service, group, type high,
            // type low, then length.
            cmdByteList.Add(Convert.ToByte((int)ImCmdService));
            cmdByteList.Add(Convert.ToByte((int)ImCmdGroup));
            cmdByteList.Add(bBuff);
            cmdByteList.Add(sBuff);
            cmdByteList.Add(lenB1);
            cmdByteList.Add(lenB2);
            cmdByteList.Add(lenB3);
            cmdByteList.Add(lenB4);
            // The body follows the header unchanged, so the result is the body length plus 8
            // bytes.
            for (int i = 0; i < this.ImCmdBodyBytes.Length; i++)
            {
                cmdByteList.Add(this.ImCmdBodyBytes[i]);
            }
            cmdbyte = cmdByteList.ToArray();
            return cmdbyte;
        }
    }
    class IMServiceCommand : IMCommand
    {
        /// <summary>
        /// 把接收到的byte[]数组转成具体某个protobuf对象
        /// </summary>
        /// <param name="bytesArray">接收到的protobuf对应的byte[]数组</param>
        public IMServiceCommand(byte[] bytesArray)
        {
            // Parsing runs inside the constructor, so a rejected frame still yields an object,
            // with ImCmdBodyBytes null.
            this.IMParseCmdVal(bytesArray);
        }
        /// <summary>
        /// 根据分组和类型获取该类的实例
        /// </summary>
        /// <param name="group"></param>
        /// <param name="type"></param>
        public IMServiceCommand(Im.Group group, Im.Type type)
        {
            // The service is always the IM server value, so frames built here pass the byte-0
            // check in IMParseCmdVal. The body is left unset and must be assigned before
            // IMGetCmdBytes.
            this.ImCmdService = Gen.Service.SERVICE_IM_SERVER;
            this.ImCmdGroup = group;
            this.ImCmdType = type;
        }
        //获取IM认证指令的字节数组
        public static byte[] GetImAuthCmdBytes(Im.Auth loginrequest)
        {
            // The bytes returned by ProtobufHelper become the frame body. The five builders differ
            // only in group and type: the connection group for auth and cancel-auth, and the
            // message group for send, delivered and read.
            byte[] protobytes = ProtobufHelper.objectToBytes(loginrequest);
            IMServiceCommand im = new IMServiceCommand(Im.Group.Im_GROUP_CONN, Im.Type.eAuth);
            im.ImCmdBodyBytes = protobytes;
            return im.IMGetCmdBytes();
        }
        //获取IM取消认证的指令的字节数组
        public static byte[] GetImCancelAuthCmdBytes(Im.CancelAuth cancelAuth)
        {
            byte[] protobytes = ProtobufHelper.objectToBytes(cancelAuth);
            IMServiceCommand im = new IMServiceCommand(Im.Group.Im_GROUP_CONN, Im.Type.eCancelAuth);
            im.ImCmdBodyBytes = protobytes;
            return im.IMGetCmdBytes();
        }
        //获取发送消息体指令的字节数组（一对一或一对多同用）
        public static byte[] GetmsgItemCmdBytes(Im.MsgItem messageitem)
        {
            byte[] protobytes = ProtobufHelper.objectToBytes(messageitem);
            IMServiceCommand im = new IMServiceCommand(Im.Group.IM_GROUP_MSG, Im.Type.eSend);
            im.ImCmdBodyBytes = protobytes;
            return im.IMGetCmdBytes();
        }
        //获取消息送达的指令的字节数组
        public static byte[] GetmsgDeliveredCmdBytes(Im.MsgDelivered messagedelivered)
        {
            byte[] protobytes = ProtobufHelper.objectToBytes(messagedelivered);
            IMServiceCommand im = new IMServiceCommand(Im.Group.IM_GROUP_MSG, Im.Type.eDelivered);
            im.ImCmdBodyBytes = protobytes;
            return im.IMGetCmdBytes();
        }
        //获取消息已读的指令的字节数组
        public static byte[] GetmsgReadCmdBytes(Im.MsgRead messageread)
        {
            byte[] protobytes = ProtobufHelper.objectToBytes(messageread);
            IMServiceCommand im = new IMServiceCommand(Im.Group.IM_GROUP_MSG, Im.Type.eRead);
            im.ImCmdBodyBytes = protobytes;
            return im.IMGetCmdBytes();
        }
        //获取AuthAck返回指令中的protobuf对象
        public static Im.AuthAck GetImAuthAckFromBytes(byte[] recivebytes)
        {
            // Each reader parses the whole frame but decodes only the body. Group and type are not
            // checked here, so choosing the right reader for a frame falls to the caller.
            IMServiceCommand authack = new IMServiceCommand(recivebytes);
            Im.AuthAck ackmessage = new Im.AuthAck();
            // If the frame was rejected, ImCmdBodyBytes is null when it is passed to
            // bytesToObject.
            ackmessage = ProtobufHelper.bytesToObject<Im.AuthAck>(authack.ImCmdBodyBytes);
            return ackmessage;
        }
        //获取CancelAuthAck返回指令中的protobuf对象
        public static Im.CancelAuthAck GetImCancelAuthAckFromBytes(byte[] recivebytes)
        {
            IMServiceCommand cancelauthack = new IMServiceCommand(recivebytes);
            Im.CancelAuthAck ackmessage = new Im.CancelAuthAck();
            ackmessage = ProtobufHelper.bytesToObject<Im.CancelAuthAck>(cancelauthack.ImCmdBodyBytes);
            return ackmessage;
        }
        //获取服务器发来的消息体列队中的protobuf对象
        public static Im.MsgList GetMsgListFromBytes(byte[] recivebytes)
        {
            IMServiceCommand msglist = new IMServiceCommand(recivebytes);
            Im.MsgList ackmessage = new Im.MsgList(); 
            ackmessage = ProtobufHelper.bytesToObject<Im.MsgList>(msglist.ImCmdBodyBytes);
            return ackmessage;
        }
        //获取服务器返回或者本端程序接收到的对端程序发送来的消息体包中的protobuf对象
        public static Im.MsgItem GetMsgItemFromBytes(byte[] recivebytes)
        {
            IMServiceCommand msgitem = new IMServiceCommand(recivebytes);
            Im.MsgItem ackmessage = new Im.MsgItem();
            ackmessage = ProtobufHelper.bytesToObject<Im.MsgItem>(msgitem.ImCmdBodyBytes);
            return ackmessage;
        }
        //获取服务器返回的消息发送应答包中的protobuf对象
        public static Im.MsgResp GetMsgRespFromBytes(byte[] recivebytes)
        {
            IMServiceCommand msgresp = new IMServiceCommand(recivebytes);
            Im.MsgResp ackmessage = new Im.MsgResp();
            ackmessage = ProtobufHelper.bytesToObject<Im.MsgResp>(msgresp.ImCmdBodyBytes);
            return ackmessage;
        }
        //获取服务器返回的消息送达应答包中的protobuf对象
        public static Im.MsgDeliveredResp GetMsgDeliveredRespFromBytes(byte[] recivebytes)
        {
            IMServiceCommand msgdeliveredresp = new IMServiceCommand(recivebytes);
            Im.MsgDeliveredResp ackmessage = new Im.MsgDeliveredResp();
            ackmessage = ProtobufHelper.bytesToObject<Im.MsgDeliveredResp>(msgdeliveredresp.ImCmdBodyBytes);
            return ackmessage;
        }
        //获取服务器返回的消息已读包中的protobuf对象
        public static Im.MsgRead GetMsgReadFromBytes(byte[] recivebytes)
        {
            IMServiceCommand msgread = new IMServiceCommand(recivebytes);
            Im.MsgRead ackmessage = new Im.MsgRead();
            ackmessage = ProtobufHelper.bytesToObject<Im.MsgRead>(msgread.ImCmdBodyBytes);
            return ackmessage;
        }
        //获取服务器返回的消息已读应答包中的protobuf对象
        public static Im.MsgReadResp GetMsgReadRespFromBytes(byte[] recivebytes)
        {
            IMServiceCommand msgreadresp = new IMServiceCommand(recivebytes);
            Im.MsgReadResp ackmessage = new Im.MsgReadResp();
            ackmessage = ProtobufHelper.bytesToObject<Im.MsgReadResp>(msgreadresp.ImCmdBodyBytes);
            return ackmessage;
        }
        //获取服务器返回的消息已送达包中的protobuf对象
        public static Im.MsgDelivered GetMsgDeliveredFromBytes(byte[] recivebytes)
        {
            IMServiceCommand msgdelivered = new IMServiceCommand(recivebytes);
            Im.MsgDelivered ackmessage = new Im.MsgDelivered();
            ackmessage = ProtobufHelper.bytesToObject<Im.MsgDelivered>(msgdelivered.ImCmdBodyBytes);
            return ackmessage;
        }
        //获取服务器返回的IM踢出用户的protobuf对象
        public static Im.Kickout GetImKickoutFromBytes(byte[] recivebytes)
        {
            IMServiceCommand imkickout = new IMServiceCommand(recivebytes);
            Im.Kickout ackmessage = new Im.Kickout();
            ackmessage = ProtobufHelper.bytesToObject<Im.Kickout>(imkickout.ImCmdBodyBytes);
            return ackmessage;
        }
    }
    //为消息事件写入消息写一种特定格式
    class WriteMsgFormat
    {
        //后台线程接收到的数据
        public byte[] msgBytes = null;
        //错误信息
        public string errormsg = "";
        //提示消息
        public string msgHint = "";
        //ip地址格式
        public string ipStr = "";
        //消息种类的描述,发送，接收，错误等
        public WriteMsgType tag = WriteMsgType.Receive;

        /// <summary>
        /// Stores the event bytes, the endpoint text and the event kind; errormsg and msgHint stay
        /// empty.
        /// </summary>
        public WriteMsgFormat(byte[] msgbytes, string enpointstr, WriteMsgType msgType)
        {
            this.msgBytes = msgbytes;
            this.ipStr = enpointstr;
            this.tag = msgType;
        }
        /// <summary>
        /// Leaves every field at its initializer: null bytes, empty strings and Receive as the
        /// kind.
        /// </summary>
        public WriteMsgFormat()
        {

        }
        public override string ToString()
        {
            int count = 0;
            // A null byte array is reported as length 0 instead of throwing.
            if (null != this.msgBytes)
            {
                count = this.msgBytes.Length;
            }
            return string.Format("errormsg = {0},msgHint = {1}, ipStr = {2},msgBytes.len = {3},tag = {4}",
                 this.errormsg, this.msgHint, this.ipStr,
                count, this.tag.ToString()
                );
        }
        /// <summary>
        /// Nested, so it is referenced as WriteMsgFormat.WriteMsgType; its values are fixed
        /// explicitly from 0 to 6.
        /// </summary>
        public enum WriteMsgType
        {
            Empty = 0,
            Handler = 1,
            Error = 2,
            Receive = 3,
            Send = 4,
            SendDirectly = 5,
            Success = 6
        }
    }
}
