/*
 * Turns read receipts and message items into command bytes by passing each one to
 * IMServiceCommand.
 */
namespace YxFudao_PC.Model
{
    internal class MessageEncoder
    {
        public byte[] EncodeMessageRead(Im.MsgRead item)
        {
            return YxFudao_PC.GaldaNo.IMServiceCommand.GetmsgReadCmdBytes(item);
        }

        public byte[] EncodeMessageItem(Im.MsgItem item)
        {
            return YxFudao_PC.GaldaNo.IMServiceCommand.GetmsgItemCmdBytes(item);
        }

    }
}
