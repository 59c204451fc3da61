/*
 * Manages one TCP connection to the signaling server. It opens the socket, logs in with device
 * details once connected, decodes incoming protobuf frames and hands them to static delegates, and
 * keeps the link alive with heartbeats. The static singalingTcpStatueNow is written both by the
 * socket callbacks and by SingalingSynconn. SingalingSynconn is called once per loop pass and acts
 * on that state: it reconnects, sends a heartbeat at most every 20 seconds, or tears the
 * connection down after tutoring begins. A successful login reply moves teachers into
 * heartbeating, while other users send a SetTeacher request and go back to Begin.
 */
using System;
using System.Collections.Generic;
using sellaVio.Class;
using sellaVio.KitControl;
using sellaVio.Method;
using sellaVio.UI_Control;
using sellaVio.UI_Control.Ctrls;
using sellaVio.UtilityHelper;
using sellaVio.WebRTC;
using sellaVio.KitControl.CourseWare1_0;
using sellaVio.callblack;
using sellaVio.Entity;

namespace sellaVio.Class.ReWriteTCP
{
    /// <summary>
    /// 信令TCP的业务层
    /// </summary>
    class SingalingServiceManager
    {
        /// <summary>
        /// Every message type decoded in analysisReceiveBytes except SyncConnAck is forwarded
        /// through this one delegate. Subscribers must therefore check the runtime type of the
        /// object, which can be Res, SetTeacherAck, SetStudentCancel, BeginFudao, SetStudent or
        /// Closed.
        /// </summary>
        public delegate void XingLingServiceReceiveDelegate(Object instance);

        /// <summary>
        /// 星灵服务接收请求收到的回执
        /// </summary>
        public static XingLingServiceReceiveDelegate xingLingServiceReceiveDelegate;


        /// <summary>
        /// Invoked with false from the receive handler on a socket error, but only while
        /// Global.g_CurDrawBoard is null.
        /// </summary>
        public delegate void XingLingTeacherStatueDelegate(bool statue);
        /// <summary>
        /// Teacher应答讲课人状态
        /// </summary>
        public static XingLingTeacherStatueDelegate xingLingTeacherStatueDelegate;

        public delegate void XingLingLoginStatusDelegate(bool loginResult,string reason);
        /// <summary>
        /// 信令登录服务器状态
        /// </summary>
        public static XingLingLoginStatusDelegate xingLingLoginFailDelegate;

        public delegate void XingLingSetTeacherAckDelegate(Signalingproto.SetTeacherAck.Result reason);
        /// <summary>
        /// Teacher请求是否成功
        /// </summary>
        public static XingLingSetTeacherAckDelegate xingLingSetTeacherAckDelegate;

        public delegate void XingLingSetStudentDelegate(Signalingproto.SetStudent studentMsg);
        /// <summary>
        /// 接收其他学生的授课状态
        /// </summary>
        public static XingLingSetStudentDelegate xingLingSetStudentDelegate;

        public delegate void XingLingSetStudentCancelDelegate(Signalingproto.SetStudentCancel cancelReason);
        /// <summary>
        /// 收到其他学生的停止讲课的信息
        /// </summary>
        public static XingLingSetStudentCancelDelegate xingLingSetStudentCancelDelegate;

        public delegate void XingLingBeginFudaoDelegate(Signalingproto.BeginFudao beginFudaoMsg);
        /// <summary>
        /// 收到信令服务器下发的开始授课
        /// </summary>
        public static XingLingBeginFudaoDelegate xingLingBeginFudaoDelegate;

        public delegate void XingLingServerClosedClientDelegate(Signalingproto.Closed closedReason);
        /// <summary>
        /// FudaoServer已经断开连接
        /// </summary>
        public static XingLingServerClosedClientDelegate xingLingServerClosedClientDelegate;

        public delegate void ReciveBeginFudaoPageNum(Signalingproto.BeginFudao beginfudao);
        /// <summary>
        /// Invoked right after xingLingServiceReceiveDelegate when a BeginFudao message arrives,
        /// and only in the branch where that delegate is set.
        /// </summary>
        public static ReciveBeginFudaoPageNum ReciveBeginFudaoPageNumDelegate;
        

        /// <summary>
        /// 标识该实例是否在运行
        /// </summary>
        private bool _isFudaoServerRunning = false;

        /// <summary>
        /// Replaced on every connect attempt. Each path that drops it calls OnDisConnect first and
        /// then sets it to null, and SendMsgDirectly treats null as unable to send.
        /// </summary>
        private SocketManager _socketManager = null;

        /// <summary>
        /// Time of the last heartbeat sent from the Nomal state; SingalingSynconn compares it
        /// against SynConnTimeMinus to throttle heartbeats.
        /// </summary>
        private DateTime _LastSendSynconnTime = DateTime.Now;

        //向Fudaoserver发出停止请求授课时间
        private DateTime _cancelRequestTeacherTime = DateTime.Now;

        /// <summary>
        /// Static and written by the connect callback, the receive callback, analysisReceiveBytes,
        /// SingalingSynconn and Dispose. Whichever writes last decides what the next
        /// SingalingSynconn pass does.
        /// </summary>
        public static TcpStatue.TcpWorkStatue singalingTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
        /// <summary>
        /// 标识信令服务是否在运行
        /// </summary>
        private bool isSingalingServiceRunning = false;

        /// <summary>
        /// Holds the encoded SetTeacher command that is built after a successful login by a user
        /// who is not a teacher.
        /// </summary>
        private byte[] teacherBytes;

        /// <summary>
        /// Gets one entry per send attempt, whether it succeeds or fails; this class only ever adds
        /// to it.
        /// </summary>
        private List<string> _ErrorMsgList = new List<string>();

        /// <summary>
        /// 标识是否收到信令服务器发过来的servier关闭客户端请求
        /// </summary>
        private bool singalingTCPclosed = false;

        /// <summary>
        /// Minimum gap in milliseconds between heartbeats in the Nomal state: 20000 ms, which is 20
        /// seconds.
        /// </summary>
        private double SynConnTimeMinus = 20000;

        public SingalingServiceManager()
        {
        }

        //单例对象
        private static SingalingServiceManager _instance = null;
        /// <summary>
        /// Creates the instance lazily on first read, without locking. The setter can replace the
        /// instance or clear it, and after a null is set the next read builds a fresh one.
        /// </summary>
        public static SingalingServiceManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SingalingServiceManager();
                }
                return _instance;
            }
            set { _instance = value; }
        }

        /// <summary>
        /// Stores the teacher ID in Global.g_teacherID, which is sent in the SetTeacher request
        /// after login, then resets the state to Begin and starts connecting.
        /// </summary>
        public void ConnectTeacher(string teacherID)
        {
            Global.g_teacherID = teacherID;

            singalingTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
            StartConnectSingnalingServer(NetWorkHelper.GetXingLingServiceIP(), NetWorkHelper.GetXingLingServicePort());
        }

        /// <summary>
        /// 主动连接师生的时候，需要使用
        /// </summary>
        public void StartConnectSingnalingServer(string ip, int port)
        {
            // Any previous connection is disconnected and dropped first, so only one socket
            // manager is alive at a time.
            if (_socketManager != null)
            {
                _socketManager.OnDisConnect();
                _socketManager = null;
                isSingalingServiceRunning = false;
            }
            _socketManager = new SocketManager(ip, port);
            // Both handlers are attached before Start, so the connect result and any received data
            // reach this class.
            _socketManager.OnConnectedEvent += new SocketManager.OnEventCompletedHanlder(_socketManager_OnConnectedEvent);
            _socketManager.OnReceiveCompletedEvent += new SocketManager.OnEventCompletedHanlder(_socketManager_OnReceiveCompleteEvent);
            _socketManager.Start();
            // Running stays false until _socketManager_OnConnectedEvent reports a successful
            // connection.
            isSingalingServiceRunning = false;
        }


        /// <summary>
        /// On error, resets the state to Begin so a teacher's next SingalingSynconn pass
        /// reconnects. On success, marks ConnectEnd and sends a LoginInfo carrying the session id
        /// and device details. The server answers with a Res message, which analysisReceiveBytes
        /// handles.
        /// </summary>
        private void _socketManager_OnConnectedEvent(ReWriteMsgFormat msg)
        {
            if (msg.tag == ReWriteMsgFormat.ReWriteMsgType.Error)
            {
                Console.WriteLine("在此IP及ports情况下，连接失败，请尝试其它的IP");
                isSingalingServiceRunning = false;
                singalingTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;

                return;
            }

            //连接成功
            Console.WriteLine("连接服务器成功");

            //设置当前能正常通行
            isSingalingServiceRunning = true;

            singalingTcpStatueNow = TcpStatue.TcpWorkStatue.ConnectEnd;


            //发送登录请求
            Signalingproto.LoginInfo loginInfo = new Signalingproto.LoginInfo();
            loginInfo.bpSid = Global.g_oLoginResponseData.sid;
            loginInfo.Version = 1;

            Signalingproto.DeviceInfo deviceINfo = new Signalingproto.DeviceInfo();
            loginInfo.deviceInfo = deviceINfo;

            //Windows主机
            loginInfo.deviceInfo.os = Signalingproto.DeviceInfo.Os.Windows;
            loginInfo.deviceInfo.Model = Utility.GetDeviceModelType();
            loginInfo.deviceInfo.appVersion = Utility.GetAppVersion().ToString();
            loginInfo.deviceInfo.systemVersion = Utility.GetOSName();
            loginInfo.deviceInfo.hardwareId = Utility.GetCpuID();

            // A null network status falls back to a fixed wired-network description.
            if (Utility.GetDeviceNetStatus() != null)
            {
                loginInfo.deviceInfo.Network = Utility.GetDeviceNetStatus();
            }
            else
            {
                loginInfo.deviceInfo.Network = "使用有线网络";
            }
            loginInfo.deviceInfo.appName = string.Format("fudao");
            loginInfo.deviceInfo.extraInfo = null;
            Console.WriteLine(string.Format("设备信息：{0}#{1}#{2}#{3}#{4}#{5}#{6}#{7}", loginInfo.deviceInfo.os, loginInfo.deviceInfo.Model, loginInfo.deviceInfo.appVersion, loginInfo.deviceInfo.systemVersion, loginInfo.deviceInfo.hardwareId, loginInfo.deviceInfo.Network, loginInfo.deviceInfo.appName, loginInfo.deviceInfo.extraInfo));

            // Sent directly rather than queued; the reply arrives as MessageTypeRes.
            SendMsgDirectly(SingalingServiceCommand.GetLoginInfoCmdBytes(loginInfo));
        }

        /// <summary>
        /// Handles three cases. Received data with bytes is decoded. A Receive tag with null bytes
        /// is taken as the server closing and sets ConnectAgain. An Error tag stops the running
        /// flag and also sets ConnectAgain, so the next SingalingSynconn pass reconnects.
        /// </summary>
        private void _socketManager_OnReceiveCompleteEvent(ReWriteMsgFormat msg)
        {
            //接收数据
            if (msg.tag == ReWriteMsgFormat.ReWriteMsgType.Receive && msg.msgBytes != null)
            {
                analysisReceiveBytes(msg.msgBytes);
            }
            else if (msg.tag == ReWriteMsgFormat.ReWriteMsgType.Receive && msg.msgBytes == null)
            {
                singalingTCPclosed = true;

                singalingTcpStatueNow = TcpStatue.TcpWorkStatue.ConnectAgain;

            }
            else if (msg.tag == ReWriteMsgFormat.ReWriteMsgType.Error)
            {
                Console.WriteLine("msg={0}", msg);
                if (Global.g_CurDrawBoard == null)
                {
                    xingLingTeacherStatueDelegate.Invoke(false);
                }

                isSingalingServiceRunning = false;

                singalingTcpStatueNow = TcpStatue.TcpWorkStatue.ConnectAgain;
            }

        }

        /// <summary>
        /// 每一次循环执行一次即可
        /// </summary>
        public void SingalingSynconn()
        {
            // Intended to run once per loop pass; it does at most one step of work, and which step
            // depends only on the current state.
            Console.WriteLine("信令服务是否在运行 ={0}，当前信令TCP状态={1}", isSingalingServiceRunning, singalingTcpStatueNow);
            // In Begin, only teachers reconnect. Nomal sends throttled heartbeats, ConnectAgain
            // reconnects, and End acts by user role. ConnectEnd and any other state fall to the
            // default case and wait for the socket callbacks to move the state on.
            switch (singalingTcpStatueNow)
            {
                case TcpStatue.TcpWorkStatue.Begin:

                    if (Global.utype != UserType.teacher)
                    {
                        return;
                    }

                    if (_socketManager != null)
                    {
                        _socketManager.OnDisConnect();
                        _socketManager = null;
                    }
                    StartConnectSingnalingServer(NetWorkHelper.GetXingLingServiceIP(), NetWorkHelper.GetXingLingServicePort());

                    // The state then waits in ConnectEnd until the connect callback or the login
                    // reply moves it on.
                    singalingTcpStatueNow = TcpStatue.TcpWorkStatue.ConnectEnd;

                    break;
                case TcpStatue.TcpWorkStatue.Nomal:

                    // Example: with the last heartbeat at 10:00:00, a call at 10:00:15 gives
                    // 15000, which is below 20000, so it returns. A call at 10:00:21 gives 21000,
                    // so a heartbeat is sent and the timestamp is reset.
                    double diffs = TimeHelper.GetTwoTimeDiffMS(_LastSendSynconnTime, DateTime.Now);

                    if (diffs < SynConnTimeMinus)
                    {
                        return;
                    }

                    Signalingproto.SyncConn syncConn = new Signalingproto.SyncConn();
                    // Delay carries the round-trip time measured from the previous SyncConnAck.
                    // clientTs is echoed back by the ack so the next delay can be measured.
                    syncConn.Delay = (int)Global.g_syncConnDelay;
                    syncConn.clientTs = TimeHelper.GetTimeStampMs(DateTime.Now);

                    SendMsgDirectly(SingalingServiceCommand.GetSyncConnCmdBytes(syncConn));
                    _LastSendSynconnTime = DateTime.Now;

                    break;
                case TcpStatue.TcpWorkStatue.ConnectAgain:
                    if (_socketManager != null)
                    {
                        _socketManager.OnDisConnect();
                        _socketManager = null;
                    }
                    // Set before connecting, so a connect result that arrives at once is not overwritten.
                    singalingTcpStatueNow = TcpStatue.TcpWorkStatue.ConnectEnd;
                    StartConnectSingnalingServer(NetWorkHelper.GetXingLingServiceIP(), NetWorkHelper.GetXingLingServicePort());
                    break;
                case TcpStatue.TcpWorkStatue.End:
                    // Students and parents close the connection once tutoring has begun and go
                    // back to Begin. Because Begin returns early for anyone who is not a teacher,
                    // the loop then idles until a connect method is called again.
                    if (Global.utype == UserType.student || Global.utype == UserType.parent)
                    {
                        //授课完成，准备删除
                        Global.g_xingLingLoginSucc = false;
                        SingalingServiceManager.Instance.Dispose(); //一次推送尝试完成之后，需要关闭连接，等待下一次推送

                        //这就说明可以继续下一个请求，更改状态开启下次请求，这样更符合实际需求。
                        singalingTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;

                    }
                    else if (Global.utype == UserType.teacher)
                    {
                        // Teachers send one heartbeat at once and return to Nomal.
                        // _LastSendSynconnTime is not updated here, so the next Nomal pass
                        // measures from the previous heartbeat.
                        Signalingproto.SyncConn syncConn2 = new Signalingproto.SyncConn();
                        syncConn2.Delay = (int)Global.g_syncConnDelay;
                        syncConn2.clientTs = TimeHelper.GetTimeStampMs(DateTime.Now);

                        SendMsgDirectly(SingalingServiceCommand.GetSyncConnCmdBytes(syncConn2));
                        singalingTcpStatueNow = TcpStatue.TcpWorkStatue.Nomal;
                    }
                    else
                    {
                        singalingTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 直接发送，不用排队
        /// </summary>
        public bool SendMsgDirectly(byte[] cmdBytes)
        {
            // Returns false when no socket manager exists or when the send throws. In both cases
            // the failure is still logged with error_msg, which stays empty unless the socket
            // manager filled it.
            string error_msg = "";
            bool isSend = false;
            if (_socketManager != null)
            {
                try
                {
                    isSend = _socketManager.SendMsgDirectly(cmdBytes, ref error_msg);
                }
                catch (Exception ex)
                {
                    isSingalingServiceRunning = false;
                    LogManager.WriteError(" SendMsgDirectly  " + ex.Message, ex);
                }
            }
            if (isSend == false)
            {
                _ErrorMsgList.Add("Send Error :msg = " + error_msg);
                LogManager.WriteError(error_msg);
            }
            else
            {
                // The first three bytes are logged as the service, group and type header fields,
                // followed by the length of the whole command array.
                _ErrorMsgList.Add("Send Success :cmd_service=" + cmdBytes[0] + ",cmd_group=" + cmdBytes[1] + ",cmd_type=" + cmdBytes[2] + "cmd_bodylen=" + cmdBytes.Length);
            }
            return isSend;
        }



        /// <summary>
        /// 解析接收的数据
        /// </summary>
        /// <param name="cmdBytes"></param>
        public void analysisReceiveBytes(byte[] cmdBytes)
        {
            // A null buffer is ignored with no state change.
            if (cmdBytes == null)
            {
                return;
            }
            // SingalingServiceCommand splits the buffer into a command type and a body. The switch
            // decodes the body by type, and unlisted types are ignored.
            SingalingServiceCommand reference1 = new SingalingServiceCommand(cmdBytes);
            switch (reference1.CmdType)
            {
                case Signalingproto.MessageTypeCode.MessageTypeRes:
                    Signalingproto.Res resProtobuf = new Signalingproto.Res();
                    resProtobuf = ProtobufHelper.bytesToObject<Signalingproto.Res>(reference1.CmdBodyBytes);
                    // Res is treated as the login reply. On success, teachers move to Nomal
                    // heartbeating and everyone else moves to Begin. On failure the state returns
                    // to Begin, which for a teacher means a reconnect on the next loop pass.
                    if (resProtobuf.result == Signalingproto.Res.Result.ResultSucceed)
                    {
                        Global.g_xingLingLoginSucc = true;
                        isSingalingServiceRunning = true;

                        if (Global.utype == UserType.teacher)
                        {
                            singalingTcpStatueNow = TcpStatue.TcpWorkStatue.Nomal;
                        }
                        else
                        {
                            singalingTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
                        }

                    }
                    else
                    {
                        Global.g_xingLingLoginSucc = false;
                        isSingalingServiceRunning = false;
                        singalingTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
                    }

                    //设置讲课人
                    if (resProtobuf.result == Signalingproto.Res.Result.ResultSucceed && Global.utype != UserType.teacher)
                    {
                        Signalingproto.SetTeacher setTeacher = new Signalingproto.SetTeacher();
                        setTeacher.teacherId = Global.g_teacherID;
                        setTeacher.stuRealName = Global.g_oLoginResponseData.RealName_ADD;

                        teacherBytes = SingalingServiceCommand.GetSetTeacherCmdBytes(setTeacher);
                        bool isSendTeacher = SendMsgDirectly(teacherBytes);

                        if (isSendTeacher)
                        {
                            Console.WriteLine("Send connecting teacher SUCCESS");
                        }
                        else
                        {
                            Console.WriteLine("Send connecting teacher FAILED");
                        }
                    }


                    // The Res object is forwarded whether the login succeeded or failed.
                    if (xingLingServiceReceiveDelegate != null)
                    {
                        xingLingServiceReceiveDelegate.Invoke(resProtobuf);
                    }

                    break;

                case Signalingproto.MessageTypeCode.MessageTypeSetTeacherAck:

                    Signalingproto.SetTeacherAck setTeacherAckObject = new Signalingproto.SetTeacherAck();
                    setTeacherAckObject = ProtobufHelper.bytesToObject<Signalingproto.SetTeacherAck>(reference1.CmdBodyBytes);
                    if (setTeacherAckObject == null)
                    {
                        return;
                    }
                    if (xingLingServiceReceiveDelegate != null)
                    {
                        xingLingServiceReceiveDelegate.Invoke(setTeacherAckObject);
                    }
                    break;

                case Signalingproto.MessageTypeCode.MessageTypeSetStudentCancel:
                    // Ignored while the local drawing board exists, so a cancel cannot interrupt
                    // this client's own session.
                    if (null != Global.g_CurDrawBoard)
                    {
                        //如果我自己开始讲课了，而又收到教师停止讲课的请求，是不应相应的。
                        return;
                    }

                    Signalingproto.SetStudentCancel setStudentCancelProtobuf = new Signalingproto.SetStudentCancel();
                    setStudentCancelProtobuf = ProtobufHelper.bytesToObject<Signalingproto.SetStudentCancel>(reference1.CmdBodyBytes);
                    if (setStudentCancelProtobuf == null)
                    {
                        return;
                    }
                    if (xingLingServiceReceiveDelegate != null)
                    {
                        xingLingServiceReceiveDelegate.Invoke(setStudentCancelProtobuf);
                    }

                    break;
                case Signalingproto.MessageTypeCode.MessageTypeSyncConnAck:

                    Signalingproto.SyncConnAck syncConnAckProtoBuf = new Signalingproto.SyncConnAck();
                    syncConnAckProtoBuf = ProtobufHelper.bytesToObject<Signalingproto.SyncConnAck>(reference1.CmdBodyBytes);
                    if (syncConnAckProtoBuf == null)
                    {
                        return;
                    }
                    // A heartbeat acknowledgement puts the state back into Nomal.
                    singalingTcpStatueNow = TcpStatue.TcpWorkStatue.Nomal;
                    // Example: a heartbeat stamped 1,000,000 ms whose ack is handled at 1,000,180
                    // ms gives g_syncConnDelay = 180. That value is reported in the next SyncConn.
                    Global.g_syncConnDelay = TimeHelper.GetTimeStampMs(DateTime.Now) - syncConnAckProtoBuf.clientTs;
                    break;

                case Signalingproto.MessageTypeCode.MessageTypeBeginFudao:
                    Signalingproto.BeginFudao beginFudaoProtoBuf = new Signalingproto.BeginFudao();
                    beginFudaoProtoBuf = ProtobufHelper.bytesToObject<Signalingproto.BeginFudao>(reference1.CmdBodyBytes);
                    if (beginFudaoProtoBuf == null)
                    {
                        return;
                    }
                    //这一段就不再需要了，一授课就退出这个线程循环
                    singalingTcpStatueNow = TcpStatue.TcpWorkStatue.End;

                    //更改开始授课时间
                    Global.g_fudaoBeginTime = DateTime.Now;

                    if (xingLingServiceReceiveDelegate != null)
                    {
                        xingLingServiceReceiveDelegate.Invoke(beginFudaoProtoBuf);
                        ReciveBeginFudaoPageNumDelegate.Invoke(beginFudaoProtoBuf);
                    }

                    break;
                case Signalingproto.MessageTypeCode.MessageTypeSetSetStudent:
                    // Ignored while the local drawing board exists.
                    if (null != Global.g_CurDrawBoard)
                    {
                        //如果我自己开始讲课了，就不再响应。
                        return;
                    }

                    Signalingproto.SetStudent setStudentProtobuf = new Signalingproto.SetStudent();
                    setStudentProtobuf = ProtobufHelper.bytesToObject<Signalingproto.SetStudent>(reference1.CmdBodyBytes);
                    if (setStudentProtobuf == null)
                    {
                        return;
                    }
                    if (xingLingServiceReceiveDelegate != null)
                    {
                        xingLingServiceReceiveDelegate.Invoke(setStudentProtobuf);
                    }

                    break;


                case Signalingproto.MessageTypeCode.MessageTypeClosed:
                    //Fudao SErver跟客户端互动
                    singalingTCPclosed = true;

                    // The state is set to ConnectEnd before the body is decoded. So even when
                    // decoding fails or the drawing board exists, the loop stops heartbeating and
                    // does not reconnect on its own.
                    singalingTcpStatueNow = TcpStatue.TcpWorkStatue.ConnectEnd;

                    Signalingproto.Closed closedProtoBuf = new Signalingproto.Closed();
                    closedProtoBuf = ProtobufHelper.bytesToObject<Signalingproto.Closed>(reference1.CmdBodyBytes);
                    if (closedProtoBuf == null)
                    {
                        return;
                    }
                    if (null != Global.g_CurDrawBoard)
                    {
                        //如果我自己开始讲课了，就不再响应。
                        return;
                    }
                    if (xingLingServiceReceiveDelegate != null)
                    {
                        xingLingServiceReceiveDelegate.Invoke(closedProtoBuf);
                    }

                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// 用于request的释放
        /// </summary>
        public void Dispose()
        {
            //服务实例需要释放TCP
            if (_socketManager != null)
            {
                // Besides closing the socket, clears the closed flag, the running flag and the
                // global login flag, and resets the state to Begin. The End state calls this for
                // students and parents.
                _socketManager.OnDisConnect();
                _socketManager = null;
            }
            singalingTCPclosed = false;
            isSingalingServiceRunning = false;
            Global.g_xingLingLoginSucc = false;
            singalingTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;

        }

    }
}
