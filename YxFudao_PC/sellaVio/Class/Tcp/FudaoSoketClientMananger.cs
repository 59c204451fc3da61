/*
 * Keeps one client connection to the tutoring server. It picks servers from the teacher's address
 * list, runs a handshake and a heartbeat, and turns incoming command strings into calls on static
 * delegates. StartConnectServer or ConnectTeacher starts an attempt, and ConnectServer opens a
 * SocketClientManager. Its connected event then either fails over to the next listed server or
 * sends the version command. PerformReceiveCmd drives the rest of the handshake: the version reply
 * leads to device info and BpSid, then the login reply releases any held commands. Each
 * FudaoSynconn call sends a heartbeat when one is due while _isFudaoServerRunning is set;
 * otherwise it tears down the socket and, for an idle teacher, reconnects.
 */
using sellaVio.Class.Drawing;
using sellaVio.Class.Fudao;
using KS.Class.SocketHelper;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace sellaVio.Class.Tcp
{
    /// <summary>
    /// The delegate fields below are static, so every instance shares them, and each one is invoked
    /// only when a handler is attached.
    /// </summary>
    public class FudaoSoketClientMananger
    {
        /// <summary>
        /// 连接辅助服务器状态的委托
        /// </summary>
        /// <param name="result"></param>
        public delegate void FudaoLoginStatusDelegate(bool result);
        /// <summary>
        /// Invoked after every LoginRes with the check result: true when login succeeded and false
        /// when it failed.
        /// </summary>
        public static FudaoLoginStatusDelegate dlg_FudaoLoginFailDelegate;
 

        /// <summary>
        /// 老师关联学生ACK返回的结果委托
        /// </summary>
        /// <param name="result"></param>
        public delegate void FudaoSetTeacherAckDelegate(SetTeacherAckResultEnum ack);
        public static FudaoSetTeacherAckDelegate dlg_FudaoSetTeacherAckDelegate;

        /// <summary>
        /// 设置学生登录状态委托
        /// </summary>
        /// <param name="stuname"></param>
        /// <param name="isfree"></param>
        public delegate void FudaoSetStudentDelegate(string stuname, bool isfree);
        public static FudaoSetStudentDelegate dlg_FudaoSetStudentDelegate;

        /// <summary>
        /// 收到SessionId 对应的委托
        /// </summary>
        /// <param name="sessionid">当前辅导的+S</param>
        /// <param name="tid"></param>
        /// <param name="stuid"></param>
        public delegate void FudaoSessionIdDelegate(string sessionid,string tid,string stuid,int fudaoAudioSid);
        public static FudaoSessionIdDelegate dlg_FudaoSessionIdDelegate;

        /// <summary>
        /// 接收到 SetDesktop  对应的委托
        /// </summary>
        /// <param name="sessionid"></param>
        public delegate void FudaoSetDesktopDelegate(int width, int height,int maxpagenum, bool isfree,int payableminutes);
        /// <summary>
        /// Fired only when the session id in SetDesktop matches Global.CurrentFudaoData.sessionID;
        /// isfree is true only when the parsed value is 1.
        /// </summary>
        public static FudaoSetDesktopDelegate dlg_FudaoSetDesktopDelegate;

        
        /// <summary>
        /// 接收到  Closed 对应的委托
        /// </summary>
        public delegate void FudaoToCloseDelegate(CloseType closetype);
        /// <summary>
        /// Called with the parsed close type on a Closed command, and with SelfNetWorkError when
        /// the socket reports anything other than a received message.
        /// </summary>
        public static FudaoToCloseDelegate dlg_FudaoToCloseDelegate;
        /// <summary>
        /// 接收到 ServerNotified 对应的委托
        /// </summary>
        public delegate void FudaoServerNotifyDelegate(int status,string notifystr);
        public static FudaoServerNotifyDelegate dlg_FudaoServerNotifyDelegate;

        /// <summary>
        /// 服务器上线下线
        /// </summary>
        public delegate void FudaoServerOnlineStatus(bool online);
        /// <summary>
        /// Called with false before each automatic reconnect from FudaoSynconn and on each failed
        /// connect attempt.
        /// </summary>
        public static FudaoServerOnlineStatus dlg_FudaoServerOnlineStatus;

        /// <summary>
        /// 收到绘图消息对应委托
        /// </summary>
        public delegate void FudaoCodAndExtReceiveDelegate(SycDrawCmdType cmdtype,object obj);
        /// <summary>
        /// One delegate serves all drawing commands; cmdtype tells the handler which parser
        /// produced obj, for example Line for SyncDraw or Imge for SyncImage.
        /// </summary>
        public static FudaoCodAndExtReceiveDelegate dlg_FudaoCodAndExtReceiveDelegate;


       
        /// <summary>
        /// 当前使用的服务器
        /// </summary>
        private ServerList _CurUsingServerConfig;
        /// <summary>
        /// Never returns null: after Clean or an exhausted server list clears the field, the next
        /// read stores and returns a new empty ServerList.
        /// </summary>
        public ServerList CurUsingServerConfig {
            get {
                if (_CurUsingServerConfig==null) {
                    _CurUsingServerConfig = new ServerList();
                }
                return _CurUsingServerConfig;
            }
        }
        
        /// <summary>
        /// Time of the last heartbeat; it is also reset on a successful connect, so the first
        /// heartbeat waits a full interval.
        /// </summary>
        private System.DateTime _LastSendSynconnTime= DateTime.Now;

        /// <summary>
        /// ConnectTeacher fills this list, and its entries are queued in order once LoginRes
        /// succeeds.
        /// </summary>
        private List<string> _HoldCmdList = new List<string>();
        /// <summary>
        /// 当登录未完成的时候，等待发送的命令列表
        /// </summary>
        public List<string> HoldCmdList
        {
            get {
                if (_HoldCmdList == null) {
                    _HoldCmdList =new  List<string>();
                }
                return _HoldCmdList;
            }
        }

        /// <summary>
        /// 存储所有的 功课服务器
        /// </summary>
        private List<ServerList> _TeacherServerList;
        /// <summary>
        /// 心跳发送间隔（毫秒）
        /// </summary>
        /// <returns></returns>
        private double SynConnTimeMinus
        {
            get
            {
                // Example: with fudaoType -1, a heartbeat goes out at most every 35000 ms; in any
                // other mode it goes out every 3000 ms.
                return Global.CurrentFudaoData.fudaoType == -1 ? 35000 : 3000;
            }
        }
        /// <summary>
        /// 检查服务器是否在运行
        /// </summary>
        private bool _isFudaoServerRunning = false;
        /// <summary>
        /// 整个连接过程中的消息队列，方便调试
        /// Only the last 100 entries are kept, so a long session does not grow it without bound.
        /// </summary>
        List<string> _ErrorMsgList = new List<string>();

        /// <summary>
        /// Null whenever no connection exists, and SendMsg, SendMsgDirectly and AddNewReceiveMsg
        /// each test for that before use.
        /// </summary>
        private SocketClientManager _socketMananger;
        private static FudaoSoketClientMananger _instance;
        public static FudaoSoketClientMananger Instance
        {
            get
            {
                // Created lazily on first access; the setter lets callers replace the shared
                // instance.
                if (_instance == null)
                {
                    _instance = new FudaoSoketClientMananger();
                }
                return FudaoSoketClientMananger._instance;
            }
            set { FudaoSoketClientMananger._instance = value; }
        }
        /// <summary>
        /// 这里轮训检查链接服务器
        /// </summary>
        /// <param name="ismanuloffline">是否是客户点了离线按钮</param>
        public void FudaoSynconn(bool ismanuloffline)
        {
            // A false flag covers states such as never started, manually stopped, failed login,
            // exhausted servers and a closed socket, and each of them drops any leftover socket
            // here.
            if (_isFudaoServerRunning==false)
            { 
                //手动下线后到这里
                if (_socketMananger!=null)
                {
                    _socketMananger.OnDisConnect();
                    _socketMananger = null;
                }
                // An automatic reconnect happens only for a teacher who did not go offline by
                // hand, in fudaoType -1, with no tutoring session running. Anyone else stays
                // disconnected until StartConnectServer is called again.
                if (Global.utype == UserType.teacher&&ismanuloffline==false&&Global.CurrentFudaoData.fudaoType==-1&&Global.g_IsFudaoRunning==false)
                {
                    if (dlg_FudaoServerOnlineStatus!=null)
                    {
                        dlg_FudaoServerOnlineStatus(false);
                    }
                    StartConnectServer();
                }
            }
            else
            {
                //发送心跳
                double interval = TimeHelper.GetTwoTimeDiffMS(_LastSendSynconnTime, DateTime.Now);
                // Example: with fudaoType -1, a call 34 s after the last heartbeat sends nothing,
                // and a call at 35 s sends SyncConn and restarts the timer.
                if (interval>=SynConnTimeMinus)
                {
                    // The heartbeat bypasses the send queue; a failed send is only logged, and the
                    // timer is reset either way.
                    SendMsgDirectly(FudaoCommand.GetSyncConnCmdStr());
                    _LastSendSynconnTime = DateTime.Now;
                }
            }
        }
        /// <summary>
        /// 手动开启辅导连接，调试用的，建立连接
        /// </summary>
        /// <returns></returns>
        public bool StartConnectServer()
        {
            // Without a user name and sid there is nothing to log in with, so the attempt is
            // refused before any network call.
            if (string.IsNullOrEmpty(Global.g_userName) || string.IsNullOrEmpty(Global.sid))
            {
                //没有账户信息
                _isFudaoServerRunning = false;
                return false;
            }

            if (Global.utype == UserType.teacher)
            {
                //老师会想轮训获取老师所属的服务器
                GetFPServerRes serveRes = HttpHelper.GetTeacherServer(Global.g_userName);
                // A null or empty reply keeps the previous Global.teaServerList, so a teacher can
                // still use the earlier addresses.
                if (serveRes != null && serveRes.server_list != null && serveRes.server_list.Length > 0)
                {
                    Global.teaServerList = serveRes.server_list;
                }
            }

            // Students use Global.teaServerList as it already stands; if there are no addresses at
            // all, the user sees a toast and nothing connects.
            if (Global.teaServerList == null || Global.teaServerList.Length == 0)
            {
                Global.ShowAlertForm(Global.g_frmMain, AlertType.Toast, "连线错误", "老师的辅导地址列表为空，无法连线。", "", "");
                return false;
            }
            // The flag is set before the socket exists, so FudaoSynconn treats the pending attempt
            // as running instead of starting another one.
            _isFudaoServerRunning = true;
            // Copies the list and takes its first entry; the rest stay in _TeacherServerList as
            // fallbacks that the connect-error handler uses one by one.
            _TeacherServerList = new List<ServerList>();
            _TeacherServerList.AddRange(Global.teaServerList);
            _CurUsingServerConfig = _TeacherServerList[0];
            _TeacherServerList.RemoveAt(0);
            // Returns true once the attempt has started; whether it succeeded is reported to
            // _socketMananger_OnConnectedEvent.
            ConnectServer(_CurUsingServerConfig.FudaoIP, _CurUsingServerConfig.port);
            return true;
        }
        /// <summary>
        /// Replaces any existing socket manager, and wires both handlers before Start so that the
        /// connect result and every received message reach this class.
        /// </summary>
        public void ConnectServer(string ip, int port)
        {
            if (_socketMananger != null)
            {
                _socketMananger.OnDisConnect();
                _socketMananger = null;
            }
            _ErrorMsgList.Add(string.Format("start connet {0},{1}", ip, port));
            _socketMananger = new SocketClientManager(ip, port);
            _socketMananger.OnConnectedEvent += _socketMananger_OnConnectedEvent;
            _socketMananger.OnReceiveCompletedEvent += _socketMananger_OnReceiveCompletedEvent;
            _socketMananger.Start();
        }

        /// <summary>
        /// 停止功课
        /// </summary>
        public void StopConnectServer()
        {
            if (_socketMananger != null)
            {
                _socketMananger.OnDisConnect();
                _socketMananger = null;
            }
            _isFudaoServerRunning = false;
        }
        /// <summary>
        /// 开始连接远程老师
        /// </summary>
        /// <param name="teacherusername"></param>
        public void ConnectTeacher(string teacherusername) {
            Global.g_StartFudaoConnectStatus = ConnectStatusType.SetTeacher;
            string cmdstr = FudaoCommand.GetSetTeacherCmdStr(teacherusername);
            //加入到缓存消息中
            HoldCmdList.Clear();
            HoldCmdList.Add(cmdstr);
            //开始连接
            StartConnectServer();
        }

        void _socketMananger_OnConnectedEvent(MessageFormat msgFormat)
        {
            if (msgFormat.tag == MsgType.Error)
            {
                
                if (dlg_FudaoServerOnlineStatus!=null)
                {
                    dlg_FudaoServerOnlineStatus(false);
                }
                // Clean disposes the failed socket and clears the current config before the next
                // server is chosen.
                Clean();
                _ErrorMsgList.Add(string.Format("Connet Error,msg = {0}", msgFormat.msgStr));
                // Example: with servers A, B and C, StartConnectServer uses A and leaves [B, C].
                // Failures then try B and then C, and a failure on C clears the config and the
                // running flag.
                if (_TeacherServerList.Count > 0)
                {
                    _CurUsingServerConfig = _TeacherServerList[0];
                    _TeacherServerList.RemoveAt(0);
                    ConnectServer(_CurUsingServerConfig.FudaoIP, _CurUsingServerConfig.port);
                }
                else {
                    _CurUsingServerConfig = null;
                    _isFudaoServerRunning = false;
                }
            }
            else
            {
                //连接成功
                _ErrorMsgList.Add(string.Format("Connet Success！"));
                // On success, the handshake begins with Version 1 sent directly, and the status
                // moves to CheckVersion until VersionRes arrives.
                _isFudaoServerRunning = true;
                _LastSendSynconnTime = DateTime.Now;
                Global.g_StartFudaoConnectStatus = ConnectStatusType.CheckVersion;
                SendMsgDirectly(FudaoCommand.GetVersionCmdStr(1));
            }
        }

        void _socketMananger_OnReceiveCompletedEvent(MessageFormat msgFormat)
        {
            // Example: with 100 entries, RemoveRange(0, 1) drops the oldest one, and the new entry
            // brings the count back to 100.
            if (_ErrorMsgList.Count >= 100) { _ErrorMsgList.RemoveRange(0, _ErrorMsgList.Count - 99); }
            _ErrorMsgList.Add("Receive :msg = " + msgFormat.msgStr);
            // Any tag other than Receive is treated as the server closing the link. The flag
            // drops, handlers hear SelfNetWorkError, and the next FudaoSynconn call decides
            // whether to reconnect.
            if (msgFormat.tag == MsgType.Receive)
            {
                PerformReceiveCmd(msgFormat.msgStr);
            }
            else {
                //服务器已关闭
                _isFudaoServerRunning = false;
                if (dlg_FudaoToCloseDelegate != null)
                {
                    dlg_FudaoToCloseDelegate(CloseType.SelfNetWorkError);
                }
                Clean();
            }
        }
        /// <summary>
        /// 接受到 服务器传出来的 命令
        /// </summary>
        /// <param name="cmdstr"></param>
        public void PerformReceiveCmd(string cmdstr)
        {
            // Empty input is ignored before anything is parsed or logged.
            if (string.IsNullOrEmpty(cmdstr)) { return; }
           string showcmdstr = "";
           // Long payloads are logged in short form; for example, a 5000-character command logs
           // only its first 20 characters and len = 5000.
           if (cmdstr.Length>1000)
           {
               showcmdstr = string.Format("【FUDAO】【{0}】【len = {1}】", cmdstr.Substring(0, 20), cmdstr.Length);
           }
           else {
                showcmdstr = string.Format("【FUDAO】【{0}】", cmdstr);
           }
           LogManager.WriteInfo(showcmdstr);
            // Parsing decides the command type, and types with no case below fall to default and
            // are ignored.
            FudaoCommand cmd = new FudaoCommand(cmdstr);
            FudaoCommandType cmdtype = cmd.CurentCommadType;
            bool cmdres = false;
            switch (cmdtype)
            {
                case FudaoCommandType.VersionRes:
                    // g_IsFudaoRunning is set as soon as any VersionRes arrives, before its check;
                    // if the check fails, nothing further is sent.
                    Global.g_IsFudaoRunning = true;
                    Global.g_StartFudaoConnectStatus = ConnectStatusType.VerRes;
                    if (FudaoCommand.FudaoVersionResCheck(cmd))
                    {
                        //下面发送登录
                        string ostype = Utility.GetOSName();
                        string macaddress = Utility.GetMacAddress();
                        // The device info uses the app version's Major number as the version and
                        // its Build number as cid.
                        string fudaoversion = Utility.GetAppVersion().Major.ToString();
                        string cid = Utility.GetAppVersion().Build.ToString();
                        string optional1 = "";
                        string optional2 = "";
                        string optional3 = string.Format("fudao");
                        string cmdreceiveStr = FudaoCommand.GetDeviceInfoCmdStr(ostype, macaddress, fudaoversion, cid, optional1, optional2, "", optional3);
                        //发送功课登录命令
                        SendMsg(cmdreceiveStr);
                        // The device info goes through the send queue, while BpSid with Global.sid
                        // is sent directly.
                        Global.g_StartFudaoConnectStatus = ConnectStatusType.UserSetting;
                        //发送功能指令
                        SendMsgDirectly(FudaoCommand.GetBpsidCmdStr(Global.sid));
                    }
                    break;
                case FudaoCommandType.LoginRes:
                    Global.g_StartFudaoConnectStatus = ConnectStatusType.LoginRes;
                    cmdres = FudaoCommand.FudaoLoginResCheck(cmd);
                    // A failed login clears the running flag, so the next FudaoSynconn call tears
                    // the socket down.
                    if (cmdres == false)
                    {
                        _isFudaoServerRunning = false;
                    }
                    else {
                        //链接服务器已返回
                        //判断有没有暂缓消息没有发送(连线的时候会产生)
                        HoldCmdList.ForEach(p=> { SendMsg(p);});
                        if (Global.utype != UserType.teacher)
                        {
                            //老师在登录时已赋值
                            Global.g_StartFudaoConnectStatus = ConnectStatusType.SetTeacher;
                        }
                    }
                    
                    if (dlg_FudaoLoginFailDelegate!=null)
                    {
                        dlg_FudaoLoginFailDelegate(cmdres);
                    }
                    break;
                case FudaoCommandType.SetTeacherAck:
                    SetTeacherAckResultEnum ack = FudaoCommand.FudaoSetTeacherAckResult(cmd);
                    if (dlg_FudaoSetTeacherAckDelegate!=null)
                    {
                        dlg_FudaoSetTeacherAckDelegate(ack);
                    }
                    break;
                case FudaoCommandType.SetStudent:
                    string stuname = "";
                    int status = 1 ;
                    Global.g_StartFudaoConnectStatus = ConnectStatusType.SetStuQue;
                    // isfree reaches the handler as true only when the parsed status is 1.
                    cmdres = FudaoCommand.FudaoSetStudentResult(cmd, out stuname, out status);
                    if (dlg_FudaoSetStudentDelegate != null)
                    {
                        dlg_FudaoSetStudentDelegate(stuname, status == 1 ? true : false);
                    }
                   
                    break;
                case FudaoCommandType.SessionId:
                    Global.g_StartFudaoConnectStatus = ConnectStatusType.Sessionid;
                     string sessionid="";
                     string tid="";
                     string stuid="";
                     int fudaoAudioSid = 0;
                    // The handler receives the parsed values whatever cmdres holds.
                    cmdres = FudaoCommand.FudaoSessionIdResult(cmd,out sessionid,out tid,out stuid, out fudaoAudioSid);
                    if (dlg_FudaoSessionIdDelegate!=null)
                    {
                        dlg_FudaoSessionIdDelegate(sessionid, tid, stuid,fudaoAudioSid);
                    }
                    break;
                case FudaoCommandType.SetDesktop:
                    Global.g_StartFudaoConnectStatus = ConnectStatusType.SetDestop;
                    string sid = "";
                    int width = 987;
                    int height = 768;
                    int maxpagenum = 200;
                    int isfree = 0;
                    int payableminutes = 0;
                    // The out parameters are assigned by the parser, so the initial values above
                    // never reach the handler.
                    cmdres = FudaoCommand.FudaoSetDesktopResult(cmd,out sid, out width, out height, out maxpagenum, out isfree,out payableminutes);
                    // A SetDesktop for another session is logged and dropped; the return skips
                    // both the handler and the start-time stamp.
                    if (sid !=Global.CurrentFudaoData.sessionID)
                    {
                        LogManager.WriteError(string.Format("Sessionid = {0} 与 SetDesktop中的id = {1} 不一致", Global.CurrentFudaoData.sessionID, sid));
                        return;
                    }
                    // beginTime is stamped only when a handler is attached.
                    if (dlg_FudaoSetDesktopDelegate!=null)
                    {
                        dlg_FudaoSetDesktopDelegate(width, height,maxpagenum, isfree == 1 ? true : false,payableminutes);
                        //开始计时
                        Global.CurrentFudaoData.beginTime = System.DateTime.Now;
                    }
                    break;
                case FudaoCommandType.Closed:
                    string optional = "";
                    CloseType closetype = CloseType.OperateClose;
                    cmdres = FudaoCommand.FudaoClosedResult(cmd, out optional, out closetype);
                    if (dlg_FudaoToCloseDelegate!=null)
                    {
                        dlg_FudaoToCloseDelegate(closetype);
                    }
                    break;
                case FudaoCommandType.ServerNotify:
                    int notifystatus = 0;
                    string notifystr = "";
                    FudaoCommand.FudaoServerNotifyResult(cmd, out notifystatus, out notifystr);
                    if (dlg_FudaoServerNotifyDelegate!=null)
                    {
                        dlg_FudaoServerNotifyDelegate(notifystatus, notifystr);
                    }
                    break;
                case FudaoCommandType.ServerTime:
                    long TimeMS = 0;
                    FudaoCommand.FudaoServerTimeResult(cmd, out TimeMS);
                    // The server time is echoed back in an ack through the send queue.
                    SendMsg(FudaoCommand.GetServerTimeAck(TimeMS));
                    break;
                // Heartbeat acknowledgements need no handling.
                case FudaoCommandType.SyncConnAck:
                    break;
                // Each drawing case pairs a SycDrawCmdType with the FudaoCommand parser for that
                // command, so the handler can tell which parser produced obj.
                case FudaoCommandType.SyncDraw:
                    if (dlg_FudaoCodAndExtReceiveDelegate!=null)
                    {
                        dlg_FudaoCodAndExtReceiveDelegate(SycDrawCmdType.Line, FudaoCommand.SetCODSyncDrawCmdstr(cmd));
                    }
                    break;
                case FudaoCommandType.SyncImage:
                    // Times only the image handler and prints the elapsed milliseconds to the
                    // console.
                    Stopwatch watch1 = new Stopwatch();
                    watch1.Start();//启动计时器

                    if (dlg_FudaoCodAndExtReceiveDelegate != null)
                    {
                        dlg_FudaoCodAndExtReceiveDelegate(SycDrawCmdType.Imge, FudaoCommand.SetCODSyncImgCmdStr(cmd));
                    }
                    watch1.Stop();//停止计时器
                    Console.WriteLine("SyncImage()方法返回计算结果：用时{0}毫秒", watch1.ElapsedMilliseconds);
                    break;
                case FudaoCommandType.SyncRotate:
                    if (dlg_FudaoCodAndExtReceiveDelegate != null)
                    {
                        dlg_FudaoCodAndExtReceiveDelegate(SycDrawCmdType.Rotate, FudaoCommand.SetCODSyncRotateCmdStr(cmd));
                    }
                    break;
                case FudaoCommandType.SyncDockView:
                    if (dlg_FudaoCodAndExtReceiveDelegate != null)
                    {
                        dlg_FudaoCodAndExtReceiveDelegate(SycDrawCmdType.Dock, FudaoCommand.SetCODSyncDockViewCmdStr(cmd));
                    }
                    break;
                case FudaoCommandType.Eraser:
                    if (dlg_FudaoCodAndExtReceiveDelegate != null)
                    {
                        dlg_FudaoCodAndExtReceiveDelegate(SycDrawCmdType.Eraser, FudaoCommand.SetExtEraserCmdstr(cmd));
                    }
                    break;
                case FudaoCommandType.SendQuestion:
                    if (dlg_FudaoCodAndExtReceiveDelegate != null)
                    {
                        dlg_FudaoCodAndExtReceiveDelegate(SycDrawCmdType.Question, FudaoCommand.SetExtSendQuestionCmdStr(cmd));
                    }
                    break;
                case FudaoCommandType.SendReward:
                    if (dlg_FudaoCodAndExtReceiveDelegate != null)
                    {
                        dlg_FudaoCodAndExtReceiveDelegate(SycDrawCmdType.Reward, FudaoCommand.SetEXTSendRewardCmdStr(cmd));
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 发送消息，将消息放入到队列中
        /// </summary>
        /// <param name="cmdstr"></param>
        public void SendMsg(string cmdstr)
        {
            // Without a socket manager the message is dropped; otherwise it is wrapped as a Send
            // message and queued.
            if (_socketMananger != null)
            {
                MessageFormat msgfmt = new MessageFormat();
                msgfmt.tag = MsgType.Send;
                msgfmt.msgStr = cmdstr;
                _socketMananger.AddNewSendMsg(msgfmt);
            }
        }

        /// <summary>
        /// 直接发送消息，不压入到队列中
        /// </summary>
        /// <param name="cmdstr"></param>
        public bool SendMsgDirectly(string cmdstr)
        {
            // Returns false when there is no connection, and that case is logged as a send error
            // with an empty message.
            string errormsg = "";
            bool sendres = false;
            if (_socketMananger != null)
            {
                sendres = _socketMananger.SendMsgDirectly(cmdstr, ref errormsg);
            }
            if (_ErrorMsgList.Count >= 100) { _ErrorMsgList.RemoveRange(0, _ErrorMsgList.Count - 99); }
            if (sendres == false)
            {
                _ErrorMsgList.Add("Send Error :msg = " + errormsg);
                LogManager.WriteError(errormsg);
            }
            else
            {
                _ErrorMsgList.Add("Send Success :Cmd = " + cmdstr);
            }
            return sendres;
        }
        /// <summary>
        /// 辅导中发送过来的非网络命令
        /// </summary>
        /// <param name="cmdstr"></param>
        internal void AddNewReceiveMsg(string cmdstr)
        {
            // With a connection, the string goes to the socket manager's receive handling; without
            // one, it is processed at once on the caller's thread.
            if (_socketMananger != null)
            {
                _socketMananger.AddNewReceiveMsg(cmdstr);
            }
            else
            {
                PerformReceiveCmd(cmdstr);
            }
        }
        /// <summary>
        /// 取消服务器链接
        /// </summary>
        public void Clean()
        {
            // Clean leaves _isFudaoServerRunning unchanged; paths that end the session also clear
            // it, as Dispose and the close path in the receive handler do.
            _CurUsingServerConfig = null;
            if (_socketMananger != null)
            {
                _socketMananger.OnDisConnect();
                _socketMananger = null;
            }
        }
        public void Dispose()
        {
            // Also clearing the flag makes the next FudaoSynconn call treat the client as offline.
            Clean();
            _isFudaoServerRunning = false;
        }

        
    }
}
