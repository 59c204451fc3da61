/*
 * Reads and writes frames for the scheduling service, using the same 8-byte header as the IM
 * frames: byte 0 service, byte 1 group, a big-endian 16-bit type in bytes 2 and 3, and a
 * big-endian 32-bit body length in bytes 4 to 7, followed by the body. SchedulingParseCmdByte
 * fills the fields from a received array, and SchedulingGetCmdBytes writes them back in the same
 * order, so the two must change together.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace YxFudao_PC.GaldaNo
{
    class SchedulingCommand
    {
        #region 成员变量，为底层共有的变量
        //此类为小程序调度功能的底层指令字节类

        /// <summary>
        /// 该指令包总长度
        /// </summary>
        public uint SchedulingCmdBodyLen;
        /// <summary>
        /// 该包指令包内容转成byte[]
        /// </summary>
        public byte[] SchedulingCmdBodyBytes;

        private Gen.Service eSchedulingCmdServer;
        public Gen.Service SchedulingCmdServer
        {
            get { return eSchedulingCmdServer; }
            set { eSchedulingCmdServer = value; }
        }

        private Scheduling.Group eSchedulingCmdGroup;
        public Scheduling.Group SchedulingCmdGroup
        {
            get { return eSchedulingCmdGroup; }
            set { eSchedulingCmdGroup = value; }
        }

        private Scheduling.Type eSchedulingCmdType;
        public Scheduling.Type SchedulingCmdType
        {
            get { return eSchedulingCmdType; }
            set { eSchedulingCmdType = value; }
        }
        #endregion
        /// <summary>
        /// 解析小程序接收的调度指令对象
        /// </summary>
        /// <param name="byteArray"></param>
        public void SchedulingParseCmdByte(byte[] byteArray)
        {
            //指令长度＋8 大于或等于指令最小长度8.确定是否有指令
            if (byteArray.Length < 8)
            {
                // Short arrays are dropped silently, leaving every field, including
                // SchedulingCmdBodyBytes, at its default.
                return;
            }

            //是否是第一个字节为1：(通过ReceiveCallback获得)
            if (byteArray[0] != (byte)Gen.Service.SERVICE_git_SCHEDULEC_SERVER)
            {
                // Only frames whose byte 0 equals the SERVICE_git_SCHEDULEC_SERVER value are
                // accepted. This class sets no service for outgoing frames, so a caller building
                // one must assign SchedulingCmdServer.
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
                // The length must match exactly: bytes 4..7 of 00 00 01 00 require an array of 256
                // + 8 = 264 bytes. Sums that wrap to below 8 can never match after the first
                // check.
                return;
            }
            this.SchedulingCmdServer = (Gen.Service)byteArray[0];
            this.SchedulingCmdGroup = (Scheduling.Group)byteArray[1];
            // The high byte comes first, so bytes 00 07 give type 7.
            this.SchedulingCmdType = (Scheduling.Type)(byteArray[2] << 8 | byteArray[3]);
            this.SchedulingCmdBodyLen = bodylen;
            this.SchedulingCmdBodyBytes = new byte[this.SchedulingCmdBodyLen];
            Buffer.BlockCopy(byteArray, 8, this.SchedulingCmdBodyBytes, 0, (int)this.SchedulingCmdBodyLen);
            return;
        }

        /// <summary>
        /// 获取该类的字节数组
        /// </summary>
        /// <returns></returns>
        public byte[] SchedulingGetCmdBytes()
        {
            byte[] cmdbyte = null;
            List<byte> cmdByteList = new List<byte>();
            // Only the low 16 bits of the type are written. Service or group values above 255 make
            // Convert.ToByte throw OverflowException.
            byte bBuff = Convert.ToByte((((ushort)(int)this.SchedulingCmdType) & 0xFF00) >> 8);
            byte sBuff = Convert.ToByte(((ushort)(int)this.SchedulingCmdType) & 0xFF);
            // SchedulingCmdBodyBytes must be set beforehand, or this line throws
            // NullReferenceException; an empty array gives length bytes 00 00 00 00.
            uint bodylen = (uint)this.SchedulingCmdBodyBytes.Length;
            byte lenB1 = Convert.ToByte((bodylen & 0xFF000000) >> 24);
            byte lenB2 = Convert.ToByte((bodylen & 0xFF0000) >> 16);
            byte lenB3 = Convert.ToByte((bodylen & 0xFF00) >> 8);
            byte lenB4 = Convert.ToByte((bodylen & 0xFF));
            cmdByteList.Add(Convert.ToByte((int)SchedulingCmdServer));
            cmdByteList.Add(Convert.ToByte((int)SchedulingCmdGroup));
            cmdByteList.Add(bBuff);
            cmdByteList.Add(sBuff);
            cmdByteList.Add(lenB1);
            cmdByteList.Add(lenB2);
            cmdByteList.Add(lenB3);
            cmdByteList.Add(lenB4);
            for (int i = 0; i < this.SchedulingCmdBodyBytes.Length; i++)
            {
                cmdByteList.Add(this.SchedulingCmdBodyBytes[i]);
            }
            cmdbyte = cmdByteList.ToArray();
            return cmdbyte;
        }
    }
}
