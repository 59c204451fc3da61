/*
 * Carries one network message's raw bytes with its endpoint text, a kind tag, and optional error
 * and hint strings; the parameterless constructor leaves bytes, endpoint and tag at their
 * defaults.
 */
using System;
using System.Net.Sockets;

namespace sellaVio.Class.ReWriteTCP
{
    class ReWriteMsgFormat
    {
        public Byte[] msgBytes;
        public string ipStr;
        public string errormsg = "";
        public ReWriteMsgType tag;
        public string msgHint = "";

        public ReWriteMsgFormat(Byte[] msgbytes,string enpointstr,ReWriteMsgType msgType)
        {
            this.msgBytes = msgbytes;
            this.ipStr = enpointstr;
            this.tag = msgType;
        }
        public ReWriteMsgFormat()
        {

        }

        public enum ReWriteMsgType
        {
            /// <summary>
            /// Empty is 0, so a message built without a tag reads as Empty.
            /// </summary>
            Empty=0,
            Handler=1,
            Error=2,
            Receive = 3,
            Send=4,
            SendDirectly=5,
            Success=6
        }
    }
}
