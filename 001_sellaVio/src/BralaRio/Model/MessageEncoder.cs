namespace BralaRio.Model
{
    /// <summary>
    /// Turns protobuf messages into command bytes for the IM service. The framing is done by
    /// IMServiceCommand.
    /// </summary>
    internal class MessageEncoder
    {
        public byte[] EncodeMessageRead(Im.MsgRead item)
        {
            return BralaRio.GaldaNo.IMServiceCommand.GetmsgReadCmdBytes(item);
        }

        public byte[] EncodeMessageItem(Im.MsgItem item)
        {
            return BralaRio.GaldaNo.IMServiceCommand.GetmsgItemCmdBytes(item);
        }

    }
}
