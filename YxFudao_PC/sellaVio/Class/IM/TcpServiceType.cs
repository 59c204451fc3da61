/*
 * Service kinds 0 to 3 plus ServiceCommon at 100, each with a Description. The enum of the same
 * name in sellaVio.Class.ReWriteTCP has no ServiceCommon.
 */
namespace sellaVio.Class.IM
{
    public enum TcpServiceType
    {
        [System.ComponentModel.Description("未知服务类型")]
        ServiceUnknow = 0,
        [System.ComponentModel.Description("辅导服务")]
        ServiceFudao = 1,
        [System.ComponentModel.Description("信令服务")]
        ServiceXingling = 2,
        [System.ComponentModel.Description("即时消息服务")]
        ServiceIM=3,
        [System.ComponentModel.Description("Common服务")]
        ServiceCommon = 100,
   }
}
