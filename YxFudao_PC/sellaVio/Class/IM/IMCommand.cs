/*
 * Frames IM and common-service messages as an 8-byte header followed by the body. The header holds
 * a service byte, a group byte, a big-endian 16-bit type code and a big-endian 32-bit body length.
 * IMParseCmdVal fills the fields from a received frame, and IMGetCmdBytes writes them back in the
 * same layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace sellaVio.Class.IM
{ 
    class IMCommand
    {
        private TcpServiceType _imCmdService;
        public TcpServiceType IMCmdService
        {
            set
            {
                this._imCmdService = value;
            }
            get
            {
                return this._imCmdService;
            }
        }
        public byte IMCmdGroup
        {
            set;
            get;
        }
        public Im.MessageTypeCode IMCmdType
        {
            set;
            get;
        }

        public Common.MessageTypeCode CommonCmdType
        {
            get;
            set;
        }

        public uint IMCmdBodyLen;
        public string IMCmdBody;
        public byte[] IMCmdBodyBytes;

        public void IMParseCmdVal(byte[] byteArray)
        {
            // Too-short frames, unknown service bytes and length mismatches all return silently,
            // leaving every field as it was, so IMCmdBodyBytes can stay null.
            if(byteArray.Length < 8)
            {
                return;
            }
            if(byteArray[0]!=(byte)TcpServiceType.ServiceIM && byteArray[0] != (byte)TcpServiceType.ServiceCommon)
            {
                return;
            }
            UInt32 bodylen = 0x00000000;

            // Example: length bytes 00 00 01 2C give 300, so the frame must be exactly 308 bytes.
            int tmpval = (byteArray[4] << 24) + (byteArray[5] << 16) + (byteArray[6] << 8) + byteArray[7];
            bodylen = (UInt32)tmpval;

            bodylen = (UInt32)tmpval;

            // Both truncated frames and frames with trailing bytes fail this exact check.
            if (byteArray.Length != (bodylen + 8))
            {
                return;
            }

            this.IMCmdService = (TcpServiceType)byteArray[0];
            this.IMCmdGroup = (byte)byteArray[1];
            // Only the type property that matches the service is set; the other keeps its previous
            // value.
            if (this.IMCmdService == TcpServiceType.ServiceIM)
            {
                this.IMCmdType = (Im.MessageTypeCode)((byteArray[2] << 8) | byteArray[3]);
            }
            else if(this.IMCmdService == TcpServiceType.ServiceCommon)
            {
                this.CommonCmdType = (Common.MessageTypeCode)((byteArray[2] << 8) | byteArray[3]);
            }

            this.IMCmdBodyLen = bodylen;
            this.IMCmdBodyBytes = new byte[this.IMCmdBodyLen];
            Buffer.BlockCopy(byteArray, 8, this.IMCmdBodyBytes, 0, Convert.ToInt32(this.IMCmdBodyLen));
        }

        public byte[] IMGetCmdBytes()
        {
            // IMCmdBodyBytes must be set before calling, since its Length is read without a null
            // check; an empty array yields a header-only 8-byte frame.
            byte[] returnByte = null;
            List<byte> outByteList = new List<byte>();
            UInt32 bodylen = 0x00000000;

            byte byteCode11; byte byteCode12; byte byteCode13; byte byteCode14;

            byte type1; byte type2;
            // A service other than IM or common writes the type bytes as 0, 0.
            if (this.IMCmdService == TcpServiceType.ServiceIM)
            {
                type1 = (byte)(((UInt16)this.IMCmdType & 0xFF00) >> 8);
                type2 = (byte)((UInt16)this.IMCmdType & 0x00FF);
            }
            else if(this.IMCmdService == TcpServiceType.ServiceCommon)
            {
                type1 = (byte)(((UInt16)this.CommonCmdType & 0xFF00) >> 8);
                type2 = (byte)((UInt16)this.CommonCmdType & 0x00FF);
            }
            else
            {
                type1 = 0;
                type2 = 0;
            }


            bodylen = (UInt32)IMCmdBodyBytes.Length;

            // Example: a 300-byte body is 0x0000012C, written as 00 00 01 2C, the order
            // IMParseCmdVal reads back.
            byteCode11 = (byte)((bodylen & 0xFF000000) >> 24);
            byteCode12 = (byte)((bodylen & 0x00FF0000) >> 16);
            byteCode13 = (byte)((bodylen & 0x0000FF00) >> 8);
            byteCode14 = (byte)(bodylen & 0x000000FF);

            outByteList.Add((byte)this.IMCmdService);
            outByteList.Add(this.IMCmdGroup);
            outByteList.Add(type1);
            outByteList.Add(type2);

            outByteList.Add(byteCode11);
            outByteList.Add(byteCode12);
            outByteList.Add(byteCode13);
            outByteList.Add(byteCode14);
            
            for (int i = 0; i < IMCmdBodyBytes.Length; i++)
            {
                outByteList.Add(this.IMCmdBodyBytes[i]);
            }
            returnByte = outByteList.ToArray();
            return returnByte;
        }
    }
}
