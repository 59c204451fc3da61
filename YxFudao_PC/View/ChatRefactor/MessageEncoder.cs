/*
 * Turns server-format messages and read receipts into command bytes by passing each to
 * IMServiceCommand.
 */
using Im;
using log4net;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.GaldaNo;

namespace YxFudao_PC.View.ChatRefactor
{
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
