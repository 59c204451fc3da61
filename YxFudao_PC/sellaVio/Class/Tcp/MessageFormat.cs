/*
 * Carries one socket message: its text, an endpoint string, a MsgType tag such as Send, Receive or
 * Error, and an error text.
 */
using sellaVio.Class.Fudao;

namespace sellaVio.Class.Tcp
{
    public class MessageFormat
    {
        public string msgStr;
        public string ipStr;
        public MsgType tag;
        public string errormsg = "";
        public MessageFormat(string msg, string enpointstr, MsgType msgType)
        {
            msgStr = msg;
            ipStr = enpointstr;
            tag = msgType;
        }

        public MessageFormat()
        { }
    }
}
