/*
 * Keeps one TCP connection to a gate server alive and routes the packets that arrive on it. A
 * one-second timer drives SocketChannelSyncConn, a state machine over GateTcpStatueNow. From Begin
 * it picks a gate address and opens a new SocketManager. From Connecting it falls back to Begin
 * after 15 seconds. In Nomal it sends a heartbeat every 10 seconds and drops back to Begin after
 * 90 seconds without any packet. The SocketManager callbacks also move the state: a connect sends
 * the gate auth, the gate auth ack sets Nomal and sends the IM auth, and a receive error or failed
 * auth send returns to Begin. Packets are routed by their first byte to the IM or gate parser. IM
 * results go to subscribers through the static delegate, and a gate kickout holds the machine in
 * Begin until isKickoutStatus is changed.
 */
using System;
using System.Collections.Generic;
using YxFudao_PC.UtilityHelper;
using Gate;
using Im;
using System.Collections.Concurrent;
using TalveLix.Log;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.View;
using System.Threading;
using sellaVio.Class.ReWriteTCP;

namespace YxFudao_PC.GaldaNo
{
    /// <summary>
    /// 新版Socket通道管理1static类
    /// </summary>
    class SocketChannelManager
    {
        private const int RECONNECT_TIME_INTERVAL = 30000;

        /// <summary>
        /// Subscribers receive a plain object and must test its runtime type: the IM parser passes
        /// Im.Kickout, Im.MsgItem, Im.MsgResp, Im.MsgList, Im.MsgRead, Im.MsgReadResp,
        /// Im.MsgDelivered or Im.MsgDeliveredResp. The Msg case invokes the delegate even when
        /// parsing returned null.
        /// </summary>
        public delegate void SocketChannelManagerIm(object instance);
        /// <summary>
        /// Static and shared by every instance; it is null while nobody has subscribed, and every
        /// call site checks for that before invoking it.
        /// </summary>
        public static SocketChannelManagerIm dlg_SocketChannelManagerIm;

        /// <summary>
        /// The current connection. It stays null until the first connect attempt, and while it is
        /// null SendMsgDirectly returns false. Each new attempt and Dispose disconnect it and
        /// replace or clear it.
        /// </summary>
        private SocketManager socketManager;

        /// <summary>
        /// Holds the lazily created shared instance. The getter creates it without locking, and the
        /// setter can swap it out; each instance owns its own timer.
        /// </summary>
        private static SocketChannelManager _instance;

        #region 属性

        /// <summary>
        /// TCpSocket工作状态
        /// </summary>
        /// <remarks>不要直接使用gateTcpStatueNow，要用GateTcpStatueNow</remarks>
        public TcpStatue.TcpWorkStatue GateTcpStatueNow
        {
            // Written from the timer thread and from socket callbacks. The backing field is
            // volatile, so each thread reads the latest state, but a read followed by a write is
            // not atomic.
            get { return gateTcpStatueNow; }
            set { gateTcpStatueNow = value; }
        }

        public static SocketChannelManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SocketChannelManager();
                }
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }

        #endregion 属性

        #region 变量


        /// <summary>
        /// 上一次接收到Msg的时间点
        /// </summary>
        private DateTime lastReceiveMsgTime = new DateTime(1970, 1, 1);

        /// <summary>
        /// Stamped by ConnectGateService. The Connecting branch measures the 15-second connect
        /// timeout from this moment.
        /// </summary>
        private DateTime lastBeginConnectingTime = new DateTime(1970, 1, 1);
        private DateTime lastUpdateGateAddressTime = new DateTime(1970, 1, 1);
        /// <summary>
        /// Limits connect-failure logging to one entry per 30 seconds, however often attempts fail.
        /// </summary>
        private DateTime lastTcpDisconnectLogTime = new DateTime(1970, 1, 1);

        /// <summary>
        /// TcpSocket状态,注意：不要直接使用gateTcpStatueNow，要用GateTcpStatueNow
        /// </summary>
        public volatile TcpStatue.TcpWorkStatue gateTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;

        /// <summary>
        /// 踢出状态
        /// </summary>
        public FudaoKickout.KickoutStatus isKickoutStatus = FudaoKickout.KickoutStatus.UnKickout;

        /// <summary>
        /// 上次网络检测 时间点
        /// </summary>
        private DateTime lastSendSynconn = DateTime.Now;
        private DateTime lastSendSynconnQos = DateTime.Now;
        private DateTime lastRecvSynconnAck = DateTime.Now;

        private DateTime lastServerLocalUnixTime = DateTime.Now;

        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread. State steps therefore run
        /// off the UI thread, concurrently with the socket callbacks.
        /// </summary>
        private System.Timers.Timer ticker = new System.Timers.Timer();

        #endregion 变量

        #region Method

        /// <summary>
        /// SocketChannelManager构造函数
        /// </summary>
        public SocketChannelManager()
        {
            // The handler and the 1000 ms interval are set here, but the timer is not started.
            // Nothing connects until Start is called.
            ticker.Elapsed += new System.Timers.ElapsedEventHandler(ticker_Elapsed);
            ticker.Interval = 1000;
        }

        /// <summary>
        /// Starts the once-per-second ticks. With the initial Begin state, the first tick starts a
        /// connect attempt.
        /// </summary>
        public void Start()
        {
            ticker.Start();
        }

        /// <summary>
        /// Only halts the ticks. Any open connection stays up until Dispose closes it.
        /// </summary>
        public void Stop()
        {
            ticker.Stop();
        }

        private static EventHandler bbm;


        /// <summary>
        /// Each tick performs exactly one step of the connection state machine.
        /// </summary>
        private void ticker_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            SocketChannelSyncConn();
        }
        /// <summary>
        /// Clears both auth flags at the start of every attempt. The Nomal branch sends heartbeats
        /// only once g_isGateAuthSuccess is true, so a new connection stays silent until its gate
        /// auth ack arrives.
        /// </summary>
        private void InitGoginAuthFlag()
        {
            Global.g_isGateAuthSuccess = false;
            Global.g_isImAuthSuccess = false;
        }
        public void ConnectGateService()
        {
            // Connecting is set first so the next ticks wait on this attempt instead of starting
            // another.
            GateTcpStatueNow = TcpStatue.TcpWorkStatue.Connecting;
            lastBeginConnectingTime = DateTime.Now;
            // PingBestGateAddress is expected to refresh gateHostAdress. If the address is still
            // empty afterwards, the state returns to Begin, and the next tick, about one second
            // later, tries again.
            InitGoginAuthFlag();
            //网络重新检测
            ClassModeBll.Instance.PingBestGateAddress();
            //网络地址有效
            if (!string.IsNullOrEmpty(ClassModeBll.Instance.gateHostAdress))
            {
                StartConnectGateServer(ClassModeBll.Instance.gateHostAdress, ClassModeBll.Instance.gatePort);
                TalveLix.Log.LogManager.WriteInfo(string.Format("【GateTcp连接】时间:{0}", DateTime.Now));
            }
            else
            {
                GateTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
            }
        }

        /// <summary>
        /// Any previous SocketManager is disconnected before a new one is built, so a single
        /// connection is kept. This method does not set Connecting or stamp the attempt time
        /// itself; ConnectGateService does both. A false return from Start puts the state back to
        /// Begin for a retry on the next tick.
        /// </summary>
        public void StartConnectGateServer(string ip, int port)
        {
            if (socketManager != null)
            {
                socketManager.OnDisConnect();
                socketManager = null;
            }
            socketManager = new SocketManager(ip, port);
            // Both handlers are attached before Start is called, so the outcome of the connect and
            // later receives reach this class.
            socketManager.OnConnectedEvent += new SocketManager.OnEventCompletedHanlder(socketManager_OnConnectedEvent);
            socketManager.OnReceiveCompletedEvent += new SocketManager.OnEventCompletedHanlder(socketManager_OnReceiveCompletedEvent);
            if (!socketManager.Start())
            {
                GateTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
            }
        }

        /// <summary>
        /// The kickout check comes before the switch. Once Kickouted is set, every tick forces
        /// Begin and returns, so no reconnect happens.
        /// </summary>
        public void SocketChannelSyncConn()
        {
            if (isKickoutStatus == FudaoKickout.KickoutStatus.Kickouted)
            {
                GateTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
                Console.WriteLine("此刻【TCP的状态】是：{0},【踢出状态】：{1}", GateTcpStatueNow, isKickoutStatus);
                return;
            }
            switch (GateTcpStatueNow)
            {
                case TcpStatue.TcpWorkStatue.Begin:
                    Console.WriteLine("此刻【TCP的状态】是：{0}", GateTcpStatueNow);
                    // From Begin a fresh attempt starts. That includes returns to Begin from
                    // timeouts, failed sends, receive errors and Dispose.
                    ConnectGateService();
                    break;
                case TcpStatue.TcpWorkStatue.Connecting:
                    Global.RefreshNetworkDevice();
                    Console.WriteLine("此刻【TCP的状态】是：{0}", GateTcpStatueNow);
                    // Example: an attempt begins at 10:00:00.0. Ticks up to 10:00:14.x see under
                    // 15000 and keep waiting. The tick at about 10:00:15 reaches 15000 and sets
                    // Begin, and the following tick reconnects. An auth ack that never arrives
                    // also ends here, because the state stays Connecting until that ack.
                    double diffSeconds = UtilityHelper.TimeHelper.GetTwoTimeDiffMS(lastBeginConnectingTime, DateTime.Now);
                    if (diffSeconds >= 15000)
                    {
                        GateTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
                    }
                    break;
                case TcpStatue.TcpWorkStatue.Nomal:
                    {
                        double diffSyncconn = UtilityHelper.TimeHelper.GetTwoTimeDiffMS(lastSendSynconn, DateTime.Now);
                        //发送心跳包
                        if (diffSyncconn >= 10000)
                        {
                            // lastSendSynconn is updated only when a heartbeat is actually issued.
                            // While gate auth is unconfirmed, every tick rechecks instead of
                            // waiting another 10 seconds. The result of the send is not checked,
                            // so the timestamp also advances after a failed send.
                            if (Global.g_isGateAuthSuccess)
                            {
                                Gate.Heartbeat hearbeat = new Gate.Heartbeat();
                                SendMsgDirectly(GateServiceCommand.GetClientHraetBeatCmdBytes(hearbeat));
                                lastSendSynconn = DateTime.Now;
                            }
                        }

                        //超过90秒没有收到服务端的任何指令，断开连接并重新连接
                        double diffReceive = UtilityHelper.TimeHelper.GetTwoTimeDiffMS(lastReceiveMsgTime, DateTime.Now);
                        // The test is strictly greater than 90000. Example: with the last packet
                        // at 12:00:00, the tick at 12:01:30 still passes, and the tick at 12:01:31
                        // sets Begin. Setting Begin does not close the socket here; the next
                        // ConnectGateService does so through StartConnectGateServer.
                        if (diffReceive > 90 * 1000)
                        {
                            string errstr = string.Format("【TCP】90秒没收到任何指令!");
                            LogManager.WriteInfo(errstr);
                            GateTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Runs when SocketManager reports the connect result. On error, the state goes back to
        /// Begin. On success, the gate Auth carrying g_token is sent, and the state stays
        /// Connecting until the gate auth ack moves it to Nomal.
        /// </summary>
        public void socketManager_OnConnectedEvent(ReWriteMsgFormat msg)
        {
            string tempstr;
            if (msg.tag == ReWriteMsgFormat.ReWriteMsgType.Error)
            {
                Console.WriteLine("【连接Gate】服务失败!");
                GateTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
                // Example: if connects fail every second, a log entry is written for the first
                // failure and then again only once more than 30 seconds have passed since that
                // entry.
                if ((DateTime.Now - lastTcpDisconnectLogTime).TotalSeconds > 30)
                {
                    tempstr = string.Format("establish tcp failed, host ={0},port={1}", ClassModeBll.Instance.gateHostAdress, ClassModeBll.Instance.gatePort);
                    YxStaticLoger.Instance.LogWithType(StaticLogInfoBll.LogType.Log.GetDescription(true), tempstr);
                    lastTcpDisconnectLogTime = DateTime.Now;
                }
                return;
            }
            else
            {
                Console.WriteLine("【连接Gate】服务器成功...");
                LogManager.WriteInfo(string.Format("连接Gate服务器成功..."));

                Gate.Auth authinfo = new Gate.Auth();
                authinfo.Token = Global.g_token;
                tempstr = string.Format("establish tcp success, host={0},port={1}", ClassModeBll.Instance.gateHostAdress, ClassModeBll.Instance.gatePort);
                YxStaticLoger.Instance.LogWithType(StaticLogInfoBll.LogType.Log.GetDescription(true), tempstr);
                // If the auth cannot be sent, there is no ack to wait for, so the state goes
                // straight back to Begin instead of waiting out the 15-second timeout.
                if (SendMsgDirectly(GateServiceCommand.GetAuthCmdBytes(authinfo)))
                {
                    LogManager.WriteInfoAndPrintConsole(string.Format("【发送Gate认证】时间：{0}", DateTime.Now));
                }
                else
                {
                    GateTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
                    LogManager.WriteInfo(string.Format("【ERROR】发送Gate认证失败..."));
                }
            }
        }

        public void socketManager_OnReceiveCompletedEvent(ReWriteMsgFormat msg)
        {                        
            // Only a Receive tag with a non-null payload refreshes lastReceiveMsgTime, which is
            // what holds off the 90-second silence check. Any other tag, or a null payload, is
            // treated as a disconnect and sets Begin.
            if (msg.tag == ReWriteMsgFormat.ReWriteMsgType.Receive && msg.msgBytes != null) //接收数据包
            {
                //更新终端接收到数据的时刻
                lastReceiveMsgTime = DateTime.Now;
                AnalysisReceiveBytes(msg.msgBytes);
            }
            else
            { //接收数据出错
                string tempstr = string.Format("tcp disconnected, reason = {0}", msg.ToString());
                LogManager.WriteInfo("socketManager_OnReceiveCompletedEvent:" + tempstr);
                GateTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
                YxStaticLoger.Instance.LogWithType(StaticLogInfoBll.LogType.Log.GetDescription(true), tempstr);
            }
        }

        /// <summary>
        /// 直接发送Msg【注意：这种发送方式不能发送数据流中的数据！】
        /// </summary>
        /// <param name="cmdBytes"></param>
        /// <returns></returns>
        public bool SendMsgDirectly(byte[] cmdBytes)
        {
            // Filled by SocketManager through the ref parameter. It stays empty when socketManager
            // is null or the call throws, so the failure log then shows no reason.
            string Errormsg = "";
            bool sendRlt = false;
            if (socketManager != null)
            {
                // An exception from the send is logged and reported as false. Callers only see the
                // boolean. The heartbeat, delivery-ack and IM-auth callers ignore it.
                try
                {
                    sendRlt = socketManager.SendMsgDirectly(cmdBytes, ref Errormsg);
                }
                catch (System.Exception ex)
                {
                     LogManager.WriteError(" SendMsgDirectly  " + ex.Message,ex);
                }
            }
            if (!sendRlt)
            {
                LogManager.WriteInfoAndPrintConsole(string.Format("SendMsgDirectly Send Error:{0}", Errormsg));
            }
            return sendRlt;
        }

        #endregion ** Method **

        #region **YxDataService 的Method**

        #region PullData 的Method

        /// <summary>
        /// 解析接收到的数据
        /// </summary>
        /// <param name="bytesArray"></param>
        private void AnalysisReceiveBytes(byte[] bytesArray)
        {
            // The first byte selects the channel: 0x00 acknowledgements are ignored, 0x03 goes to
            // the IM parser, 0x04 goes to the gate parser, and any other value is dropped. The
            // array must hold at least one byte; the receive handler only rules out null.
            if (bytesArray[0] == 0x00)
            {
                //Receive Ack

            }
            else if (bytesArray[0] == 0x03)//Im指令
            {
                AnalysisImBytes(bytesArray);
            }
            else if (bytesArray[0] == 0x04) //Gate指令
            {
                AnalysisGateBytes(bytesArray);
            }
        }

        /// <summary>
        /// 解析接收到的Im指令
        /// </summary>
        /// <param name="bytesArray"></param>
        private void AnalysisImBytes(byte[] bytesArray)
        {
            // IMServiceCommand reads the command type from the packet. Each case then re-parses
            // the whole array with the static getter that matches that type.
            IMServiceCommand cmd = new IMServiceCommand(bytesArray);
            switch (cmd.ImCmdType)
            {
                // Only forwards the IM kickout to subscribers. isKickoutStatus is changed only by
                // the gate kickout, so reconnecting continues after an IM kickout.
                case Im.Type.IMCmdService_IMIPurgeReq: //104
                    Console.WriteLine("收到：服务端主动断【IM】客户端...");

                    Im.Kickout im_kickout = IMServiceCommand.GetImKickoutFromBytes(bytesArray);
                    if (dlg_SocketChannelManagerIm != null)
                    {
                        dlg_SocketChannelManagerIm(im_kickout);
                    }

                    break;
                case Im.Type.IMCmdService_IMIAuthAck: //101
                    Console.WriteLine(string.Format("收到登录IM服务回执:cmd.IMCmdService =={0}", Im.Type.IMCmdService_IMIAuthAck));
                    Im.AuthAck im_authack = IMServiceCommand.GetImAuthAckFromBytes(bytesArray);
                    // Success sets g_isImAuthSuccess and the IM status text. Any other result
                    // clears the flag and logs failure code E9101 with the connection-exception
                    // hint.
                    if (im_authack.result == Im.AuthAck.Result.RE_OK)
                    {
                        Global.g_isImAuthSuccess = true;
                        Console.WriteLine("Im认证成功!");
                        LogManager.WriteInfo(string.Format("Im认证成功!"));
                        TalveLix.Log.YxStaticLoger.Instance.LogWithType(TalveLix.Log.StaticLogInfoBll.LogType.Log.GetDescription(true), "im auth success");
                        Global.g_ImNowStatus = ImServiceNowStatus.StatusAuthenticationSuccess.GetDescription(true);
                    }
                    else
                    {
                        Global.g_ImNowStatus = ImServiceNowStatus.StatusAuthenticationFailed.GetDescription(true);
                        Global.g_isImAuthSuccess = false;
                        LogManager.WriteInfo(string.Format("Im认证失败!"));
                        //异常报障
                        string tempString = AbnormalCaseHint.HintConnectionException.GetDescription(true);
                        string validMessage = AbnormalCaseCode.CodeE9101.GetDescription(true);
                        string TSLog = string.Format("im auth failed,code = {0}, msg = {1}", validMessage, tempString);
                        TalveLix.Log.YxStaticLoger.Instance.LogWithType(TalveLix.Log.StaticLogInfoBll.LogType.Log.GetDescription(true), TSLog);
                        Console.WriteLine("Im认证失败！原因:{0}", im_authack.Text);
                    }
                    break;
                case Im.Type.IMCmdService_IMICancelAuthAck: //103
                    Im.CancelAuthAck im_cancelauthack = IMServiceCommand.GetImCancelAuthAckFromBytes(bytesArray);
                    Console.WriteLine("取消(退出)Im认证...");
                    break;
                case Im.Type.IMCmdService_Msg: //1
                    Console.WriteLine("收到MSG");
                    Im.MsgItem msgitem = IMServiceCommand.GetMsgItemFromBytes(bytesArray);
                    // A successfully parsed message is acknowledged by sending a MsgDelivered that
                    // carries its serverMsgID. This happens before subscribers see the message.
                    if (msgitem != null)
                    {
                        Im.MsgDelivered msgDelivered = new Im.MsgDelivered();
                        msgDelivered.serverMsgIDs.Add(msgitem.serverMsgID);
                        SendMsgDirectly(IMServiceCommand.GetmsgDeliveredCmdBytes(msgDelivered));
                    }

                    if (dlg_SocketChannelManagerIm != null)
                    {
                        dlg_SocketChannelManagerIm(msgitem);
                    }
                    break;
                case Im.Type.markIMCmdService_MsgResp: //2
                    Console.WriteLine("服务端收到发送者,发送消息的回执...");
                    Im.MsgResp im_msgresp = IMServiceCommand.GetMsgRespFromBytes(bytesArray);
                    if (dlg_SocketChannelManagerIm != null)
                    {
                        dlg_SocketChannelManagerIm(im_msgresp);
                    }
                    break;
                case Im.Type.IMCmdService_MsgList: //7
                    Im.MsgList im_msglist = IMServiceCommand.GetMsgListFromBytes(bytesArray);
                    if (dlg_SocketChannelManagerIm != null)
                    {
                        dlg_SocketChannelManagerIm(im_msglist);
                    }
                    break;
                case Im.Type.IMCmdService_MsgRead: //5
                    Im.MsgRead im_msgread = IMServiceCommand.GetMsgReadFromBytes(bytesArray);
                    if (dlg_SocketChannelManagerIm != null)
                    {
                        dlg_SocketChannelManagerIm(im_msgread);
                    }
                    break;
                case Im.Type.IMCmdService_MsgReadResp: //6
                    Im.MsgReadResp im_msgreadresp = IMServiceCommand.GetMsgReadRespFromBytes(bytesArray);
                    if (dlg_SocketChannelManagerIm != null)
                    {
                        dlg_SocketChannelManagerIm(im_msgreadresp);
                    }
                    break;
                case Im.Type.IMCmdService_MsgDelivered: //3
                    Im.MsgDelivered im_msgdeliver = IMServiceCommand.GetMsgDeliveredFromBytes(bytesArray);
                    if (dlg_SocketChannelManagerIm != null)
                    {
                        dlg_SocketChannelManagerIm(im_msgdeliver);
                    }
                    break;
                case Im.Type.IMCmdService_MsgDeliveredResp: //4
                    Im.MsgDeliveredResp im_msgdeliverresp = IMServiceCommand.GetMsgDeliveredRespFromBytes(bytesArray);
                    if (dlg_SocketChannelManagerIm != null)
                    {
                        dlg_SocketChannelManagerIm(im_msgdeliverresp);
                    }
                    break;
                case Im.Type.IMCmdService_IMIAuth://102
                    break;
            }
        }

        /// <summary>
        /// 解析接收到的Gate指令
        /// </summary>
        /// <param name="bytesArray"></param>
        private void AnalysisGateBytes(byte[] bytesArray)
        {
            // The constructor splits the packet into group, type and body. Only the GateCmdService
            // group is acted on.
            GateServiceCommand cmd = new GateServiceCommand(bytesArray);
            Console.WriteLine(string.Format("接收网关服务指令：cmd.GateCmdType={0}", cmd.GateCmdType));

            switch (cmd.GateCmdGroup)
            {
                case Gate.Group.GateCmdService:
                    {
                        switch (cmd.GateCmdType)
                        {
                            // The order matters here. The auth flag is set first so timer
                            // heartbeats are allowed. An immediate heartbeat is sent. Nomal then
                            // enables the 10-second heartbeats and the 90-second silence check,
                            // and IM auth is requested last, over the now-authenticated gate link.
                            // The immediate heartbeat does not update lastSendSynconn, so the
                            // first Nomal tick may send another one.
                            case Gate.Type.GateCmdService_GateAuthAck: //102
                                {
                                    LogManager.WriteInfoAndPrintConsole(string.Format("【Gate认证成功】时间：{0}", DateTime.Now));
                                    YxStaticLoger.Instance.LogWithType(StaticLogInfoBll.LogType.Log.GetDescription(true), "gate auth success");
                                    Global.g_isGateAuthSuccess = true;

                                    Gate.Heartbeat hb = new Gate.Heartbeat();
                                    SendMsgDirectly(GateServiceCommand.GetClientHraetBeatCmdBytes(hb));

                                    GateTcpStatueNow = TcpStatue.TcpWorkStatue.Nomal;

                                    SendImAuthToServer();
                                    LogManager.WriteInfoAndPrintConsole(string.Format("发送IM服务认证..."));
                                }
                                break;
                            case Gate.Type.GateCmdService_Heartbeat: //104
                                Console.WriteLine("收到Gate服务端心跳...");
                                break;
                            case Gate.Type.GateCmdService_GateExceptionRsp: //106
                                Gate.Exception bhExcept = new Gate.Exception();
                                // Decodes the body as a protobuf Gate.Exception and logs its code.
                                bhExcept = FenvaTix.Core.Classroom.ProtobufHelper.bytesToObject<Gate.Exception>(cmd.GateCmdBodyBytes);
                                string ecetpLog = string.Format("receive cmd:[{0}], detail = {1}", cmd.GateCmdType, bhExcept.code);
                                    TalveLix.Log.YxStaticLoger.Instance.LogWithType(TalveLix.Log.StaticLogInfoBll.LogType.Log.GetDescription(true), ecetpLog);
                                    TalveLix.Log.LogManager.WriteInfoAndPrintConsole("收到BHException异常指令" + ecetpLog);
                                    // Only an IM_ERROR raised by the IMI service changes state, by
                                    // marking the IM status as not usable. Every other exception
                                    // is only logged.
                                    if (bhExcept.Service == Gen.Service.IMIService && bhExcept.code == Gate.Exception.Code.IM_ERROR)
                                    {
                                        Global.g_ImNowStatus = YxFudao_PC.UtilityHelper.EnumHelper.GetDescription(YxFudao_PC.SynerelApi.ImServiceNowStatus.StatusDoNotUse, true);
                                    }
                                break;
                            case Gate.Type.GateCmdService_NIL: //0
                                break;
                            case Gate.Type.GateCmdService_KickoutNoti: //107
                                TalveLix.Log.YxStaticLoger.Instance.LogWithType(TalveLix.Log.StaticLogInfoBll.LogType.Log.GetDescription(true), "gate kickout");
                                TalveLix.Log.YxLogger.Info("收到BHKickout异常指令");
                                // No reconnect with this login's token until the next login resets the status (FrmLogin).
                                isKickoutStatus = FudaoKickout.KickoutStatus.Kickouted;
                                string tempString = AbnormalCaseHint.HintConnectionException.GetDescription(true);
                                string validMessage = "";
                                string tempBtn = AbnormalCaseButton.ButtonLogBackIn.GetDescription(true);
                                List<string> temStrList = new List<string>();
                                {
                                    if (Global.g_OldDrawBoard == null && Global.g_NewDrawBoard == null)
                                    {
                                        // The template text must split on '_' into exactly two
                                        // parts, with code E9001 placed between them. Example:
                                        // "A_B" becomes "A" + code + "B". With any other part
                                        // count, validMessage stays empty. Which template is used
                                        // depends on whether either draw board exists.
                                        temStrList = new List<string>(AbnormalCaseText.TextFudaoConnectException.GetDescription(true).Split('_'));
                                        if (temStrList.Count == 2)
                                        {
                                            validMessage = temStrList[0] + AbnormalCaseCode.CodeE9001.GetDescription(true) + temStrList[1];
                                        }
                                    }
                                    else
                                    {
                                        temStrList = new List<string>(AbnormalCaseText.TextFudaoConnectException2.GetDescription(true).Split('_'));
                                        if (temStrList.Count == 2)
                                        {
                                            validMessage = temStrList[0] + AbnormalCaseCode.CodeE9001.GetDescription(true) + temStrList[1];
                                        }
                                    }
                                }
                               
                                //弹出异常处理框                        
                                FrmAlert form1 = new FrmAlert(AlertType.Yes, tempString, validMessage, tempBtn, "");
                                form1.YesHandler += (obj1, args1) =>
                                {

                                };
                                // ShowDialog blocks this handler until the alert is closed. The
                                // logout below runs only afterwards, and it runs only when the
                                // user is not in a classroom.
                                form1.ShowDialog();
                                if (!Global.g_isInClassRooom)
                                {
                                    Global.g_frmMain.isLogout = true;
                                    Global.g_frmMain.CloseOrReconnect();
                                }
                                break;
                            case Gate.Type.GateCmdService_GateConnTimeout://103
                                break;
                            case Gate.Type.GateCmdService_GateNotiConnSee://105
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                case Gate.Group.IMCmdService_NIL:
                    {
                        break;
                    }
            }
        }

        #endregion PullData 的Method

        /// <summary>
        /// Called only after the gate auth ack. It first resets the IM status to unauthorized, and
        /// the IM auth ack later sets it to success or failure.
        /// </summary>
        private void SendImAuthToServer()
        {
            Global.g_ImNowStatus = ImServiceNowStatus.StatusUnAuthorized.GetDescription(true);
            Im.Auth im_auth = new Im.Auth();
            Im.DeviceInfo localDevice = new Im.DeviceInfo();
            Im.UserInfo userinfo = new Im.UserInfo();
            im_auth.Version = 1;
            if (Global.g_deviceinfo != null)
            {
                // When a global device info is set, it is used in place of the new empty one. In
                // both cases appName and extraInfo are then overwritten.
                localDevice = Global.g_deviceinfo;
            }

            localDevice.appName = string.Format("fudao");
            localDevice.extraInfo = null;
            // The teacher, student and parent branches attach g_token. An unknown user type sends
            // the auth with no token and role Unknown. The known roles read display names from
            // g_oLoginResponseData: teacherBasic for teachers, beBasic otherwise. That data must
            // be present.
            if (Global.utype == SynerelApi.UserType.teacher)
            {
                im_auth.Token = Global.g_token;
                userinfo.role = Im.UserInfo.Role.Teacher;
                userinfo.displayName = Global.g_oLoginResponseData.teacherBasic.familyName + "老师";
            }
            else if (Global.utype == SynerelApi.UserType.student)
            {
                im_auth.Token = Global.g_token;
                userinfo.role = Im.UserInfo.Role.Student;
                userinfo.displayName = Global.g_oLoginResponseData.beBasic.name;
            }
            else if (Global.utype == SynerelApi.UserType.parent)
            {
                userinfo.role = Im.UserInfo.Role.Parent;
                im_auth.Token = Global.g_token;
                userinfo.displayName = Global.g_oLoginResponseData.beBasic.name;
            }
            else
            {
                userinfo.role = Im.UserInfo.Role.Unknown;
            }
            im_auth.userInfo = userinfo;
            im_auth.deviceInfo = localDevice;
            SendMsgDirectly(IMServiceCommand.GetImAuthCmdBytes(im_auth));
        }

        #endregion **YxDataService 的Method**

        /// <summary>
        /// 随应用程序的退出而彻底关闭Socket Connect!
        /// </summary>
        public void Dispose()
        {
            // Closes and clears the connection and sets Begin. The timer keeps running, and while
            // it runs, the Begin state set here makes the next tick connect again.
            if (socketManager != null)
            {
                socketManager.OnDisConnect();
                socketManager = null;
            }
            GateTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
        }
    }

    /// <summary>
    /// Wraps the kickout states. Kickouted blocks every reconnect in SocketChannelSyncConn;
    /// UnKickout lets the state machine run.
    /// </summary>
    class FudaoKickout
    {
        public enum KickoutStatus
        {
            UnKickout = 0,
            Kickouted = 1
        }
    }
}
