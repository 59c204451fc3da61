/*
 * Frames, sends and receives the tutoring service's TCP commands and runs a small connection state
 * machine around them. SingalCommand packs a protobuf body behind an 8-byte header (service,
 * group, two-byte type, four-byte big-endian body length) and parses such frames back, while
 * FudaoServiceCommand adds one static builder per outgoing message. FudaoServiceManager is used
 * through its lazily created Instance and owns the SocketManager. ConnectServer attaches its
 * handlers, a successful connection sends EnterClassroom, and each received frame is decoded by
 * group and type and handed to fuDaoServiceReceiveDelegate. Socket callbacks and message handlers
 * write the shared static tcpStatueNow and heartbeat timestamp, and each fudaoServiceSyncConn call
 * reads them to send a client heartbeat, reconnect, give up or close.
 */
using sellaVio.UtilityHelper;
using Fudaocmd;
using RobotpenGateway;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;

namespace sellaVio.Class.ReWriteTCP {
    /// <summary>
    /// 辅导协议的TCP的数据单元
    /// dataunit:
    /// byte[0]---Service类型;byte[1]---大组,byte[2]---小组
    /// byte[3~6]--body长度L
    /// byte[7~7+L]--协议字段
    /// </summary>
    class SingalCommand {
        /// <summary>
        /// Header byte 0. ParseCmdVal accepts only the Xingling, Fudao and Netease values, and this
        /// value decides which of the two type properties receives bytes 2 and 3.
        /// </summary>
        public TcpServiceType CmdService { get; set; }
        public byte CmdGroup { get; set; }
        /// <summary>
        /// Set from bytes 2 and 3 only for Xingling frames; Fudao frames fill FudaoCmdType instead,
        /// and Netease frames set neither.
        /// </summary>
        public Signalingproto.MessageTypeCode CmdType { get; set; }

        public Fudaocmd.CMDType FudaoCmdType { get; set; }

        /// <summary>
        /// Body length as read from header bytes 4 to 7; GetCmdBytes does not read it and uses
        /// CmdBodyBytes.Length instead.
        /// </summary>
        public uint CmdBodyLen = 0;
        public string CmdBody = null;
        public byte[] CmdBodyBytes = null;

        /// <summary>
        /// 根据内容获取指令相关参数
        /// </summary>
        /// <param name="byteArray"></param>
        public void ParseCmdVal(byte[] byteArray) {
            // Shorter than the 8-byte header: nothing is parsed and every property keeps its
            // previous value, so a rejected frame leaves a new command at its defaults with
            // CmdBodyBytes null.
            if (byteArray.Length < 8) {
                return;
            }
            //检测服务类型是否合法
            if (byteArray[0] != (int)TcpServiceType.ServiceXingling && byteArray[0] != (int)TcpServiceType.ServiceFudao && byteArray[0] != (int)TcpServiceType.ServiceNetease) return;

            UInt32 cmdBodyLen = 0;
            // Bytes 4 to 7 hold the body length high byte first; e.g. 00 00 01 02 gives 258, so
            // the whole frame must then be exactly 266 bytes.
            int bodyLen = (byteArray[4] << 24) + (byteArray[5] << 16) + (byteArray[6] << 8) + (byteArray[7]);
            cmdBodyLen = (uint)bodyLen;
            cmdBodyLen = (uint)bodyLen;
            // The buffer must be exactly one frame, header plus declared body with nothing extra
            // or missing, otherwise it is rejected without any message.
            if (byteArray.Length != cmdBodyLen + 8) {
                return;
            }

            // Properties are assigned only after every check has passed, so a command is either
            // fully parsed or left untouched.
            CmdService = (TcpServiceType)byteArray[0];
            CmdGroup = byteArray[1];
            if (CmdService == TcpServiceType.ServiceXingling)
                CmdType = (Signalingproto.MessageTypeCode)(byteArray[2] << 8 | byteArray[3]);
            else if (CmdService == TcpServiceType.ServiceFudao)
                FudaoCmdType = (Fudaocmd.CMDType)(byteArray[2] << 8 | byteArray[3]);
            CmdBodyLen = cmdBodyLen;
            // A declared length of zero yields an empty body array rather than null.
            CmdBodyBytes = new byte[CmdBodyLen];
            Buffer.BlockCopy(byteArray, 8, CmdBodyBytes, 0, (int)CmdBodyLen);

        }

        /// <summary>
        /// 根据相关参数生成指令
        /// </summary>
        /// <returns></returns>
        public byte[] GetCmdBytes() {
            byte[] retBytes = null;
            List<byte> bytelist = new List<byte>();

            uint unit = 0;
            UInt32 uintcmdBodyLen;
            byte val0, val1, val2, val3;
            byte cmdtype1, cmdtype2;

            // The two type bytes are written high byte first, mirroring ParseCmdVal; e.g. a type
            // value of 0x0103 becomes 01 03. Services other than Xingling and Fudao get 00 00.
            if (CmdService == TcpServiceType.ServiceXingling) {
                cmdtype1 = (byte)((((ushort)CmdType) & 0xFF00) >> 8);
                cmdtype2 = (byte)(((ushort)CmdType) & 0x00FF); ;
            } else if (CmdService == TcpServiceType.ServiceFudao) {
                cmdtype1 = (byte)((((ushort)FudaoCmdType) & 0xFF00) >> 8);
                cmdtype2 = (byte)(((ushort)FudaoCmdType) & 0x00FF); ;
            } else {
                cmdtype1 = 0;
                cmdtype2 = 0;
            }
            // The length comes from the body array itself, so CmdBodyBytes must be set, even if
            // empty, before calling; a null body throws here. For a 300-byte body the four length
            // bytes are 00 00 01 2C.
            uintcmdBodyLen = (uint)CmdBodyBytes.Length;
            val0 = (byte)((uintcmdBodyLen & 0xFF000000) >> 24);
            val1 = (byte)((uintcmdBodyLen & 0x00FF0000) >> 16);
            val2 = (byte)((uintcmdBodyLen & 0x0000FF00) >> 8);
            val3 = (byte)((uintcmdBodyLen & 0x000000FF) >> 0);

            // Header order matches what ParseCmdVal reads: service, group, type high, type low,
            // then length from high to low byte, followed by the body.
            bytelist.Add((byte)CmdService);
            bytelist.Add((byte)CmdGroup);
            bytelist.Add((byte)cmdtype1);
            bytelist.Add((byte)cmdtype2);
            bytelist.Add((byte)val0);
            bytelist.Add((byte)val1);
            bytelist.Add((byte)val2);
            bytelist.Add((byte)val3);
            for (int i = 0; i < CmdBodyBytes.Length; i++) {
                bytelist.Add(CmdBodyBytes[i]);
            }
            retBytes = bytelist.ToArray();
            return retBytes;
        }
    }

    /// <summary>
    /// 辅导服务指令消息
    /// </summary>
    class FudaoServiceCommand : SingalCommand {

        /// <summary>
        /// Parses an incoming frame; if the frame is rejected the command keeps default values and
        /// a null body.
        /// </summary>
        public FudaoServiceCommand(byte[] bytesArray) {
            ParseCmdVal(bytesArray);
        }

        /// <summary>
        /// Starts an outgoing Fudao command with no body; callers must set CmdBodyBytes before
        /// GetCmdBytes.
        /// </summary>
        public FudaoServiceCommand(Fudaocmd.CMDGroup group, Fudaocmd.CMDType type) {
            CmdService = TcpServiceType.ServiceFudao;
            CmdGroup = (byte)group;
            FudaoCmdType = type;
        }

        /// <summary>
        /// Each builder below follows the same steps: serialize the protobuf message, wrap it with
        /// its fixed group and type, and return the framed bytes ready for SendMsgDirectly or
        /// SendMsg. This builder and the next two use the Ctr group.
        /// </summary>
        public static byte[] GetEnterClassroomCmdBytes(Fudaocmd.EnterClassroom enterClassroom) {

            byte[] enterClassroomBytes = ProtobufHelper.objectToBytes(enterClassroom);

            FudaoServiceCommand cmd = new FudaoServiceCommand(Fudaocmd.CMDGroup.Ctr, Fudaocmd.CMDType.CtrEnterClassroom);

            cmd.CmdBodyBytes = enterClassroomBytes;

            return cmd.GetCmdBytes();
        }

        public static byte[] GetClientHeartbeatCmdBytes(Fudaocmd.ClientHeartbeat clientHeartbeat) {
            byte[] clientHeartbeatBytes = ProtobufHelper.objectToBytes(clientHeartbeat);

            FudaoServiceCommand cmd = new FudaoServiceCommand(Fudaocmd.CMDGroup.Ctr, Fudaocmd.CMDType.CtrClientHeartbeat);

            cmd.CmdBodyBytes = clientHeartbeatBytes;

            return cmd.GetCmdBytes();
        }

        public static byte[] GetFinishClassroomCmdBytes(Fudaocmd.FinishClassroom finishClassroom) {
            byte[] finishClassroomBytes = ProtobufHelper.objectToBytes(finishClassroom);

            FudaoServiceCommand cmd = new FudaoServiceCommand(Fudaocmd.CMDGroup.Ctr, Fudaocmd.CMDType.CtrFinishClassroom);

            cmd.CmdBodyBytes = finishClassroomBytes;

            return cmd.GetCmdBytes();
        }

        /// <summary>
        /// Drawing commands from here through GetControlDockView use the Cod group.
        /// </summary>
        public static byte[] GetDrawPolylineCmdBytes(Fudaocmd.DrawPolyline drawPolyline) {
            byte[] drawPolylineBytes = ProtobufHelper.objectToBytes(drawPolyline);

            FudaoServiceCommand cmd = new FudaoServiceCommand(Fudaocmd.CMDGroup.Cod, Fudaocmd.CMDType.CodDrawPolyline);

            cmd.CmdBodyBytes = drawPolylineBytes;

            return cmd.GetCmdBytes();
        }

        public static byte[] GetDrawBlobImageCmdBytes(Fudaocmd.DrawBlobImage drawBlobImage) {
            byte[] drawBlobImageBytes = ProtobufHelper.objectToBytes(drawBlobImage);

            FudaoServiceCommand cmd = new FudaoServiceCommand(Fudaocmd.CMDGroup.Cod, Fudaocmd.CMDType.CodDrawBlobImage);

            cmd.CmdBodyBytes = drawBlobImageBytes;

            return cmd.GetCmdBytes();
        }

        public static byte[] GetRotateCmdBytes(Fudaocmd.Rotate rotate) {
            byte[] rotateBytes = ProtobufHelper.objectToBytes(rotate);

            FudaoServiceCommand cmd = new FudaoServiceCommand(Fudaocmd.CMDGroup.Cod, Fudaocmd.CMDType.CodRotate);

            cmd.CmdBodyBytes = rotateBytes;

            return cmd.GetCmdBytes();
        }

        public static byte[] GetCreateDockViewCmdBytes(Fudaocmd.CreateDockView createDockView) {
            byte[] createDockviewBytes = ProtobufHelper.objectToBytes(createDockView);

            FudaoServiceCommand cmd = new FudaoServiceCommand(Fudaocmd.CMDGroup.Cod, Fudaocmd.CMDType.CodCreateDockview);

            cmd.CmdBodyBytes = createDockviewBytes;

            return cmd.GetCmdBytes();
        }

        public static byte[] GetControlDockView(Fudaocmd.ControlDockView controlDockView) {
            byte[] controlDockviewBytes = ProtobufHelper.objectToBytes(controlDockView);

            FudaoServiceCommand cmd = new FudaoServiceCommand(Fudaocmd.CMDGroup.Cod, Fudaocmd.CMDType.CodControlDockview);

            cmd.CmdBodyBytes = controlDockviewBytes;

            return cmd.GetCmdBytes();
        }

        /// <summary>
        /// The erase, reward, question and notify builders use the Ext group.
        /// </summary>
        public static byte[] GetEraseCmdBytes(Fudaocmd.Erase erase) {
            byte[] eraseBytes = ProtobufHelper.objectToBytes(erase);

            FudaoServiceCommand cmd = new FudaoServiceCommand(Fudaocmd.CMDGroup.Ext, Fudaocmd.CMDType.ExtErase);

            cmd.CmdBodyBytes = eraseBytes;

            return cmd.GetCmdBytes();
        }

        public static byte[] GetSendRewardCmdBytes(Fudaocmd.SendReward sendReward) {
            byte[] sendRewardBytes = ProtobufHelper.objectToBytes(sendReward);

            FudaoServiceCommand cmd = new FudaoServiceCommand(Fudaocmd.CMDGroup.Ext, Fudaocmd.CMDType.ExtSendReward);

            cmd.CmdBodyBytes = sendRewardBytes;

            return cmd.GetCmdBytes();
        }

        public static byte[] GetSendQuestionCmdBytes(Fudaocmd.SendQuestion sendQuestion) {
            byte[] sendQuestionBytes = ProtobufHelper.objectToBytes(sendQuestion);

            FudaoServiceCommand cmd = new FudaoServiceCommand(Fudaocmd.CMDGroup.Ext, Fudaocmd.CMDType.ExtSendQuestion);

            cmd.CmdBodyBytes = sendQuestionBytes;

            return cmd.GetCmdBytes();
        }

        public static byte[] GetSendNotifyCmdBytes(Fudaocmd.NotifyBFChange notify) {
            byte[] notifyBytes = ProtobufHelper.objectToBytes(notify);

            FudaoServiceCommand cmd = new FudaoServiceCommand(Fudaocmd.CMDGroup.Ext, Fudaocmd.CMDType.ExtNotifyBfChange);

            cmd.CmdBodyBytes = notifyBytes;

            return cmd.GetCmdBytes();
        }


    }

    class FudaoServiceManager {
        //辅导网络收发模块
        public delegate void FuDaoServiceReceiveDelegate(object instance);
        /// <summary>
        /// Receives each decoded server message object. It is invoked directly without a null
        /// check, so it must be assigned before a connection is made.
        /// </summary>
        public static FuDaoServiceReceiveDelegate fuDaoServiceReceiveDelegate;

        public delegate void FuDaoNetError();
        /// <summary>
        /// Raised from the ConnectAgain branch of fudaoServiceSyncConn, only while
        /// Global.g_CurDrawBoard is set.
        /// </summary>
        public static FuDaoNetError fuDaoNetErrorDelegate;

        public delegate void FuDaoNetTimeOut();
        /// <summary>
        /// Raised when reconnecting is abandoned in the ConnectEnd branch, only while
        /// Global.g_CurDrawBoard is set.
        /// </summary>
        public static FuDaoNetTimeOut fuDaoNetTimeOutDelegate;

        public delegate void FuDaoClose();
        /// <summary>
        /// Raised from the End branch unless Global.CloseClassNormal is set.
        /// </summary>
        public static FuDaoClose FuDaoCloseDelegate;

        //辅导服务网络收发模块
        private SocketManager socketManager;
        /// <summary>
        /// Set true only by an EnterClassroomAck with result 0; a nonzero result, a ClassroomClosed
        /// message or StopConnectServer clears it.
        /// </summary>
        private bool isFudaoServiceRunning = false;

        /// <summary>
        /// Time of the last server heartbeat; the client heartbeat's timeInterval is measured from
        /// here.
        /// </summary>
        DateTime lastSendSyncTime = DateTime.Now;
        private double syncConnTimeMinus = 2000;

        /// <summary>
        /// Millisecond timestamp of the last received frame of any kind, shared by all instances.
        /// It starts at 0, so before anything arrives the span computed in fudaoServiceSyncConn
        /// equals the whole current timestamp.
        /// </summary>
        public static long lastReceiveFudaoServerHeartbeat = 0;
        public static DateTime receiveFudaoServerHeartbreat = DateTime.Now;

        public static DateTime secondReceiveFudaoServerHeartbeat = DateTime.Now;

        /// <summary>
        /// Thresholds in milliseconds: after 10 s without traffic fudaoTimeOut is set, and past 30
        /// s a pending reconnect is abandoned.
        /// </summary>
        double fudaoHeartIntervalTimeMin = 10000;

        double fudaoHeartIntervalTimeMax = 30000;

        /// <summary>
        /// Refreshed at each EnterClassroomAck; online-state notices that arrive within 2000 ms of
        /// it are dropped.
        /// </summary>
        private DateTime getEnterClassRoomTime = DateTime.Now;
        /// <summary>
        /// Trace of connect attempts and send results; this code only ever appends to it.
        /// </summary>
        private List<string> _ErrorMsgList = new List<string>();

        private static FudaoServiceManager _instance;
        public static FudaoServiceManager Instance {
            get {
                if (_instance == null) {
                    _instance = new FudaoServiceManager();
                }
                return _instance;
            }
            set {
                _instance = value;
            }
        }

        /// <summary>
        /// Sends immediately through the current socket and returns whether it succeeded. With no
        /// socket the result is false with an empty message, and an exception from the socket is
        /// swallowed and also counts as failure. Failures go to both _ErrorMsgList and LogManager;
        /// successes record the first three header bytes and the total frame length, header
        /// included.
        /// </summary>
        public bool SendMsgDirectly(byte[] cmdBytes) {
            string msg = "";
            bool b = false;
            try {
                if (socketManager != null) {
                    b = socketManager.SendMsgDirectly(cmdBytes, ref msg);
                }
            } catch (Exception) {
            }
            if (b == false) {
                _ErrorMsgList.Add("Send Error :msg = " + msg);
                LogManager.WriteError(msg);
            } else {
                _ErrorMsgList.Add("Send Success :cmd_service=" + cmdBytes[0] + ",cmd_group=" + cmdBytes[1] + ",cmd_type="
                    + cmdBytes[2] + "cmd_bodylen=" + cmdBytes.Length);
            }
            return b;

        }
        /// <summary>
        /// 辅导服务步骤非常多，同步处理(当课堂需要连接另一服务器的时候，需同步处理)
        /// </summary>
        private bool fudaoTimeOut = false;
        //first time out
        bool fudaoTimeOutMax = false;
        private bool fudaoTCPclosed = false;
        private ushort connectNum = 0;
        /// <summary>
        /// Called repeatedly, this drives the connection state machine from the time since the last
        /// received frame. Worked cases: 12 s of silence sets fudaoTimeOut; 35 s of silence while
        /// in ConnectAgain moves to ConnectEnd; more than 1,000,000 ms, including the span from the
        /// initial 0 timestamp, resets to Begin. The switch then acts on the resulting state.
        /// </summary>
        public void fudaoServiceSyncConn() {
            //心跳判断
            long currentTime = TimeHelper.GetTimeStampMs(DateTime.Now);
            long heartBeatTimeSpan = currentTime - lastReceiveFudaoServerHeartbeat;
            fudaoTimeOut = (heartBeatTimeSpan >= fudaoHeartIntervalTimeMin && heartBeatTimeSpan <= 1000000) ? true : false;
            //归一处理，作同步处理

            Console.WriteLine("tcpStatueNow={0}", tcpStatueNow);
            Console.WriteLine("bFirstEnter={0}", bFirstEnter);

            // Only a pending reconnect is abandoned here, and only for spans between 30 s and 100
            // s; a Nomal connection that goes silent is not moved by this check.
            if (heartBeatTimeSpan > fudaoHeartIntervalTimeMax && heartBeatTimeSpan < 100000 && tcpStatueNow == TcpStatue.TcpWorkStatue.ConnectAgain) {
                tcpStatueNow = TcpStatue.TcpWorkStatue.ConnectEnd;
            }
            // A span this large, such as the one from the 0 start value, restarts the session so
            // the next ack counts as a first entry.
            if (heartBeatTimeSpan > 1000000) {
                tcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
                bFirstEnter = false;
            }
            switch (tcpStatueNow) {
                // Clearing bFirstEnter makes the next EnterClassroomAck count as a first entry,
                // which resets Global.g_fudaoBeginTime. If this runs between a successful connect
                // and its ack, a reconnect is also treated as a first entry.
                case TcpStatue.TcpWorkStatue.Begin:
                    bFirstEnter = false;
                    break;

                case TcpStatue.TcpWorkStatue.Nomal:
                    // The client heartbeat echoes the last server time and reports the
                    // milliseconds since the last server heartbeat. It is sent synchronously on
                    // every call while the state is Nomal.
                    Fudaocmd.ClientHeartbeat cmd = new Fudaocmd.ClientHeartbeat();
                    cmd.serverTime = Global.g_fudaoServiceTime;
                    cmd.timeInterval = (int)(TimeHelper.GetTimeStampMs(DateTime.Now) - TimeHelper.GetTimeStampMs(lastSendSyncTime));
                    SendMsgDirectly(FudaoServiceCommand.GetClientHeartbeatCmdBytes(cmd));

                    break;
                case TcpStatue.TcpWorkStatue.ConnectAgain:
                    // StopConnectServer resets tcpStatueNow to Begin and sets bFirstEnter, so the
                    // state is put back to ConnectAgain. Retries then continue on each call until
                    // an ack sets Nomal or the 30 s limit moves the state to ConnectEnd, and the
                    // ack after a retry counts as a re-entry.
                    Instance.StopConnectServer();
                    tcpStatueNow = TcpStatue.TcpWorkStatue.ConnectAgain;
                    if (Global.g_CurDrawBoard != null) {
                        fuDaoNetErrorDelegate();
                    }
                    // The address is read again on every attempt, and ConnectServer replaces any
                    // socket that is still present.
                    ConnectServer(XingLingToFudaoData.Instance.getFudaoServiceIP(), XingLingToFudaoData.Instance.getFudaoServicePort());

                    Console.WriteLine("正在启动重连函数");
                    break;
                case TcpStatue.TcpWorkStatue.ConnectEnd:
                    // Gives up: drops the socket, reports the timeout and returns to Begin, so
                    // retries stop until a new connect.
                    Instance.StopConnectServer();
                    if (Global.g_CurDrawBoard != null) {
                        fuDaoNetTimeOutDelegate();
                    }
                    tcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
                    Console.WriteLine("重连时间已经超过最大值了，不须重连了");
                    break;
                case TcpStatue.TcpWorkStatue.End:
                    // Reached after the server closes the socket or sends ClassroomClosed; the
                    // close callback is skipped when Global.CloseClassNormal is set.
                    Instance.StopConnectServer();
                    if (Global.g_CurDrawBoard != null && !Global.CloseClassNormal)
                        FuDaoCloseDelegate();

                    tcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
                    break;
            }

        }

        /// <summary>
        /// 发送TCP消息
        /// </summary>
        /// <param name="cmdBytes"></param>
        public void SendMsg(byte[] cmdBytes) {
            // Queued send: the message goes onto the SocketManager's send queue and is dropped
            // without notice when there is no socket. Use SendMsgDirectly when a result is needed.
            if (socketManager != null) {
                ReWriteMsgFormat msg = new ReWriteMsgFormat();
                msg.tag = ReWriteMsgFormat.ReWriteMsgType.Send;
                msg.msgBytes = cmdBytes;

                socketManager.AddNewSendMsg(msg);
            }
        }

        /// <summary>
        /// Records whether the current session has already entered the classroom once; while false,
        /// the next EnterClassroomAck resets Global.g_fudaoBeginTime.
        /// </summary>
        bool bFirstEnter = false;


        /// <summary>
        /// 链接服务器
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        public void ConnectServer(string ip, int port) {

            // Any previous socket is disconnected first, so only one connection and one set of
            // handlers is live at a time.
            if (socketManager != null) {
                socketManager.OnDisConnect();
                socketManager = null;
            }
            _ErrorMsgList.Add(string.Format("start connet {0},{1}", ip, port));

            socketManager = new SocketManager(ip, port);
            // Handlers are attached before Start so that events raised once the socket runs reach
            // this manager.
            socketManager.OnConnectedEvent += new SocketManager.OnEventCompletedHanlder(socketManager_OnConnectedEvent);
            socketManager.OnReceiveCompletedEvent += new SocketManager.OnEventCompletedHanlder(socketManager_OnReceiveCompleteEvent);
            socketManager.Start();
        }

        /// <summary>
        /// 停止链接服务器
        /// </summary>
        public void StopConnectServer() {
            // Always ends in state Begin with bFirstEnter true and the service marked not running;
            // a caller that needs another state, such as ConnectAgain or End, must assign it after
            // this call.
            if (socketManager != null) {
                socketManager.OnDisConnect();
                socketManager = null;
            }
            isFudaoServiceRunning = false;
            tcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
            bFirstEnter = true;
        }
        /// <summary>
        /// Shared connection state, read by fudaoServiceSyncConn and written by socket callbacks
        /// and message handlers. Being static, it outlives any replaced Instance.
        /// </summary>
        public static TcpStatue.TcpWorkStatue tcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
        /// <summary>
        /// 连接服务器事件处理
        /// </summary>
        /// <param name="msg"></param>
        void socketManager_OnConnectedEvent(ReWriteMsgFormat msg) {
            try {
                // Connection failed: flags a needed reconnect and sets ConnectAgain, so the next
                // sync call tears down and retries.
                if (msg.tag == ReWriteMsgFormat.ReWriteMsgType.Error) {
                    //ping failure
                    Console.WriteLine("在此IP及ports情况下，连接失败，请尝试其它的IP");
                    Global.needConnectAgain = true;
                    Global.g_fudaoServerRunning = false;
                    Global.g_fudaoClassCloseNormal = false;

                    tcpStatueNow = TcpStatue.TcpWorkStatue.ConnectAgain;

                } else {
                    Console.WriteLine("连接服务器成功");

                    // Connected but not yet in the classroom: the state stays Begin until
                    // EnterClassroomAck sets Nomal. The EnterClassroom request carries the session
                    // id, room token and user name from globals and is sent synchronously.
                    tcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
                    Global.g_fudaoServerRunning = true;
                    Fudaocmd.EnterClassroom enterClassroom = new EnterClassroom();
                    enterClassroom.sessionID = Global.g_xingLingToFudaoData.sessionInfo.sessionId;
                    enterClassroom.Token = Global.g_xingLingToFudaoData.roomInfo.Token;
                    enterClassroom.Username = Global.g_userName;
                    SendMsgDirectly(FudaoServiceCommand.GetEnterClassroomCmdBytes(enterClassroom));
                }
            } catch (Exception ex) {
                LogManager.WriteError("辅导服务连接错误，socketManager_OnConnectedEvent:" + ex.Message, ex);
            }
        }

        /// <summary>
        /// 接收到服务器消息事件处理
        /// </summary>
        /// <param name="msg"></param>
        void socketManager_OnReceiveCompleteEvent(ReWriteMsgFormat msg) {
            try {
                // Any received frame, not only a heartbeat, refreshes the liveness timestamp
                // before it is parsed.
                if (msg.tag == ReWriteMsgFormat.ReWriteMsgType.Receive && msg.msgBytes != null) {
                    lastReceiveFudaoServerHeartbeat = TimeHelper.GetTimeStampMs(DateTime.Now);
                    analysisReceiveBytes(msg.msgBytes);
                } else if (msg.tag == ReWriteMsgFormat.ReWriteMsgType.Receive && msg.msgHint == "服务器TCP主动断开") {
                    StopConnectServer();
                    tcpStatueNow = TcpStatue.TcpWorkStatue.End;
                } else if (msg.tag == ReWriteMsgFormat.ReWriteMsgType.Timeout) {
                    // A timeout is treated as a lost connection with the same ordering, ending in
                    // ConnectAgain so that the next sync call reconnects.
                    StopConnectServer();
                    tcpStatueNow = TcpStatue.TcpWorkStatue.ConnectAgain;
                    Console.WriteLine("fudaoservice timeOut,tcpStatueNow={0}", tcpStatueNow);
                }
            } catch (Exception ex) {
                LogManager.WriteError("辅导服务错误，OnReceiveCompleteEvent:" + ex.Message, ex);
            }
        }

        /// <summary>
        /// 解析接收到的消息
        /// </summary>
        /// <param name="bytesArray"></param>
        private void analysisReceiveBytes(byte[] bytesArray) {
            // A frame that fails parsing keeps the default group and type, so it is dispatched
            // below by those defaults.
            FudaoServiceCommand cmd = new FudaoServiceCommand(bytesArray);

            Console.WriteLine(string.Format("接收指令：cmd.CmdGroup={0}", cmd.FudaoCmdType));
            // Dispatches on group and then on type. Control messages update connection state,
            // while drawing and extension messages are deserialized and forwarded to
            // fuDaoServiceReceiveDelegate; each recognized message also marks the connection
            // Nomal.
            switch ((Fudaocmd.CMDGroup)cmd.CmdGroup)
            {
                case Fudaocmd.CMDGroup.Ctr:
                    Fudaocmd.CMDType type = cmd.FudaoCmdType;
                    switch (type)
                    {
                        //EnterClassroomAck
                        case Fudaocmd.CMDType.CtrEnterClassroomAck: {
                                // The ack ends any reconnect cycle: the state becomes Nomal, the
                                // retry values are cleared, and the entry time is recorded for the
                                // online-state filter.
                                tcpStatueNow = TcpStatue.TcpWorkStatue.Nomal;
                                connectNum = 0;
                                fudaoTimeOutMax = false;
                                Global.CloseClassNormal = false;
                                getEnterClassRoomTime = DateTime.Now;
                                if (!bFirstEnter) {
                                    Global.g_fudaoBeginTime = DateTime.Now;
                                    Console.WriteLine(string.Format("首次进入课堂...", 1));
                                    bFirstEnter = true;
                                } else {
                                    Console.WriteLine(string.Format("再次进入课堂...", 1));
                                }

                                Fudaocmd.EnterClassroomAck entercClassRoomAck = new EnterClassroomAck();
                                entercClassRoomAck = ProtobufHelper.bytesToObject<Fudaocmd.EnterClassroomAck>(cmd.CmdBodyBytes);
                                Global.needConnectAgain = false;
                                // A result of 0 marks the service as running and any other value
                                // leaves it not running, but the ack is forwarded either way.
                                if (entercClassRoomAck.result == 0) {
                                    isFudaoServiceRunning = true;

                                } else {
                                    isFudaoServiceRunning = false;

                                }
                                fuDaoServiceReceiveDelegate(entercClassRoomAck);
                                break;
                            }
                        //服务器心跳
                        case Fudaocmd.CMDType.CtrServerHeartbeat: {
                                Fudaocmd.ServerHeartbeat serverHeartbeat = new ServerHeartbeat();
                                tcpStatueNow = TcpStatue.TcpWorkStatue.Nomal;

                                serverHeartbeat = ProtobufHelper.bytesToObject<Fudaocmd.ServerHeartbeat>(cmd.CmdBodyBytes);
                                System.Console.WriteLine("---------收到服务端心跳------{0}---{1}", DateTime.Now, serverHeartbeat.serverTime);
                                // Global.g_fudaoServiceTime is later echoed back in the client
                                // heartbeats sent from fudaoServiceSyncConn.
                                lastReceiveFudaoServerHeartbeat = TimeHelper.GetTimeStampMs(DateTime.Now);
                                Global.g_fudaoServiceTime = serverHeartbeat.serverTime;
                                Console.WriteLine("................自己udploss={0},对方的udploss={1}", serverHeartbeat.udpLoss, serverHeartbeat.otherUDPLoss);

                                Fudaocmd.ClientHeartbeat clientHeartBeat = new ClientHeartbeat();
                                clientHeartBeat.serverTime = Global.g_fudaoServiceTime;
                                clientHeartBeat.timeInterval = Global.g_fudaoTimeInterval;

                                // Resetting this makes the next client heartbeat's timeInterval
                                // count from this server heartbeat; e.g. a sync call 3 s later
                                // reports 3000.
                                lastSendSyncTime = DateTime.Now;
                                fuDaoServiceReceiveDelegate(serverHeartbeat);
                                break;
                            }
                        //通知在线状态
                        case Fudaocmd.CMDType.CtrNotifyOnlineState: {
                                tcpStatueNow = TcpStatue.TcpWorkStatue.Nomal;
                                // Online-state notices are forwarded only if more than 2000 ms
                                // have passed since the last EnterClassroomAck; e.g. an ack at
                                // 10.0 s hides a notice at 11.5 s but passes one at 12.1 s.
                                if (TimeHelper.GetTwoTimeDiffMS(getEnterClassRoomTime, DateTime.Now) > 2000) {
                                    Fudaocmd.NotifyOnlineState notyOnlineState = new NotifyOnlineState();
                                    notyOnlineState = ProtobufHelper.bytesToObject<Fudaocmd.NotifyOnlineState>(cmd.CmdBodyBytes);

                                    fuDaoServiceReceiveDelegate(notyOnlineState);
                                }
                                break;
                            }
                        //课堂已关闭
                        case Fudaocmd.CMDType.CtrClassroomClosed: {
                                // End makes the next sync call drop the socket and return to Begin
                                // instead of reconnecting.
                                tcpStatueNow = TcpStatue.TcpWorkStatue.End;
                                Global.g_getClosedCommand = true;
                                Fudaocmd.ClassroomClosed classroomClosed = new ClassroomClosed();
                                classroomClosed = ProtobufHelper.bytesToObject<Fudaocmd.ClassroomClosed>(cmd.CmdBodyBytes);
                                isFudaoServiceRunning = false;
                                Global.needConnectAgain = false;
                                Global.g_fudaoClassCloseNormal = true;

                                fuDaoServiceReceiveDelegate(classroomClosed);
                                break;
                            }
                        // Unrecognized control types are only logged and nothing is forwarded.
                        default: {
                                Console.WriteLine("FUDAO_SERVICE cmdType is error={0}", cmd.FudaoCmdType);
                                break;
                            }
                    }
                    break;

                case Fudaocmd.CMDGroup.Cod:
                    {
                        Fudaocmd.CMDType codType = cmd.FudaoCmdType;
                        // Types in this group that have no case are ignored without any log.
                        switch (codType) {

                            //DrawPolyline
                            case Fudaocmd.CMDType.CodDrawPolyline: {
                                    tcpStatueNow = TcpStatue.TcpWorkStatue.Nomal;
                                    Fudaocmd.DrawPolyline drawPolyline = new Fudaocmd.DrawPolyline();
                                    drawPolyline = ProtobufHelper.bytesToObject<Fudaocmd.DrawPolyline>(cmd.CmdBodyBytes);
                                    fuDaoServiceReceiveDelegate(drawPolyline);
                                    break;
                                }
                            //DrawBlobImage
                            case Fudaocmd.CMDType.CodDrawBlobImage: {
                                    tcpStatueNow = TcpStatue.TcpWorkStatue.Nomal;
                                    Fudaocmd.DrawBlobImage drawBlobImage = new Fudaocmd.DrawBlobImage();
                                    drawBlobImage = ProtobufHelper.bytesToObject<Fudaocmd.DrawBlobImage>(cmd.CmdBodyBytes);

                                    fuDaoServiceReceiveDelegate(drawBlobImage);

                                    break;
                                }
                            //旋转
                            case Fudaocmd.CMDType.CodRotate: {
                                    tcpStatueNow = TcpStatue.TcpWorkStatue.Nomal;
                                    Fudaocmd.Rotate rotate = new Fudaocmd.Rotate();
                                    rotate = ProtobufHelper.bytesToObject<Fudaocmd.Rotate>(cmd.CmdBodyBytes);

                                    fuDaoServiceReceiveDelegate(rotate);
                                    break;
                                }
                            //创建DockView
                            case Fudaocmd.CMDType.CodCreateDockview: {
                                    tcpStatueNow = TcpStatue.TcpWorkStatue.Nomal;
                                    Fudaocmd.CreateDockView createDockView = new Fudaocmd.CreateDockView();
                                    createDockView = ProtobufHelper.bytesToObject<Fudaocmd.CreateDockView>(cmd.CmdBodyBytes);

                                    fuDaoServiceReceiveDelegate(createDockView);
                                    break;
                                }
                            //控制DockView
                            case Fudaocmd.CMDType.CodControlDockview: {
                                    tcpStatueNow = TcpStatue.TcpWorkStatue.Nomal;
                                    Fudaocmd.ControlDockView controlDockView = new Fudaocmd.ControlDockView();
                                    controlDockView = ProtobufHelper.bytesToObject<Fudaocmd.ControlDockView>(cmd.CmdBodyBytes);

                                    fuDaoServiceReceiveDelegate(controlDockView);
                                    break;
                                }

                        } break;
                    }
                case Fudaocmd.CMDGroup.Ext:
                    {
                        Fudaocmd.CMDType extType = cmd.FudaoCmdType;
                        // As with Cod, Ext types that are not listed are ignored.
                        switch (extType) {
                            //NotifyBFChange
                            case Fudaocmd.CMDType.ExtNotifyBfChange: {
                                    tcpStatueNow = TcpStatue.TcpWorkStatue.Nomal;
                                    Fudaocmd.NotifyBFChange notify = new Fudaocmd.NotifyBFChange();
                                    notify = ProtobufHelper.bytesToObject<Fudaocmd.NotifyBFChange>(cmd.CmdBodyBytes);

                                    fuDaoServiceReceiveDelegate(notify);

                                    break;
                                }
                            //Erase
                            case Fudaocmd.CMDType.ExtErase: {
                                    tcpStatueNow = TcpStatue.TcpWorkStatue.Nomal;
                                    Fudaocmd.Erase erase = new Fudaocmd.Erase();
                                    erase = ProtobufHelper.bytesToObject<Fudaocmd.Erase>(cmd.CmdBodyBytes);

                                    fuDaoServiceReceiveDelegate(erase);

                                    break;
                                }
                            //SendReward
                            case Fudaocmd.CMDType.ExtSendReward: {
                                    tcpStatueNow = TcpStatue.TcpWorkStatue.Nomal;
                                    Fudaocmd.SendReward sendReward = new Fudaocmd.SendReward();
                                    sendReward = ProtobufHelper.bytesToObject<Fudaocmd.SendReward>(cmd.CmdBodyBytes);

                                    fuDaoServiceReceiveDelegate(sendReward);

                                    break;
                                }
                            //SendQuestion
                            case Fudaocmd.CMDType.ExtSendQuestion: {
                                    tcpStatueNow = TcpStatue.TcpWorkStatue.Nomal;
                                    Fudaocmd.SendQuestion sendQuestion = new Fudaocmd.SendQuestion();
                                    sendQuestion = ProtobufHelper.bytesToObject<Fudaocmd.SendQuestion>(cmd.CmdBodyBytes);

                                    fuDaoServiceReceiveDelegate(sendQuestion);

                                    break;
                                }
                        } break;
                    }
                default: break;
            }
        }

    }
}
