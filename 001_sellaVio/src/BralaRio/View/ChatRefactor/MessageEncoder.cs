using Im;
using log4net;
using BralaRio.UtilityHelper;
using BralaRio.GaldaNo;
using BralaRio.LorroRoNetwork;
using BralaRio.LorroRoNetwork.Protocol;
using BralaRio.LorroRoNetwork.YxClient;

namespace BralaRio.View.ChatRefactor
{
    /// <summary>
    /// Turns server-format read receipts and message items into bytes to send.
    /// </summary>
    class MessageEncoder
    {
        public byte[] EncodeMessageRead(Im.MsgRead item)
        {
            return IMServiceCommand.GetmsgReadCmdBytes(item);
        }

        public byte[] EncodeMessageItem(Im.MsgItem item)
        {
            return IMServiceCommand.GetmsgItemCmdBytes(item);
        }
    }
}
