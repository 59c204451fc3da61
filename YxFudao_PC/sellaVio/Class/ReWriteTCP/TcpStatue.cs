/*
 * Lists the stages of the TCP work cycle, from the first connect and normal heartbeat through
 * reconnection to program exit.
 */
namespace sellaVio.Class.ReWriteTCP
{
   internal class TcpStatue
    {
       /// <summary>
       /// The members have default values 0 to 5 in declared order, with Connecting last at 5.
       /// </summary>
       public enum TcpWorkStatue
       {
           /// <summary>
           /// 开始TCP任务
           /// </summary>
           Begin,
           /// <summary>
           /// 正常的TCP心跳处理
           /// </summary>
           Nomal,
           /// <summary>
           /// 开始TCP重连
           /// </summary>
           ConnectAgain,
           /// <summary>
           /// TCP连接成功，结束Begin和重连的动作
           /// </summary>
           ConnectEnd,
           /// <summary>
           /// 程序退出状态
           /// </summary>
           End,
           /// <summary>
           /// 已发起TCP连接，等待连接和认证完成
           /// </summary>
           Connecting
       }
    }
}
