/*
 * Keeps one TCP connection to a gate server alive and routes every packet that arrives on it to
 * scheduling, live-room, IM or gate handling. A caller drives it by calling SocketChannelSyncConn
 * again and again. In Begin that call picks a gate address and opens a SocketManager; in
 * Connecting it waits up to 15 s; in Nomal it sends heartbeats and QoS reports and watches for 90
 * s of silence. SocketManager callbacks move the state: a successful connect sends Gate auth, the
 * Gate AuthAck switches to Nomal and starts IM and scheduling auth, and any failure or disconnect
 * falls back to Begin so the next call reconnects. Decoded messages leave through four static
 * delegates as plain objects, and login and auth state is shared through the Global classes.
 */
using sellaVio.Class.Audio;
using sellaVio.Class.LogInfo;
using sellaVio.Class.TeacherFlat;
using sellaVio.UtilityHelper;
using Gate;
using Im;
using Liveroom;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using YxClientProto;

namespace sellaVio.Class.ClassMode
{
    /// <summary>
    /// Used as one shared object through Instance. All connection state below belongs to that
    /// object, while the callback delegates are static so subscribers can attach without holding
    /// the instance.
    /// </summary>
    public class SocketChannelManager
    {
        /// <summary>
        /// 重连Gate的时间间隔
        /// </summary>
        private const int RECONNECT_TIME_INTERVAL = 30000;

        #region 实例，变量

        /// <summary>
        /// 实例
        /// </summary>
        private static SocketChannelManager _instance = null;
        /// <summary>
        /// 长连接服务管理（发送和接收）
        /// </summary>
        SocketManager socketManager;

        /// <summary>
        /// IM hook. Each hook receives the decoded protobuf object as Object, so a subscriber must
        /// test its runtime type. Every call site checks for null first, so an unset hook drops the
        /// message. This one gets Im.Kickout, MsgItem (possibly null), MsgList, MsgRead,
        /// MsgReadResp, MsgDelivered and MsgDeliveredResp from AnalysisImBytes.
        /// </summary>
        public delegate void SocketChannelManagerIm(Object instance);
        public static SocketChannelManagerIm dlg_SocketChannelManagerIm = null;

        /// <summary>
        /// Scheduling hook: gets AuthAck, CancelAuthAck, JoinRoomAck, LeaveRoomAck, Kickout,
        /// SetStudent, SetTeacherAck, SetStudentCancel and CommandAck objects from
        /// AnalysisSchedulingBytes.
        /// </summary>
        public delegate void SocketChannelManagerSchedulingDelegate(Object instance);
        public static SocketChannelManagerSchedulingDelegate dlg_SocketChannelManagerScheduling = null;

        /// <summary>
        /// Live-room hook: gets SendGif, SendQuestion, BoardOps, BoardOpsAck, SyncBoardAck,
        /// OpsPatchRsp, ClientStatus, ServerQoS, JoinRoomNotify, LeaveRoomNotify and OpenVideo
        /// objects from AnalysisLiveroomBytes.
        /// </summary>
        public delegate void SocketChannelManangerLiveRoomDelegate(Object instance);
        public static SocketChannelManangerLiveRoomDelegate dlg_SocketChannelManangerLiveroom = null;

        /// <summary>
        /// Called with true once the Gate auth request has been sent, and with false on every
        /// disconnect callback. Both calls happen whatever the current user type is.
        /// </summary>
        public delegate void SocketChannelManagerTeacherStatus(bool status);
        public static SocketChannelManagerTeacherStatus dlg_SocketChannelManagerTeacherStatus = null;


        /// <summary>
        /// State machine value. It is written from the SocketManager callbacks and from
        /// SocketChannelSyncConn. It is volatile so each read sees the latest write. The property
        /// below wraps the same field with no extra logic.
        /// </summary>
        public volatile TcpStatue.TcpWorkStatue gateTcpStatueNow;
        public TcpStatue.TcpWorkStatue GateTcpStatueNow
        {
            get { return gateTcpStatueNow; }
            set{ gateTcpStatueNow = value; }
        }

        /// <summary>
        /// Created on first read. The setter lets a caller replace the shared object; if it is set
        /// to null, the next read builds a fresh one with all timers and counters reset.
        /// </summary>
        public static SocketChannelManager Instance
        {
            get
            {
                if(_instance == null)
                {
                    _instance = new SocketChannelManager();
                }
                return _instance;
            }
            set { _instance = value; }
        }
        #endregion

        /// <summary>
        /// 收发信息时刻
        /// </summary>
        private DateTime lastReceiveMsgTime = new DateTime(1970, 1, 1);
        /// <summary>
        /// The 1970 defaults make any elapsed-time check against these fields far past its limit
        /// until they are first set. lastBeginConnectingTime is stamped each time
        /// ConnectGateService starts an attempt.
        /// </summary>
        private DateTime lastBeginConnectingTime = new DateTime(1970, 1, 1);
        private DateTime lastUpdateGateAddressTime = new DateTime(1970, 1, 1);
        /// <summary>
        /// The heartbeat and QoS send times start at construction time. The first periodic
        /// heartbeat therefore waits at least 10 s, and the first QoS report at least 5 s, after
        /// the object is created.
        /// </summary>
        private DateTime lastSendSynconn = DateTime.Now;

        /// <summary>
        /// Assigned from outside. While it equals Kickouted, SocketChannelSyncConn forces Begin and
        /// returns without connecting, so the link stays down until another value is assigned.
        /// </summary>
        public FudaoKickout.KickoutStatus isKickoutStatus;
        /// <summary>
        /// 上次的qos发送时刻
        /// </summary>
        private DateTime lastSendSynconnQos = DateTime.Now;
        private DateTime lastRecvSynconnAck = DateTime.Now;
        /// <summary>
        /// serverTime from the latest ServerQoS message, echoed back in the next ClientQoS. It
        /// stays 0 until the first ServerQoS arrives.
        /// </summary>
        private long lastServerUnixTime;
        /// <summary>
        /// Local time when that ServerQoS arrived. SendQos measures the gap from here to its own
        /// send time.
        /// </summary>
        private DateTime lastServerLocalUnixTime = DateTime.Now;
        private int serverQosTerval;

        /// <summary>
        /// Audio counters as they were at the previous QoS report, used to turn running totals into
        /// per-second rates. They start at 0, so the first report divides the whole total since
        /// start by 5.
        /// </summary>
        public int lastpackageSend;
        public int lastpackageReceive;
        public int lastbytesRecord;
        public int lastbytesPlay;




        /// <summary>
        /// 初始化Gate权限
        /// </summary>
        private void InitGoginAuthFlag()
        {
            // Clears the auth flags so no heartbeat or QoS goes out on the new connection until
            // its Gate AuthAck sets g_isGateAuthSuccess again. The IM flag is set again only by a
            // successful IM AuthAck.
            Global.g_isGateAuthSuccess = false;
            Global.g_isImAuthSuccess = false;
            Global.g_isFudaoAuthSuccess = false;
        }

        /// <summary>
        /// 连接Gate服务
        /// </summary>
        public void ConnectGateService()
        { 
            // Marks Connecting and stamps the start time before the address probe. The 15 s
            // timeout in SocketChannelSyncConn therefore covers the probe as well as the TCP
            // connect.
            GateTcpStatueNow = TcpStatue.TcpWorkStatue.Connecting;
            lastBeginConnectingTime = DateTime.Now;
            InitGoginAuthFlag();
            //连接后会判断哪个门接是好的，是否需要重新连接
            ClassModeBll.Instance.PingBestGateAddress();
            // With no usable address the state returns to Begin, and the next
            // SocketChannelSyncConn call repeats the whole attempt.
            if (string.IsNullOrEmpty(ClassModeBll.Instance.gateHostAdress))
            {
                GateTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
                return;
            }
            StartConnectGateServer(ClassModeBll.Instance.gateHostAdress, ClassModeBll.Instance.gatePort);
            // Written once the connect has been started, whether or not SocketManager.Start
            // succeeded.
            LogManager.WriteInfo(string.Format("【GateTcp连接】时间:{0}",DateTime.Now));
        }


        /// <summary>
        /// Disconnects and drops any existing SocketManager before building a new one for the given
        /// host and port. Both handlers are attached before Start, so the connect result and
        /// incoming data reach this class. A false return from Start puts the state back to Begin.
        /// Otherwise it stays Connecting until the connect callback, the Gate AuthAck or the 15 s
        /// timeout moves it.
        /// </summary>
        public void StartConnectGateServer(string ip, int port)
        {
            if (socketManager != null)
            {
                socketManager.OnDisConnect();
                socketManager = null;
            }
            socketManager = new SocketManager(ip, port);
            socketManager.OnConnectedEvent += new SocketManager.OnEventCompletedHanlder(socketManager_OnConnectedEvent);
            socketManager.OnReceiveCompletedEvent += new SocketManager.OnEventCompletedHanlder(socketManager_OnReceiveCompletedEvent);
            if (!socketManager.Start())
            {
                GateTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
            }            
        }

        /// <summary>
        /// Advances the state machine one step per call. All timing comes from stored timestamps,
        /// so this only works when it is called repeatedly. The call rate limits how closely the 10
        /// s, 5 s, 15 s and 90 s limits are kept.
        /// </summary>
        public void SocketChannelSyncConn()
        {
            // The kickout check comes before the state switch, so a kicked-out client never
            // reaches ConnectGateService here, whatever state it was in.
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
                    // Begin starts a fresh attempt. ConnectGateService sets Connecting at once, so
                    // the next call waits instead of reconnecting again.
                    ConnectGateService();
                    break;
                case TcpStatue.TcpWorkStatue.Connecting:
                    // Device information is refreshed on every waiting call. If the attempt
                    // started 16000 ms ago, 16000 >= 15000 moves the state to Begin, and the
                    // following call retries from scratch.
                    Global.RefreshNetworkDevice();
                    Console.WriteLine("此刻【TCP的状态】是：{0}", GateTcpStatueNow);
                    double timeInterval = TimeHelper.GetTwoTimeDiffMS(lastBeginConnectingTime, DateTime.Now);
                    if (timeInterval >= 15000)
                    {
                        GateTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
                    }
                    break;
                case TcpStatue.TcpWorkStatue.Nomal:
                    //每10秒发一次心跳
                    double timeIntervalSynconn = TimeHelper.GetTwoTimeDiffMS(lastSendSynconn, DateTime.Now);
                    // Heartbeats go out only after Gate auth has succeeded. At 10000 ms or more
                    // since the last periodic send, one Heartbeat is sent directly and the time is
                    // restamped.
                    if (timeIntervalSynconn >= 10000 && Global.g_isGateAuthSuccess)
                    {
                      
                        Gate.Heartbeat clientHraetBeat = new Gate.Heartbeat();
                        SendMsgDirectly(GateServiceCommand.GetClientHraetBeatCmdBytes(clientHraetBeat));
                        lastSendSynconn = DateTime.Now;
                    }
                    //每5秒发送Qos报
                    SendQos();


                    // lastReceiveMsgTime is refreshed by every received packet, heartbeat acks
                    // included. Nomal is entered only from the Gate AuthAck handler, after a
                    // packet has arrived, so the 1970 default never trips this check. For example,
                    // a last packet 95000 ms ago exceeds 90000 and sets Begin. The old socket is
                    // not closed here; the next connect disconnects it in StartConnectGateServer.
                    double timeIntervalReceiveMsg = TimeHelper.GetTwoTimeDiffMS(lastReceiveMsgTime, DateTime.Now);
                    if (timeIntervalReceiveMsg > 3 * RECONNECT_TIME_INTERVAL)
                    {
                        string logMsg = string.Format("【TCP】90秒没收到任何指令!");
                        Console.WriteLine(logMsg);
                        LogManager.WriteInfo(logMsg);
                        GateTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 发送上行Qos报
        /// </summary>
        private void SendQos()
        {

            // QoS is reported only while the client is in a classroom.
            if (!Global.g_isInClassRooom)
            {
                return;
            }
            double timeIntervalSynconnQos = TimeHelper.GetTwoTimeDiffMS(lastSendSynconnQos, DateTime.Now);
            // Sends at most once per 5000 ms, and only after Gate auth has succeeded.
            if (timeIntervalSynconnQos >= 5000 && Global.g_isGateAuthSuccess)
            {
                //Qos
                int currpackageSend = FudaoAudioBll.getPackageSendCount_Old();
                int currpackageReceive = FudaoAudioBll.getPackageReceiveCount_Old();
                int currbytesRecord = FudaoAudioBll.getBytesRecordCount_Old();
                int currbytesPlay = FudaoAudioBll.getBytesPlayCount_Old();
                int currVolume = FudaoAudioBll.getCurrVolume();
                // Each rate is the growth of a running total since the last report, divided by 5
                // with integer division. For example, 1250 packets sent now against 1000 last time
                // gives (1250 - 1000) / 5 = 50 per second, and a growth of 7 gives 1.
                int sendpackage = (currpackageSend - lastpackageSend) / 5;//每秒发送数据包数量  个
                int recvpakage = (currpackageReceive - lastpackageReceive) / 5;//每秒接收数据包数量  个
                int recordbytes = (currbytesRecord - lastbytesRecord) / 5;//每秒编码bit数量
                int playbytes = (currbytesPlay - lastbytesPlay) / 5;//每秒解码bit数量 
                // The totals are stored so the next report measures only the growth after this
                // one.
                lastpackageSend = currpackageSend;
                lastpackageReceive = currpackageReceive;
                lastbytesRecord = currbytesRecord;
                lastbytesPlay = currbytesPlay;
                // Milliseconds between the arrival of the last ServerQoS and now, as TimeHelper
                // computes it. It goes out together with that message's serverTime, so each report
                // carries the server's timestamp and the client's delay since receiving it.
                serverQosTerval = (int)TimeHelper.GetTwoTimeDiffMS(DateTime.Now, lastServerLocalUnixTime);
                Console.WriteLine(string.Format("收上次Qos本地Unix时间 = {0}, 发下次包时本地时间={1},serverQosTerval时间间隔 = {2}", lastServerUnixTime, DateTime.Now,serverQosTerval));
                Liveroom.ClientQoS clientQos = new Liveroom.ClientQoS();
                clientQos.serverTime = lastServerUnixTime;
                clientQos.timeInterval = serverQosTerval;
                clientQos.playBytes = playbytes;
                clientQos.recordBytes = recordbytes;
                clientQos.sendPackets = sendpackage;
                clientQos.recvPackets = recvpakage;
                clientQos.Volume = currVolume;
                // Sent directly rather than queued. The send time is restamped even when
                // SendMsgDirectly returns false, so a failed report is not retried before the next
                // 5 s slot.
                SendMsgDirectly(LiveroomServiceCommand.GetClientQosCmdBytes(clientQos));
                lastSendSynconnQos = DateTime.Now;
            }

        }
        /// <summary>
        /// 连接Gate服务器反馈结果
        /// </summary>
        public void socketManager_OnConnectedEvent(WriteMsgFormat msg)
        {
            // A failed connect goes straight back to Begin and is logged with the host and port
            // taken from ClassModeBll, not from the arguments given to StartConnectGateServer.
            if (msg.tag == WriteMsgFormat.WriteMsgType.Error)
            {
                Console.WriteLine("【连接Gate】服务失败!");
                GateTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
                string error = string.Format("establish tcp failed, host ={0},port={1}", ClassModeBll.Instance.gateHostAdress, ClassModeBll.Instance.gatePort);
                Class.LogInfo.StaticLogInfoBll.Instance.SendLogMsg(Class.LogInfo.StaticLogInfoBll.LogType.LogType_Gate.GetDescription(), error);
                return;
            }

            Console.WriteLine("【连接Gate】服务器成功...");
            LogManager.WriteInfo(string.Format("连接Gate服务器成功..."));
            // On success the Gate.Auth request carries the global login token. The state stays
            // Connecting until the Gate AuthAck arrives in AnalysisGateBytes, or the 15 s timeout
            // resets it.
            Gate.Auth authCmd = new Gate.Auth();
            authCmd.Token = Global.g_token;
            string error1 = string.Format("establish tcp success, host={0},port={1}", ClassModeBll.Instance.gateHostAdress, ClassModeBll.Instance.gatePort);
            Class.LogInfo.StaticLogInfoBll.Instance.SendLogMsg(Class.LogInfo.StaticLogInfoBll.LogType.LogType_Gate.GetDescription(), error1);
            // Only a send that went out triggers the true status callback. A failed send returns
            // to Begin so the next sync call reconnects.
            if (SendMsgDirectly(GateServiceCommand.GetAuthCmdBytes(authCmd)))
            {
                LogManager.WriteInfoAndPrintConsole(string.Format("【发送Gate认证】时间：{0}",DateTime.Now));
                if (dlg_SocketChannelManagerTeacherStatus != null)
                {
                    dlg_SocketChannelManagerTeacherStatus(true);
                }
            }
            else
            {
                GateTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
                LogManager.WriteInfo(string.Format("【ERROR】发送Gate认证失败..."));
            }
        }
        /// <summary>
        /// 接收数据或断线回调
        /// </summary>
        /// <param name="msg"></param>
        public void socketManager_OnReceiveCompletedEvent(WriteMsgFormat msg)
        {
            // Only a Receive message with a byte array counts as data; it refreshes the silence
            // timer and is dispatched. Every other message, including a Receive with null bytes,
            // falls through to the disconnect handling below.
            if (msg.tag == WriteMsgFormat.WriteMsgType.Receive && msg.msgBytes != null)
            {
                lastReceiveMsgTime = DateTime.Now;
                AnalysisReceiveBytes(msg.msgBytes);
                return;
            }
            //断线回调
            string error = string.Format("tcp disconnected, reason = {0}", msg.ToString());
            LogManager.WriteInfo("socketManager_OnReceiveCompletedEvent:" + error);
            // On disconnect, audio is shut down first, the state returns to Begin so the next sync
            // call reconnects, and subscribers get a false status.
            AudioMananger.Instance.ShutDownAudio();
            GateTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
            Class.LogInfo.StaticLogInfoBll.Instance.SendLogMsg(Class.LogInfo.StaticLogInfoBll.LogType.LogType_Gate.GetDescription(), error);
            if (dlg_SocketChannelManagerTeacherStatus != null)
            {
                dlg_SocketChannelManagerTeacherStatus(false);
            }
        }
        /// <summary>
        ///  发送指令 - 该指令发送方式回直接发送，不会加入队列
        /// </summary>
        /// <param name="cmdBytes"></param>
        /// <returns></returns>
        public bool SendMsgDirectly(byte[] cmdBytes)
        {
            // Returns false when there is no SocketManager (the error text stays empty), when
            // SocketManager reports a failed send, or when it throws. An exception is logged and
            // not rethrown, and every false result is logged with whatever error text came back.
            string error = "";
            bool boIsSuccess = false;
            if (socketManager != null)
            {
                try
                {
                    boIsSuccess = socketManager.SendMsgDirectly(cmdBytes, ref error);
                }
                catch (System.Exception ex)
                {
                    LogManager.WriteError(" SendMsgDirectly  " + ex.Message, ex);
                    
                }
               
            }
            if (!boIsSuccess)
            {
                LogManager.WriteInfoAndPrintConsole(string.Format("SendMsgDirectly Send Error:{0}", error));
            }
            return boIsSuccess;
        }
        /// <summary>
        /// 发送指令 - 该指令发送方式会加入队列,此发送程序会自动发送所有的任务
        /// </summary>
        /// <param name="cmdBytes"></param>
        public void SendMsg(byte[] cmdBytes)
        {
            // Queues the bytes in SocketManager as a Send message. With no SocketManager the bytes
            // are dropped without logging, and no result is returned.
            if (socketManager != null)
            {
                WriteMsgFormat writeMsg = new WriteMsgFormat();
                writeMsg.tag = WriteMsgFormat.WriteMsgType.Send;
                writeMsg.msgBytes = cmdBytes;
                socketManager.AddNewSendMsg(writeMsg);
            } 
        }
        /// <summary>
        /// 类型的字符编号（规则）
        /// 0x01 调度服务
        /// 0x02 LiveRoom服务
        /// 0x03 IM服务
        /// 0x04 Gate服务
        /// </summary>
        /// <param name="bytesArray"></param>
        private void AnalysisReceiveBytes(byte[] bytesArray)
        {
            // The first byte selects the service, so the array must hold at least one byte. A
            // first byte matching none of the four services is ignored. Each handler receives the
            // whole array, header included, and parses it itself.
            if ((BHServiceType)bytesArray[0] == BHServiceType.BH_SCHEDULING_SERVICE)
            {
                //调度服务
                AnalysisSchedulingBytes(bytesArray);
            }
            else if ((BHServiceType)bytesArray[0] == BHServiceType.BH_LIVEROOM_SERVICE)
            {
                //课堂服务
                AnalysisLiveroomBytes(bytesArray);
            }
            else if ((BHServiceType)bytesArray[0] == BHServiceType.BH_IM_SERVICE)
            {
                AnalysisImBytes(bytesArray);
            }
            else if ((BHServiceType)bytesArray[0] == BHServiceType.BH_GATE_SERVICE)
            {
                AnalysisGateBytes(bytesArray);
            }
        }
        #region
        private void AnalysisSchedulingBytes(byte[] bytesArray)
        {
            // SchedulingServiceCommand splits the packet into group, type and body. In every
            // branch below, the object built with new is replaced by the result of decoding the
            // body.
            SchedulingServiceCommand cmd = new SchedulingServiceCommand(bytesArray);
            LogManager.WriteInfoAndPrintConsole(string.Format("接收调度服务相关指令：cmd.SchedulingCmdType={0}", cmd.SchedulingCmdType));
            switch (cmd.SchedulingCmdGroup)
            {
                case (Scheduling.Group)SchedulingCGroup.SchedulingGroupFudaoSet:
                    switch (cmd.SchedulingCmdType)
                    {
                        // In the set group, the zero value of Scheduling.Type is skipped without
                        // logging, while any other unknown type is printed by the default branch.
                        case default(Scheduling.Type):
                            break;
                        case (Scheduling.Type)SchedulingCType.SchedulingTypeAuthAck:
                            Scheduling.AuthAck authAck = new Scheduling.AuthAck();
                            authAck = ProtobufHelper.bytesToObject<Scheduling.AuthAck>(cmd.SchedulingCmdBodyBytes);
                            if (dlg_SocketChannelManagerScheduling != null)
                            {
                                dlg_SocketChannelManagerScheduling(authAck);
                            }
                            break;
                        case (Scheduling.Type)SchedulingCType.SchedulingTypeCancelAuthAck:
                            Scheduling.CancelAuthAck cancelAuthAck = new Scheduling.CancelAuthAck();
                            cancelAuthAck = ProtobufHelper.bytesToObject<Scheduling.CancelAuthAck>(cmd.SchedulingCmdBodyBytes);
                            if (dlg_SocketChannelManagerScheduling != null)
                            {
                                dlg_SocketChannelManagerScheduling(cancelAuthAck);
                            }
                            break;
                        case (Scheduling.Type)SchedulingCType.SchedulingTypeJoinRoomAck:
                            Scheduling.JoinRoomAck joinRoomAck = new Scheduling.JoinRoomAck();                    
                            joinRoomAck = ProtobufHelper.bytesToObject<Scheduling.JoinRoomAck>(cmd.SchedulingCmdBodyBytes);
                            if (dlg_SocketChannelManagerScheduling != null)
                            {
                                dlg_SocketChannelManagerScheduling(joinRoomAck);
                            }
                            break;
                        case (Scheduling.Type)SchedulingCType.SchedulingTypeLeaveRoomAck:
                            Scheduling.LeaveRoomAck LeaveRoomAck = new Scheduling.LeaveRoomAck();
                            LeaveRoomAck = ProtobufHelper.bytesToObject<Scheduling.LeaveRoomAck>(cmd.SchedulingCmdBodyBytes);
                            if (dlg_SocketChannelManagerScheduling != null)
                            {
                                dlg_SocketChannelManagerScheduling(LeaveRoomAck);
                            }
                            break;
                        case (Scheduling.Type)SchedulingCType.SchedulingTypeKickout:
                            Scheduling.Kickout kickout = new Scheduling.Kickout();
                            kickout = ProtobufHelper.bytesToObject<Scheduling.Kickout>(cmd.SchedulingCmdBodyBytes);
                            if (dlg_SocketChannelManagerScheduling != null)
                            {
                                dlg_SocketChannelManagerScheduling(kickout);
                            }
                            break;
                        default:
                            Console.WriteLine("Scheduling_SERVICE cmdType ={0}", cmd.SchedulingCmdType);
                            break;
                    }
                    break;
                case (Scheduling.Group)SchedulingCGroup.SchedulingGroupFudaoOps:
                    switch (cmd.SchedulingCmdType)
                    {
                        // In the ops group the type names differ from the decoded messages:
                        // AcceptClass yields SetStudent, SwitchAck yields SetTeacherAck and
                        // CancelAcceptClass yields SetStudentCancel. Unknown types in this group
                        // are dropped without logging.
                        case (Scheduling.Type)SchedulingCType.SchedulingTypeAcceptClass:
                            Scheduling.SetStudent setStudent = new Scheduling.SetStudent();
                            setStudent = ProtobufHelper.bytesToObject<Scheduling.SetStudent>(cmd.SchedulingCmdBodyBytes);
                            if (dlg_SocketChannelManagerScheduling != null)
                            {
                                dlg_SocketChannelManagerScheduling(setStudent);
                            }
                            break;
                        case (Scheduling.Type)SchedulingCType.SchedulingTypeSwitchAck:
                            Scheduling.SetTeacherAck setTeacherAck = new Scheduling.SetTeacherAck();
                            setTeacherAck = ProtobufHelper.bytesToObject<Scheduling.SetTeacherAck>(cmd.SchedulingCmdBodyBytes);
                            if (dlg_SocketChannelManagerScheduling != null)
                            {
                                dlg_SocketChannelManagerScheduling(setTeacherAck);
                            }
                            break;
                        case (Scheduling.Type)SchedulingCType.SchedulingCancelAcceptClass:
                            Scheduling.SetStudentCancel setStudentCancel = new Scheduling.SetStudentCancel();
                            setStudentCancel = ProtobufHelper.bytesToObject<Scheduling.SetStudentCancel>(cmd.SchedulingCmdBodyBytes);
                            if (dlg_SocketChannelManagerScheduling != null)
                            {
                                dlg_SocketChannelManagerScheduling(setStudentCancel);
                            }
                            break;
                        case (Scheduling.Type)SchedulingCType.SchedulingTypeCommandAck:
                            Scheduling.CommandAck commandAck = new Scheduling.CommandAck();
                            commandAck = ProtobufHelper.bytesToObject<Scheduling.CommandAck>(cmd.SchedulingCmdBodyBytes);
                            if (dlg_SocketChannelManagerScheduling != null)
                            {
                                dlg_SocketChannelManagerScheduling(commandAck);
                            }
                            break;
                        default:
                            break;
                    }
                    break;

                default:
                    break;
            }
        }

        private void AnalysisLiveroomBytes(byte[] bytesArray)
        {
            // LiveroomServiceCommand splits the packet into group, type and body. Only the
            // rich-text, board and status groups are handled; any other group is ignored.
            LiveroomServiceCommand cmd = new LiveroomServiceCommand(bytesArray);
            switch (cmd.LiveroomCmdGroup)
            {
                case (Liveroom.Group)LiveRoomCGroup.LiveRoomGroupRichTextOps:
                    Console.WriteLine(string.Format("接收房间服务,富文本操作指令：cmd.LiveroomCmdType={0}", cmd.LiveroomCmdType));
                    switch (cmd.LiveroomCmdType)
                    {
                        // Rich-text group: GIF and question messages are decoded and passed to the
                        // live-room hook unchanged.
                        case (Liveroom.Type)LiveRoomCType.LiveRoomTypeSendGif:
                            Liveroom.SendGif isSendGif = new Liveroom.SendGif();
                            isSendGif = ProtobufHelper.bytesToObject<Liveroom.SendGif>(cmd.LiveroomCmdBodyBytes);
                            if (dlg_SocketChannelManangerLiveroom != null)
                            {
                                dlg_SocketChannelManangerLiveroom(isSendGif);
                            }
                            break;
                        case (Liveroom.Type)LiveRoomCType.LiveRoomTypeSendQuestion:
                            Liveroom.SendQuestion isSendQustion = new Liveroom.SendQuestion();
                            isSendQustion = ProtobufHelper.bytesToObject<Liveroom.SendQuestion>(cmd.LiveroomCmdBodyBytes);
                            if (dlg_SocketChannelManangerLiveroom != null)
                            {
                                dlg_SocketChannelManangerLiveroom(isSendQustion);
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                case (Liveroom.Group)LiveRoomCGroup.LiveRoomGroupBoardOps:
                    Console.WriteLine(string.Format("接收房间服务,白板操作指令：cmd.LiveroomCmdType={0}", cmd.LiveroomCmdType));
                    switch (cmd.LiveroomCmdType)
                    {
                        // Board group: board operations, their acks, the board sync ack and the
                        // patch response are each decoded and forwarded. Other board types are
                        // dropped.
                        case (Liveroom.Type)LiveRoomCType.LiveRoomTypeBoardOps:
                            Liveroom.BoardOps boardOps = new Liveroom.BoardOps();
                            boardOps = ProtobufHelper.bytesToObject<Liveroom.BoardOps>(cmd.LiveroomCmdBodyBytes);
                            if (dlg_SocketChannelManangerLiveroom != null)
                            {
                                dlg_SocketChannelManangerLiveroom(boardOps);
                            }
                            break;
                        case (Liveroom.Type)LiveRoomCType.LiveRoomTypeBoardOpsAck:
                            Liveroom.BoardOpsAck ack = new Liveroom.BoardOpsAck();
                            ack = ProtobufHelper.bytesToObject<Liveroom.BoardOpsAck>(cmd.LiveroomCmdBodyBytes);
                            if (dlg_SocketChannelManangerLiveroom != null)
                            {
                                dlg_SocketChannelManangerLiveroom(ack);
                            }
                            break;
                        case (Liveroom.Type)LiveRoomCType.LiveRoomTypeSyncBoardAck:
                            Liveroom.SyncBoardAck syncBoardAck = new Liveroom.SyncBoardAck();
                            syncBoardAck = ProtobufHelper.bytesToObject<Liveroom.SyncBoardAck>(cmd.LiveroomCmdBodyBytes);
                            if (dlg_SocketChannelManangerLiveroom != null)
                            {
                                dlg_SocketChannelManangerLiveroom(syncBoardAck);
                            }
                            break;
                        case (Liveroom.Type)LiveRoomCType.LiveRoomTypeOpsPatchRsp:
                            Liveroom.OpsPatchRsp opsPath = new Liveroom.OpsPatchRsp();
                            opsPath = ProtobufHelper.bytesToObject<Liveroom.OpsPatchRsp>(cmd.LiveroomCmdBodyBytes);
                            if (dlg_SocketChannelManangerLiveroom != null)
                            {
                                dlg_SocketChannelManangerLiveroom(opsPath);
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                case (Liveroom.Group)LiveRoomCGroup.LiveRoomGroupStatus:
                    switch (cmd.LiveroomCmdType)
                    {
                        case (Liveroom.Type)LiveRoomCType.LiveRoomTypeStatus:
                            ClientStatus status = new ClientStatus();
                            status = ProtobufHelper.bytesToObject<ClientStatus>(cmd.LiveroomCmdBodyBytes);
                            if (dlg_SocketChannelManangerLiveroom != null)
                            {

                                dlg_SocketChannelManangerLiveroom(status);
                            }
                            Console.WriteLine(string.Format("收到对方客户端状态:{0}", cmd.LiveroomCmdType));
                            break;
                        case (Liveroom.Type)LiveRoomCType.LiveRoomTypeServerQoS:
                            ServerQoS serverQos = new ServerQoS();
                            serverQos = ProtobufHelper.bytesToObject<ServerQoS>(cmd.LiveroomCmdBodyBytes);

                            // The server timestamp and its local arrival time are stored before
                            // subscribers run. SendQos then echoes exactly this message's
                            // serverTime, even if no subscriber is attached.
                            lastServerUnixTime = serverQos.serverTime;
                            lastServerLocalUnixTime = DateTime.Now;
                            Console.WriteLine(string.Format("收到服务端Qos心跳:{0},本地Unix时间:{1}", cmd.LiveroomCmdType, lastServerUnixTime));
                            if (dlg_SocketChannelManangerLiveroom != null)
                            {
                                dlg_SocketChannelManangerLiveroom(serverQos);
                            }
                            break;
                        case (Liveroom.Type)LiveRoomCType.LiveRoomTypeJoinOk:
                            Liveroom.JoinRoomNotify joinRoomNotify = new JoinRoomNotify();
                            // Join, leave and open-video notices from the other side of the room
                            // are decoded and forwarded without changing any state here.
                            joinRoomNotify = ProtobufHelper.bytesToObject<Liveroom.JoinRoomNotify>(cmd.LiveroomCmdBodyBytes);
                            if (dlg_SocketChannelManangerLiveroom != null)
                            {
                                dlg_SocketChannelManangerLiveroom(joinRoomNotify);
                            }
                            Console.WriteLine("对方加入房间！！！");
                            break;
                        case (Liveroom.Type)LiveRoomCType.LiveRoomTypeExitOk:
                            Liveroom.LeaveRoomNotify LeaveRoomNotify = new LeaveRoomNotify();
                            LeaveRoomNotify = ProtobufHelper.bytesToObject<Liveroom.LeaveRoomNotify>(cmd.LiveroomCmdBodyBytes);
                            if (dlg_SocketChannelManangerLiveroom != null)
                            {
                                dlg_SocketChannelManangerLiveroom(LeaveRoomNotify);
                            }
                            Console.WriteLine("对方离开房间...");
                            break;
                        case (Liveroom.Type)LiveRoomCType.LiveRoomTypeOpenVideo:
                            Liveroom.OpenVideo openVideo = new OpenVideo();
                            openVideo = ProtobufHelper.bytesToObject<Liveroom.OpenVideo>(cmd.LiveroomCmdBodyBytes);
                            if (dlg_SocketChannelManangerLiveroom != null)
                            {
                                dlg_SocketChannelManangerLiveroom(openVideo);
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        private void AnalysisImBytes(byte[] bytesArray)
        {
            // IMServiceCommand reads the IM type from the packet. Each branch then decodes the
            // whole array with its own IMServiceCommand helper rather than a separate body.
            IMServiceCommand cmd = new IMServiceCommand(bytesArray);
            if(cmd.ImCmdType == Im.Type.TypeKickout)
            {
                Console.WriteLine("收到：服务端主动断【IM】客户端...");
                Im.Kickout imKickout = new Im.Kickout();
                // An IM kickout is only forwarded to the IM hook. The gate connection and its
                // state are left unchanged here.
                imKickout = IMServiceCommand.GetImKickoutFromBytes(bytesArray);
                if (dlg_SocketChannelManagerIm != null)
                {
                    dlg_SocketChannelManagerIm(imKickout);
                }
            }
            else if (cmd.ImCmdType == Im.Type.TypeAuthAck)
            {
                Console.WriteLine(string.Format("收到登录IM服务回执:cmd.IMCmdService =={0}", Im.Type.TypeAuthAck));
                Im.AuthAck  ackCmd = new Im.AuthAck();
                ackCmd = IMServiceCommand.GetImAuthAckFromBytes(bytesArray);
                // On success the IM auth flag is set, and the status text is written to both
                // Global classes, which are separate types each holding their own g_ImNowStatus.
                if (ackCmd.result == Im.AuthAck.Result.AuthAckSuccess)
                {
                    Global.g_isImAuthSuccess = true;
                    Console.WriteLine("Im认证成功!");
                    LogManager.WriteInfo(string.Format("Im认证成功!"));
                    Class.LogInfo.StaticLogInfoBll.Instance.SendLogMsg(Class.LogInfo.StaticLogInfoBll.LogType.LogType_Gate.GetDescription(),"im auth success");
                    Global.g_ImNowStatus = ImServiceNowStatus.StatusAuthenticationSuccess.GetDescription();
                    YxFudao_PC.Global.g_ImNowStatus = ImServiceNowStatus.StatusAuthenticationSuccess.GetDescription();
                }
                else
                {
                    // On failure g_isImAuthSuccess keeps its earlier value, which
                    // InitGoginAuthFlag set to false at connect time.
                    Global.g_ImNowStatus = ImServiceNowStatus.StatusAuthenticationFailed.GetDescription();
                    YxFudao_PC.Global.g_ImNowStatus = ImServiceNowStatus.StatusAuthenticationFailed.GetDescription();
                    LogManager.WriteInfo(string.Format("Im认证失败!"));
                    Console.WriteLine("Im认证失败！原因:{0}", ackCmd.Text);
                }
            }
            else if (cmd.ImCmdType == Im.Type.TypeCancelAuthAck)
            {
                // The cancel ack is decoded but its result is discarded; only a console line
                // follows.
                IMServiceCommand.GetImCancelAuthAckFromBytes(bytesArray);
                Console.WriteLine("取消(退出)Im认证...");
            }
            else if (cmd.ImCmdType == Im.Type.TypeMsg)
            {
                Console.WriteLine("收到MSG");
                MsgItem MsgItemVal = new MsgItem();
                MsgItemVal = IMServiceCommand.GetMsgItemFromBytes(bytesArray);
                
                //回复微服务我们收到了这个消息
                if(MsgItemVal != null)
                {
                    // A delivery receipt carrying the message's serverMsgID is sent back at once,
                    // before subscribers see the message. With a null MsgItem no receipt goes out.
                    Im.MsgDelivered msgDelivered = new Im.MsgDelivered();
                    msgDelivered.serverMsgIDs.Add(MsgItemVal.serverMsgID);
                    SendMsgDirectly(IMServiceCommand.GetmsgDeliveredCmdBytes(msgDelivered));
                }                 

                if (dlg_SocketChannelManagerIm != null)
                {
                    // The item is forwarded even when it is null, so IM subscribers must handle a
                    // null MsgItem.
                    dlg_SocketChannelManagerIm(MsgItemVal);
                }
            }
            else if (cmd.ImCmdType == Im.Type.TypeMsgAck)
            {
                Console.WriteLine("服务端收到发送者,发送消息的回执...");
            }
            else if (cmd.ImCmdType == Im.Type.TypeMsgList)
            {
                MsgList msgList = new MsgList();
                msgList = IMServiceCommand.GetMsgListFromBytes(bytesArray);
                if (dlg_SocketChannelManagerIm != null)
                {
                    dlg_SocketChannelManagerIm(msgList);
                }
            }
            else if (cmd.ImCmdType == Im.Type.TypeMsgRead)
            {
                MsgRead msgRead = IMServiceCommand.GetMsgReadFromBytes(bytesArray);
                if (dlg_SocketChannelManagerIm != null)
                {
                    dlg_SocketChannelManagerIm(msgRead);
                }
            }
            else if (cmd.ImCmdType == Im.Type.TypeMsgReadResp)
            {
                MsgReadResp msgReadResp = IMServiceCommand.GetMsgReadRespFromBytes(bytesArray);
                
                if(dlg_SocketChannelManagerIm != null)
                {
                    dlg_SocketChannelManagerIm(msgReadResp);
                }
            }
            else if (cmd.ImCmdType == Im.Type.TypeMsgDelivered)
            {
                MsgDelivered msgDelivered = IMServiceCommand.GetMsgDeliveredFromBytes(bytesArray);
                if (dlg_SocketChannelManagerIm != null)
                {
                    dlg_SocketChannelManagerIm(msgDelivered);
                }
            }
            else if (cmd.ImCmdType == Im.Type.TypeMsgDeliveredResp)
            {
                MsgDeliveredResp msgDeliveredResp = IMServiceCommand.GetMsgDeliveredRespFromBytes(bytesArray);
                if (dlg_SocketChannelManagerIm != null)
                {
                    dlg_SocketChannelManagerIm(msgDeliveredResp);
                }
            }
        }

        private void AnalysisGateBytes(byte[] bytesArray)
        {
            // GateServiceCommand splits the packet into group, type and body. Only the state group
            // is handled.
            GateServiceCommand cmd = new GateServiceCommand(bytesArray);
            
            Console.WriteLine(string.Format("接收网关服务指令：cmd.GateCmdType={0}", cmd.GateCmdType));
            switch (cmd.GateCmdGroup)
            {
                case Gate.Group.GateGroupState:
                    switch (cmd.GateCmdType)
                    {
                        case Gate.Type.TypeAuthAck:
                            LogManager.WriteInfoAndPrintConsole(string.Format("【Gate认证成功】时间：{0}", DateTime.Now));
                            Class.LogInfo.StaticLogInfoBll.Instance.SendLogMsg(Class.LogInfo.StaticLogInfoBll.LogType.LogType_Gate.GetDescription(), "gate auth success");
                            // The order matters. The auth flag is set first, then a heartbeat is
                            // sent, then the state becomes Nomal. From then on
                            // SocketChannelSyncConn sends periodic heartbeats and QoS, and the 90
                            // s silence check applies.
                            Global.g_isGateAuthSuccess = true;
                            Gate.Heartbeat clientHraetBeat = new Gate.Heartbeat();
                            SendMsgDirectly(GateServiceCommand.GetClientHraetBeatCmdBytes(clientHraetBeat));
                            GateTcpStatueNow = TcpStatue.TcpWorkStatue.Nomal;
                            // IM and scheduling auth requests are sent at the same time through
                            // SendMsgDirectly. Parallel.Invoke returns only after both have
                            // finished, so this receive callback waits for them.
                            Parallel.Invoke(new Action(SendImAuthToServer),new Action(SendSchedulingAuthToServer));
                            LogManager.WriteInfoAndPrintConsole(string.Format("并行发送IM和辅导调度服务认证..."));
                            break;                  
                        case Gate.Type.TypeHeartBeatAck:
                            // A heartbeat ack needs nothing more, because the receive callback
                            // already refreshed lastReceiveMsgTime.
                            Console.WriteLine("收到Gate服务端心跳...");
                            break;
                        case Gate.Type.TypeException:
                            Gate.Exception exception = new Gate.Exception();
                            exception = ProtobufHelper.bytesToObject<Gate.Exception>(cmd.GateCmdBodyBytes);
                            string error = string.Format("receive cmd:[{0}], detail = {1}", cmd.GateCmdType, exception.code);
                            Class.LogInfo.StaticLogInfoBll.Instance.SendLogMsg(Class.LogInfo.StaticLogInfoBll.LogType.LogType_Gate.GetDescription(), error);
                            LogManager.WriteInfoAndPrintConsole("收到BHException异常指令" + error);
                            if (exception.Service == Gen.Service.BHSchedulingService && exception.code == Gate.Exception.Code.ServiceUnavailable)
                            {
                                // A scheduling outage raises an alert only for a teacher with no
                                // drawing board open. Other cases are logged and otherwise
                                // ignored.
                                if (Global.g_CurDrawBoard == null && Global.utype == UserType.teacher)
                                {
                                    bool yseno = false;
                                    string hint = AbnormalCaseHint.HintConnectionException.GetDescription();
                                    string code = "";
                                    string sure = AbnormalCaseButton.ButtonLogBackIn.GetDescription();
                                    // The text template is split on '_' and the failure code is
                                    // put in the gap. For a template "A_B" the code is "A" +
                                    // failCode + "B". Any template without exactly one '_' leaves
                                    // the code empty.
                                    List<string> strList = new List<string>(AbnormalCaseText.TextFudaoConnectException.GetDescription().Split(new Char[] { '_' }));
                                    string failCode = AbnormalCaseCode.CodeE9003.GetDescription();
                                    if (strList.Count == 2)
                                    {
                                        code = strList[0] + failCode + strList[1];
                                    }
                                    string error1 = string.Format("scheduling service unable,code = {0}, msg = {1}", failCode, hint);
                                    Class.LogInfo.StaticLogInfoBll.Instance.SendLogMsg(Class.LogInfo.StaticLogInfoBll.LogType.LogType_Gate.GetDescription(), error1);
                                    Global.closeAlertNode();
                                    // ShowDialog does not return until the alert closes, so this
                                    // packet's handling waits on the user. Only a Yes click,
                                    // recorded by the handler, logs out and calls
                                    // CloseOrReconnect.
                                    Global.g_frmAlert = new FrmAlert(AlertType.Yes, hint, code, sure);
                                    Global.g_frmAlert.YesHandler += (obj, args) =>
                                    {
                                        yseno = true;
                                    };
                                    Global.g_frmAlert.ShowDialog();
                                    if (yseno)
                                    {
                                        Global.g_frmMain.isLogout = true;
                                        Global.g_frmMain.CloseOrReconnect();
                                    }
                                }
                            }
                            else if (exception.Service == Gen.Service.BHLiveService && exception.code == Gate.Exception.Code.ServiceUnavailable)
                            {
                                // A live-room outage matters only while a drawing board is open.
                                // It shows a non-blocking toast with the fixed text and the built
                                // code; no logout follows.
                                if (Global.g_CurDrawBoard != null)
                                {
                                    Global.closeAlertNode();
                                    {
                                        string hint = AbnormalCaseHint.HintConnectionBroken.GetDescription();
                                        string code = "";
                                        string sure = AbnormalCaseButton.ButtonKnow.GetDescription();
                                        string failCode = AbnormalCaseCode.CodeE9004.GetDescription();
                                        List<string> strList = new List<string>(AbnormalCaseText.TextFudaoUnConnection.GetDescription().Split(new Char[] { '_' }));
                                        if (strList.Count == 2)
                                        {
                                            code = strList[0] + failCode + strList[1];
                                        }
                                        string error1 = string.Format("liveroom service unable,code = {0}, msg = {1}", failCode, hint);
                                        Class.LogInfo.StaticLogInfoBll.Instance.SendLogMsg(Class.LogInfo.StaticLogInfoBll.LogType.LogType_Gate.GetDescription(), error1);
                                        //暂时只有提示通道
                                        FrmAlert frmAlert = new FrmAlert(AlertType.Toast, "课堂服务不可用", code, "");
                                        frmAlert.Show();
                                    }
                                }
                            }
                            else if (exception.Service == Gen.Service.BHIMService && exception.code == Gate.Exception.Code.ServiceUnavailable)
                            {
                                // An IM outage only updates the status text in both Global
                                // classes; the IM auth flag is left as it is.
                                Global.g_ImNowStatus = ImServiceNowStatus.StatusDoNotUse.GetDescription();
                                YxFudao_PC.Global.g_ImNowStatus = ImServiceNowStatus.StatusDoNotUse.GetDescription();
                            }
                            break;
                        case Gate.Type.TypeKickout:
                            Class.LogInfo.StaticLogInfoBll.Instance.SendLogMsg(Class.LogInfo.StaticLogInfoBll.LogType.LogType_Gate.GetDescription(), "gate kickout");
                            LogManager.WriteInfoAndPrintConsole("收到BHKickout异常指令");
                            string hintKickout = AbnormalCaseHint.HintConnectionException.GetDescription();
                            string codeKickout = "";
                            string sureKickout = AbnormalCaseButton.ButtonLogBackIn.GetDescription();
                            // The code text template depends on whether a drawing board is open,
                            // and both templates use the same E9001 code. As above, a template
                            // without exactly one '_' leaves the code empty.
                            if (Global.g_CurDrawBoard == null)
                            {

                                List<string> strList = new List<string>(AbnormalCaseText.TextFudaoConnectException.GetDescription().Split(new Char[] { '_' }));
                                if (strList.Count == 2)
                                {
                                    codeKickout = strList[0] + AbnormalCaseCode.CodeE9001.GetDescription() + strList[1];
                                }
                            }
                            else
                            {
                                List<string> strList = new List<string>(AbnormalCaseText.TextFudaoConnectException2.GetDescription().Split(new Char[] { '_' }));
                                if (strList.Count == 2)
                                {
                                    codeKickout = strList[0] + AbnormalCaseCode.CodeE9001.GetDescription() + strList[1];
                                }
                            }
                            Global.closeAlertNode();
                            Global.g_frmAlert = new FrmAlert(AlertType.Yes, hintKickout, codeKickout, sureKickout);
                            Global.g_frmAlert.YesHandler += (obj, args) =>
                            {
                            };
                            // The Yes handler is empty, so after the modal alert closes, logout
                            // and CloseOrReconnect run whichever way it was closed.
                            Global.g_frmAlert.ShowDialog();
                            Global.g_frmMain.isLogout = true;
                            Global.g_frmMain.CloseOrReconnect();
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 发送IM认证
        /// </summary>
        private void SendImAuthToServer()
        {
            // The status is marked UnAuthorized before the request goes out. Only the IM AuthAck
            // handling moves it to success or failure.
            Global.g_ImNowStatus = ImServiceNowStatus.StatusUnAuthorized.GetDescription();
            YxFudao_PC.Global.g_ImNowStatus = ImServiceNowStatus.StatusUnAuthorized.GetDescription();
            Im.Auth imAuth = new Im.Auth();
            Im.DeviceInfo deviceInfo = new Im.DeviceInfo();
            Im.UserInfo userInfo = new Im.UserInfo();
            imAuth.Version = 1;
            if (Global.g_deviceinfo != null)
            {
                // When a global device record exists, that same object is used. The appName and
                // extraInfo assignments below therefore change the shared Global.g_deviceinfo too.
                deviceInfo = Global.g_deviceinfo;
            }
            deviceInfo.appName = string.Format("fudao");
            deviceInfo.extraInfo = null;
            // Teacher names come from the family name in the login response with a fixed suffix;
            // student and parent names come from the learner's basic name.
            if (Global.utype == UserType.teacher)
            {
                imAuth.Token = Global.g_token;
                userInfo.role = Im.UserInfo.Role.UserRoleTeacher;
                userInfo.displayName = Global.g_oLoginResponseData.teacherBasic.familyName + "老师";
            }
            else if (Global.utype == UserType.student)
            {
                imAuth.Token = Global.g_token;
                userInfo.role = Im.UserInfo.Role.UserRoleStudent;
                userInfo.displayName = Global.g_oLoginResponseData.beBasic.name;
            }
            else if (Global.utype == UserType.parent)
            {
                userInfo.role = Im.UserInfo.Role.UserRoleParent;
                imAuth.Token = Global.g_token;
                userInfo.displayName = Global.g_oLoginResponseData.beBasic.name;
            }
            else
            {
                // Any other user type gets a null role and no token at all.
                userInfo.role = Im.UserInfo.Role.UserRoleNull;
            }
            imAuth.userInfo = userInfo;
            imAuth.deviceInfo = deviceInfo;
            SendMsgDirectly(IMServiceCommand.GetImAuthCmdBytes(imAuth));
        }
        /// <summary>
        /// 发送辅导调度启动认证
        /// </summary>
        public void SendSchedulingAuthToServer()
        {
            // The token is set for teacher, student and parent; any other user type sends an empty
            // display name and no token. The teacher name uses g_familyname with the same suffix
            // as the IM auth.
            Scheduling.Auth auth = new Scheduling.Auth();
            auth.Version = 1;
            if (Global.utype == UserType.teacher)
            {
                auth.Token = Global.g_token;
                auth.displayName = Global.g_familyname + "老师";
            }
            else if (Global.utype == UserType.student || Global.utype == UserType.parent)
            {
                auth.Token = Global.g_token;
                auth.displayName = Global.g_familyname;
            }
            Scheduling.ClientInfo clientInfo = new Scheduling.ClientInfo();
            clientInfo.appName = Scheduling.App.AppFudao;
            clientInfo.Device = Scheduling.Device.Windows;
            clientInfo.extraInfo = null;
            // Device fields are copied only when a global device record exists; otherwise they
            // stay unset.
            if (Global.g_deviceinfo != null)
            {
                clientInfo.appVersion = Global.g_deviceinfo.appVersion;
                clientInfo.hardwareID = Global.g_deviceinfo.hardwareId;
                clientInfo.Model = Global.g_deviceinfo.Model;
                clientInfo.systemVersion = Global.g_deviceinfo.systemVersion;
                // Only the exact wireless-network text maps to Wifi. Every other value, wired
                // connections included, is reported as Cellular.
                if (Global.g_deviceinfo.Network == "使用无线网络")
                {
                    clientInfo.Network = Scheduling.Network.Wifi;
                }
                else
                {
                    clientInfo.Network = Scheduling.Network.Cellular;
                }
            }
            auth.Info = clientInfo;
            Console.WriteLine("发送调度服务认证SchedulingServiceCommand指令...");
            // Sent directly, so a failed send is only logged by SendMsgDirectly and not retried
            // here.
            SendMsgDirectly(SchedulingServiceCommand.GetFudaoAuthCmdBytes(auth));
            Console.WriteLine(string.Format("操作系统:【{0}】，网络类型:【{1}】", clientInfo.Device, clientInfo.Network));
        }

        #endregion
        /// <summary>
        /// 释放（关闭）
        /// </summary>
        public void Dispose()
        {
            // Disconnects and drops the transport and resets the state to Begin. Auth flags and
            // kickout status are left as they are, and a later SocketChannelSyncConn call would
            // reconnect.
            if (socketManager != null)
            {
                socketManager.OnDisConnect();
                socketManager = null;
            }
            GateTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
        }
    }
}
