/*
 * Holds one gate frame and converts between it and bytes. The header holds a service byte, a group
 * byte, a 16-bit command type and a 32-bit body length, both multi-byte values big-endian, and the
 * body follows it. GateParseCmdByte fills the properties from received bytes, and GateGetCmdBytes
 * writes them back out in the same layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.GaldaNo
{
    class GateCommand
    {
        /// <summary>
        /// Body length as read from the header; only GateParseCmdByte sets it, and GateGetCmdBytes
        /// uses the array length instead.
        /// </summary>
        public UInt32 GateCmdBodyLen;
        public byte[] GateCmdBodyBytes;

        public Gen.Service GateCmdServer { get; set; }
        public Gate.Group GateCmdGroup { get; set; }
        public Gate.Type GateCmdType { get; set; }
        #region  外部调用


        public void
            GateParseCmdByte(byte[] byteArray)
        {
            // Any failed check returns silently and leaves all properties unchanged, so callers
            // cannot tell a rejected frame from an empty one.
            if (byteArray.Length < YxGateAttribute.CMD_HEAD_LENGTH) return;

            if (byteArray[0] != (byte)Gen.Service.SERVICE_GATE) return;

            // Big-endian read of bytes 4 to 7. Example: 00 00 01 02 gives 258.
            UInt32 bodyLength = ((UInt32)byteArray[4] << 24) + ((UInt32)byteArray[5] << 16) +
                                ((UInt32)byteArray[6] << 8) + (UInt32)byteArray[7];

            // The buffer must hold exactly one frame; trailing or missing bytes reject it.
            if (byteArray.Length != bodyLength + YxGateAttribute.CMD_HEAD_LENGTH) return;


            GateCmdServer = (Gen.Service)byteArray[0];
            GateCmdGroup = (Gate.Group)byteArray[1];

            // Bytes 2 and 3 form the type high byte first. Example: 01 02 gives 0x0102.
            GateCmdType = (Gate.Type)(byteArray[2] << 8 | byteArray[3]);
            GateCmdBodyLen = bodyLength;

            GateCmdBodyBytes = new byte[GateCmdBodyLen];

            // Copies the body out, so later changes to the input buffer do not affect it.
            Buffer.BlockCopy(byteArray, YxGateAttribute.CMD_HEAD_LENGTH, GateCmdBodyBytes, 0, (int)GateCmdBodyLen);

        }

        /// <summary>
        /// 外部获取bytes[]
        /// </summary>
        /// <returns></returns>
        public byte[] GateGetCmdBytes()
        {
            // GateCmdBodyBytes must be set before this is called, since its length is read
            // directly.
            byte[] resultByteArray = null;

            List<byte> cmdList = new List<byte>();

            // Casting to UInt16 keeps only the low 16 bits of the type. Example: 0x0102 gives high
            // byte 0x01 and low byte 0x02.
            byte HCmdType = (byte)(((UInt16)GateCmdType & 0xFF00) >> 8);
            byte LCmdType = (byte)((UInt16)GateCmdType & 0xFF);

            UInt32 ULBodyLen = (UInt32)GateCmdBodyBytes.Length;

            // Splits the body length into four bytes, most significant first, mirroring the read
            // in GateParseCmdByte.
            byte FBodyLen = (byte)((ULBodyLen & 0xFF000000) >> 24);
            byte SBodyLen = (byte)((ULBodyLen & 0xFF0000) >> 16);
            byte TBodyLen = (byte)((ULBodyLen & 0xFF00) >> 8);
            byte LBodyLen = (byte)((ULBodyLen & 0xFF));


            cmdList.Add((byte)GateCmdServer);
            cmdList.Add((byte)GateCmdGroup);
            cmdList.Add(HCmdType);
            cmdList.Add(LCmdType);
            cmdList.Add(FBodyLen);
            cmdList.Add(SBodyLen);
            cmdList.Add(TBodyLen);
            cmdList.Add(LBodyLen);

            for (int i = 0; i < GateCmdBodyBytes.Length; i++)
            {
                cmdList.Add(GateCmdBodyBytes[i]);
            }

            resultByteArray = cmdList.ToArray();

            return resultByteArray;
        }
        #endregion
    }

}
