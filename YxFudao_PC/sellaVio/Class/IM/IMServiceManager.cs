/*
 * Keeps one TCP connection to the IM gate server and advances it through a state machine held in
 * IMTcpStatueNow. The state only advances when IMSynconn is called repeatedly: Begin and
 * ConnectAgain start a connection, Nomal sends a heartbeat at most every five seconds, and
 * ConnectEnd tears down and returns to Begin. The socket callbacks move the state along. A
 * successful connect sends a login request and waits in End, and the login response then switches
 * to Nomal or back to Begin. Received bytes are decoded by service and message type, and the
 * resulting objects are passed to the two static delegates.
 */
using sellaVio.Class.ReWriteTCP;
using System;
using System.Collections.Generic;
using System.Net.Sockets;
namespace sellaVio.Class.IM
{
    class IMServiceManager
    {
        /// <summary>
        /// This flag is set true when the socket connects or the login succeeds, and cleared on
        /// every stop, reset, failed connect, send exception or close.
        /// </summary>
        private bool isIMServiceRunning = false;//IM服务启用状态
        private bool isLoginIMServiceSucc = false;//登陆IM服务器成功

        private bool IMTCPclosed = false;//标识服务端主动关闭tcp连接
        /// <summary>
        /// IMSynconn reads this state to decide whether to connect, send a heartbeat, tear down, or
        /// wait.
        /// </summary>
        public TcpStatue.TcpWorkStatue IMTcpStatueNow { get; set; }//当前Tcp工作状态        
        SocketManager socketManager;//此次连接的IM Tcp实例

        //心跳包
        DateTime lastSendSynconn = DateTime.Now;//最近发送synConn
        /// <summary>
        /// This records when the last heartbeat acknowledgement arrived; it is updated only when
        /// the acknowledgement decodes to a non-null object.
        /// </summary>
        DateTime lastRecvSynconnAck = DateTime.Now;//最近接收synConn
        /// <summary>
        /// Holds the milliseconds between a heartbeat's client timestamp and the arrival of its
        /// acknowledgement, and is sent back to the server, truncated to int, in the next
        /// heartbeat.
        /// </summary>
        private long syncConnDelay;//延迟时间
       
        //委托
        public delegate void IMServiceReciveBasicDelegate(object instance);
        /// <summary>
        /// Invoked directly with each decoded IM message object, so a handler has to be attached
        /// before a connection delivers such a message.
        /// </summary>
        public static IMServiceReciveBasicDelegate dlg_IMServiceReciveBasicNewMsg;//IM接收消息通知
        public delegate void IMServiceReciveCommonDelegate(Object instance);
        /// <summary>
        /// Receives decoded gate error objects from the common service; it is also invoked
        /// directly, without a null check.
        /// </summary>
        public static IMServiceReciveCommonDelegate _IMServiceReciveCommonDelegate;
        /// <summary>
        /// Every send appends an entry here, whether it succeeded or failed, and entries are never
        /// removed in this class.
        /// </summary>
        List<string> _ErrorMsgList = new List<string>();//记录异常信息

        #region 单例
        private static IMServiceManager _instance;
        /// <summary>
        /// The instance is created on first read, and the setter can replace it; the ConnectEnd
        /// path disposes whatever _instance holds at that moment.
        /// </summary>
        public static IMServiceManager Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new IMServiceManager();
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }
        #endregion

        #region 连接管理

        /// <summary>
        /// 连接IM服务器
        /// </summary>
        public void ConnectIMService()
        {
            // The state is set to End before connecting, so further IMSynconn calls do nothing
            // while the attempt is pending; the connect callback later moves it to Begin on
            // failure.
            IMTcpStatueNow = TcpStatue.TcpWorkStatue.End;
            //IM服务器通讯
            StartConnectIMServer(Global.gateHost, Int32.Parse(Global.gatePort));
        }

        /// <summary>
        /// 连接gate服务器
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        public void StartConnectIMServer(string ip, int port)
        {
            // Any previous socket is disconnected first, so at most one connection and one set of
            // event handlers stays live.
            if (socketManager != null)
            {
                socketManager.OnDisConnect();
                socketManager = null;
                isIMServiceRunning = false;
                isLoginIMServiceSucc = false;
            }
            socketManager = new SocketManager(ip, port);
            // The handlers are attached before Start so that the connect result and the first
            // received data reach this class.
            socketManager.OnConnectedEvent += socketManager_OnConnectedEvent;
            socketManager.OnReceiveCompletedEvent += socketManager_OnReceiveCompletedEvent;
            socketManager.Start();
            // Both flags stay false until the connect callback and the login response set them.
            isIMServiceRunning = false;
            isLoginIMServiceSucc = false;
        }

        /// <summary>
        /// 只断开连接，资源释放还有异常
        /// </summary>
        public void StopConnectIMServer()
        {
            if (socketManager != null)
            {
                socketManager.OnDisConnect();
                socketManager = null;
            }
            isIMServiceRunning = false;
            isLoginIMServiceSucc = false;
        }

        /// <summary>
        /// 循环线程为使用，心跳包
        /// </summary>
        public void IMSynconn()
        {
            // This logs the running flag and the current state on every call.
            System.Console.WriteLine(string.Format("Is_IMService_running：{0}，IM_Tcp_Status：{1}", isIMServiceRunning, IMTcpStatueNow.ToString()));
            switch (IMTcpStatueNow)
            {
                //IM服务关闭，准备开启
                case TcpStatue.TcpWorkStatue.Begin:
                    ConnectIMService();
                    break;
                //IM通讯服务开启，准备发送同步包    
                case TcpStatue.TcpWorkStatue.Nomal:
                    {
                        //心跳包
                        double ts = TimeHelper.GetTwoTimeDiffMS(lastSendSynconn, DateTime.Now);
                        // The interval is in milliseconds: a heartbeat last sent 4,900 ms ago is
                        // skipped and one sent 5,000 ms ago triggers a new send.
                        if (ts >= 5 * 1000)//每5秒发送一次心跳包
                        {
                            System.Console.WriteLine(string.Format("IM发送心跳包..."));
                            Common.SyncConn cmd = new Common.SyncConn();
                            cmd.clientTs = TimeHelper.GetTimeStampMs(DateTime.Now);
                            // The last measured round-trip delay travels with each heartbeat.
                            cmd.Delay = (int)syncConnDelay;
                            SendMsgDirectly(IMServiceCommand.GetSyncConnCmdBytes(cmd));
                            // The send time is updated whether or not SendMsgDirectly succeeded,
                            // so a failed heartbeat is next retried five seconds later.
                            lastSendSynconn = DateTime.Now;
                        }
                    }
                    break;
                //IM服务器发生异常，准备重罗
                case TcpStatue.TcpWorkStatue.ConnectAgain:
                    ConnectIMService();
                    break;
                //IM服务关闭
                case TcpStatue.TcpWorkStatue.ConnectEnd:
                    // The socket is already closed by StopConnectIMServer, so Dispose mainly
                    // resets the flags; setting Begin makes the next IMSynconn call reconnect.
                    StopConnectIMServer();
                    _instance.Dispose();
                    IMTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
                    break;
                case TcpStatue.TcpWorkStatue.End:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 連接socket處理
        /// </summary>
        /// <param name="msg"></param>
        public void socketManager_OnConnectedEvent(ReWriteMsgFormat msg)
        {
            // On a connect error the state goes to Begin, so the next IMSynconn call tries again
            // with the same host and port.
            if (msg.tag == ReWriteMsgFormat.ReWriteMsgType.Error)
            {
                System.Console.WriteLine(string.Format("在此IP及ports情况下，连接IM服务失败，请尝试其它的IP"));
                isIMServiceRunning = false;
                IMTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
                return;
            }
            else
            {
                System.Console.WriteLine(string.Format("连接IM服务器成功..."));
                isIMServiceRunning = true;
                // The state waits in End until the login response arrives and sets either Nomal or
                // Begin.
                IMTcpStatueNow = TcpStatue.TcpWorkStatue.End;                
                //登陆IM服务
                Im.LoginReq cmd = new Im.LoginReq();
                Im.DeviceInfo deviceInfo = new Im.DeviceInfo();
                Im.UserInfo userInfo = new Im.UserInfo();
                cmd.deviceInfo = deviceInfo;

                //组包发送连接请求
                cmd.bpSid = Global.g_oLoginResponseData.sid;
                cmd.Version = 1;
                cmd.deviceInfo.Os = Im.Os.Windows;
                cmd.deviceInfo.Model = Utility.GetDeviceModelType();
                cmd.deviceInfo.appVersion = Utility.GetAppVersion().ToString();
                cmd.deviceInfo.systemVersion = Utility.GetOSName();
                cmd.deviceInfo.hardwareId = Utility.GetCpuID();

                // When the network status is null, a fixed wired-network description is sent
                // instead.
                if (Utility.GetDeviceNetStatus() != null)
                {
                    cmd.deviceInfo.Network = Utility.GetDeviceNetStatus();
                }
                else
                {
                    cmd.deviceInfo.Network = "使用有线网络";
                }
                cmd.deviceInfo.appName = string.Format("fudao");
                cmd.deviceInfo.extraInfo = null;
                // The role and display name follow Global.utype: teachers get their family name
                // plus the 老师 suffix, students and parents get beBasic.name, and any other type
                // sends Unknown with no display name.
                if (Global.utype == UserType.teacher)
                {
                    userInfo.role = Im.UserInfo.Role.Teacher;
                    userInfo.displayName = Global.g_oLoginResponseData.teacherBasic.familyName + "老师";
                }
                else if (Global.utype == UserType.student)
                {
                    userInfo.role = Im.UserInfo.Role.Student;
                    userInfo.displayName = Global.g_oLoginResponseData.beBasic.name;
                }
                else if (Global.utype == UserType.parent)
                {
                    userInfo.role = Im.UserInfo.Role.Parent;
                    userInfo.displayName = Global.g_oLoginResponseData.beBasic.name;
                }
                else
                {
                    userInfo.role = Im.UserInfo.Role.Unknown;
                }
                cmd.userInfo = userInfo;
                // The login response is handled in AnalysisReceiveBytes under TypeLoginResp.
                SendMsgDirectly(IMServiceCommand.GetloginReqCmdBytes(cmd));
            }
        }

        /// <summary>
        /// 接收消息反馈处理
        /// </summary>
        /// <param name="msg"></param>
        public void socketManager_OnReceiveCompletedEvent(ReWriteMsgFormat msg)
        {
            // Receive with bytes is decoded; Receive with null bytes means the server closed the
            // connection; Close also leads to reconnection. Any other tag is ignored.
            if (msg.tag == ReWriteMsgFormat.ReWriteMsgType.Receive && msg.msgBytes != null)
            {
                System.Console.WriteLine(string.Format("接收到消息指令..."));
                AnalysisReceiveBytes(msg.msgBytes);
                return;
            }
            else if (msg.tag == ReWriteMsgFormat.ReWriteMsgType.Receive && msg.msgBytes == null)
            {
                //服务端主动断开Tcp连接；此处不用任何操作，直接监听到tcp异常；
                IMTCPclosed = true;
                // ConnectAgain makes the next IMSynconn call rebuild the connection through
                // ConnectIMService.
                IMTcpStatueNow = TcpStatue.TcpWorkStatue.ConnectAgain;
                System.Console.WriteLine(string.Format("IM消息tcp重连：TcpStatue.TcpWorkStatue.ConnectAgain..."));
            }
            else if (msg.tag == ReWriteMsgFormat.ReWriteMsgType.Close)
            {
                System.Console.WriteLine("msg={0}", msg);
                isIMServiceRunning = false;
                IMTcpStatueNow = TcpStatue.TcpWorkStatue.ConnectAgain;
            }
        }

        /// <summary>
        /// 同步方式发送
        /// </summary>
        /// <param name="cmdBytes"></param>
        /// <returns></returns>
        public bool SendMsgDirectly(byte[] cmdBytes)
        {
            // The method returns false when there is no socket, when the socket throws, or when
            // the socket manager reports failure; in those cases errorStr holds whatever the
            // socket manager wrote.
            string errorStr = "";
            bool flag = false;
            if (socketManager != null)
            {
                try
                {
                    flag = socketManager.SendMsgDirectly(cmdBytes, ref errorStr);
                }
                catch (Exception ex)
                {
                    // An exception here marks the service as not running but leaves IMTcpStatueNow
                    // unchanged.
                    isIMServiceRunning = false;
                    LogManager.WriteError(" SendMsgDirectly  " +ex.Message,ex);
                }              
            }
            if (flag == false)
            {
                _ErrorMsgList.Add("Send Error :msg = " + errorStr);
                LogManager.WriteError(errorStr);
            }
            else
            {                
                // The success entry reads the first three bytes as service, group and type, and
                // reports the full array length as the body length.
                _ErrorMsgList.Add("Send Success :cmd_service=" + cmdBytes[0] + ",cmd_group=" + cmdBytes[1] + ",cmd_type=" + cmdBytes[2] + "cmd_bodylen=" + cmdBytes.Length);
            }
            return flag;
        }                
        /// <summary>
        /// 处理接收到的消息
        /// </summary>
        /// <param name="cmdBytes"></param>
        public void AnalysisReceiveBytes(byte[] cmdBytes)
        {
            if (cmdBytes == null)
                return;
            // The constructor reads the command header, which selects the IM or common branch and
            // the message type within it.
            IMServiceCommand cmd = new IMServiceCommand(cmdBytes);
            //首先判断：IM消息            
            if (cmd.IMCmdService == TcpServiceType.ServiceIM)
            {
                //判断具体的消息类型                
                switch (cmd.IMCmdType)
                {
                    case Im.MessageTypeCode.TypeUnknown:
                        {
                            System.Console.WriteLine(string.Format("即时消息指令:cmd.IMCmdService =={0}", Im.MessageTypeCode.TypeUnknown));
                        }
                        break;
                    case Im.MessageTypeCode.TypeLoginResp:
                        {
                            System.Console.WriteLine(string.Format("即时消息指令:cmd.IMCmdService =={0}", Im.MessageTypeCode.TypeLoginResp));
                            Im.LoginResp cmdItem = IMServiceCommand.GetLoginRespFromBytes(cmdBytes);
                            System.Console.WriteLine("登陆IM服务结果:登陆状态:{0},登陆用户:{1},描述:{2}", cmdItem.result.ToString(), cmdItem.Username, cmdItem.Text);
                            // A successful login switches to Nomal, which enables heartbeats; any
                            // other result returns to Begin, so the next IMSynconn call
                            // reconnects.
                            if (cmdItem.result == Im.LoginResp.LoginResult.Successful)
                            {
                                IMTcpStatueNow = TcpStatue.TcpWorkStatue.Nomal;
                                isLoginIMServiceSucc = true;
                                isIMServiceRunning = true;                                
                            }
                            else
                            {
                                IMTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
                                isLoginIMServiceSucc = false;
                                isIMServiceRunning = false;
                            }
                        }
                        break;
                    case Im.MessageTypeCode.TypeLogoutReq:
                        break;
                    case Im.MessageTypeCode.TypeLogoutResp:
                        {
                            System.Console.WriteLine(string.Format("即时消息指令,登出结果:cmd.IMCmdService =={0}", Im.MessageTypeCode.TypeLogoutResp));                            
                            Im.LogoutResp logoutResp = IMServiceCommand.GetLogoutRespFromBytes(cmdBytes);
                            dlg_IMServiceReciveBasicNewMsg(logoutResp);
                        }
                        break;
                    case Im.MessageTypeCode.TypeMsgList:
                        {
                            System.Console.WriteLine(string.Format("即时消息指令,收到一组未读消息:cmd.IMCmdService =={0}", Im.MessageTypeCode.TypeMsgList));
                            Im.MsgList msgList = IMServiceCommand.GetMsgListFromBytes(cmdBytes);
                            dlg_IMServiceReciveBasicNewMsg(msgList);                            
                        }
                        break;
                    case Im.MessageTypeCode.TypeMsgItem:
                        {
                            Im.MsgItem msgItem = IMServiceCommand.GetMsgItemFromBytes(cmdBytes);
                            // Text, image and document items are logged. A non-null item is
                            // acknowledged with a MsgDelivered carrying its serverMsgID before the
                            // handler runs, and the handler is called even when decoding returned
                            // null.
                            if (msgItem != null && msgItem.Type == Im.MsgItem.ContentType.Text)
                            {
                                System.Console.WriteLine("收到消息文本：{0}", msgItem.Content);
                            }
                            if (msgItem != null && msgItem.Type == Im.MsgItem.ContentType.Image)
                            {
                                System.Console.WriteLine("收到消息图片：{0}", msgItem.Content);
                            }
                            if (msgItem != null && msgItem.Type == Im.MsgItem.ContentType.Document)
                            {
                                System.Console.WriteLine("收到消息文档：{0}", msgItem.Content);
                            }
                            if (msgItem != null)
                            {
                                Im.MsgDelivered cmdMsgDelivered = new Im.MsgDelivered();
                                cmdMsgDelivered.serverMsgIDs.Add(msgItem.serverMsgID);
                                SendMsgDirectly(IMServiceCommand.GetmsgDeliveredCmdBytes(cmdMsgDelivered));
                                System.Console.WriteLine("接收到消息后，发送消息回执...");
                            }
                            dlg_IMServiceReciveBasicNewMsg(msgItem);
                        }
                        break;
                    case Im.MessageTypeCode.TypeMsgResp:
                        {
                            System.Console.WriteLine("收到：服务端接收发送者发送消息的回执...");
                            Im.MsgResp msgIdList = IMServiceCommand.GetMsgRespFromBytes(cmdBytes);
                            dlg_IMServiceReciveBasicNewMsg(msgIdList);
                        }
                        break;
                    case Im.MessageTypeCode.TypeMsgDelivered:
                        break;
                    case Im.MessageTypeCode.TypeMsgDeliveredResp:
                        {
                            System.Console.WriteLine("收到：服务端返回客户端收到消息的回执...");
                            Im.MsgDeliveredResp msgDeliveredResp = IMServiceCommand.GetMsgDeliveredRespFromBytes(cmdBytes);
                            dlg_IMServiceReciveBasicNewMsg(msgDeliveredResp);
                        }
                        break;
                    case Im.MessageTypeCode.TypeMsgRead:
                        {
                            System.Console.WriteLine("收到：客户端消息已读的确认信息...");
                            Im.MsgRead msgRead = IMServiceCommand.GetMsgReadFromBytes(cmdBytes);
                            dlg_IMServiceReciveBasicNewMsg(msgRead);
                        }
                        break;
                    case Im.MessageTypeCode.TypeMsgReadResp:
                        {
                            System.Console.WriteLine("收到：服务端收到接受者已读消息的回执...");
                            Im.MsgReadResp msgReadResp = IMServiceCommand.GetMsgReadRespFromBytes(cmdBytes);
                            dlg_IMServiceReciveBasicNewMsg(msgReadResp);
                        }
                        break;
                    case Im.MessageTypeCode.TypeClosed:
                        {
                            System.Console.WriteLine("收到：服务端主动断开客户端...");
                            Im.Closed closed = IMServiceCommand.GetClosedFromBytes(cmdBytes);
                            dlg_IMServiceReciveBasicNewMsg(closed);
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (cmd.IMCmdService == TcpServiceType.ServiceCommon)
            {
                System.Console.WriteLine(string.Format("收到公共服务指令:cmd.IMCmdService =={0}", TcpServiceType.ServiceCommon));
                //其次判断：公共消息
                switch (cmd.CommonCmdType)
                {
                    case Common.MessageTypeCode.TypeUnknown:
                        break;
                    case Common.MessageTypeCode.TypeGateError:
                        {
                            Common.GateError gateEroorCmd = IMServiceCommand.GetGateErrorFromBytes(cmdBytes);
                            // A gate error is forwarded to the common delegate only when it
                            // decodes to a non-null object.
                            if (gateEroorCmd != null)
                            {
                                System.Console.WriteLine("GateError—ErrType{0},ServiceType{1},ErrString{2}", gateEroorCmd.Err.ToString(), gateEroorCmd.Service.ToString(), gateEroorCmd.Text);
                                _IMServiceReciveCommonDelegate(gateEroorCmd);
                                System.Console.WriteLine(string.Format("gate 错误{0}：", gateEroorCmd));
                            }
                        }
                        break;
                    case Common.MessageTypeCode.TypeSyncConn:
                        break;
                    case Common.MessageTypeCode.TypeSyncConnAck:
                        {
                            System.Console.WriteLine(string.Format("收到心跳包回应 cmd.CommonCmdType == {0}", Common.MessageTypeCode.TypeSyncConnAck));
                            Common.SyncConnAck synConnAckCmd = IMServiceCommand.GetSyncConnAckFromBytes(cmdBytes);
                            // Any acknowledgement sets Nomal, even one that decodes to null.
                            IMTcpStatueNow = TcpStatue.TcpWorkStatue.Nomal;//IM正常工作状态                           
                            if (synConnAckCmd != null)
                            {
                                lastRecvSynconnAck = DateTime.Now;
                                // Example: a heartbeat stamped 1,000 whose acknowledgement arrives
                                // at 1,080 gives a delay of 80 ms, which is sent with the next
                                // heartbeat.
                                syncConnDelay = TimeHelper.GetTimeStampMs(lastRecvSynconnAck) - synConnAckCmd.clientTs;
                                System.Console.WriteLine(DateTime.Now + "#" + synConnAckCmd.clientTs);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }            
        }
        #endregion

        /// <summary>
        /// Closes the socket and clears every flag; setting Begin means the next IMSynconn call
        /// starts a fresh connection.
        /// </summary>
        public void Dispose()
        {
            if (socketManager != null)
            {
                socketManager.OnDisConnect();
                socketManager = null;
            }
            IMTCPclosed = false;
            isIMServiceRunning = false;
            isLoginIMServiceSucc = false;
            IMTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
        }        
    }
}
