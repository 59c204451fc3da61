/*
 * Wraps one IPv4 TCP client connection: it connects and receives asynchronously, and two
 * thread-pool workers handle sending and framing. Outgoing messages are queued by AddNewSendMsg,
 * and the send worker writes them in order with a blocking Send. Each received chunk is copied
 * into a byte queue. The receive worker cuts that queue into frames of an 8-byte header plus a
 * body whose length is in header bytes 4–7, and raises OnReceiveCompletedEvent for each frame.
 * Both queues and workers are created only after a successful connect, so sends and received bytes
 * before then are dropped. OnDisConnect clears the worker flags, signals their wait handles, and
 * shuts down and closes the socket.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using TalveLix.Log;

namespace sellaVio.Class.ReWriteTCP
{
    /// <summary>
    /// TCP连接管理类
    /// </summary>
    class SocketManager
    {
        /// <summary>
        /// Created once in the constructor and closed by OnDisConnect; because it is readonly and a
        /// closed socket cannot be reused, reconnecting needs a new SocketManager.
        /// </summary>
        private readonly Socket _socket;
        private readonly EndPoint _endPoint;
        /// <summary>
        /// Used only for the connect; receiving uses a separate SocketAsyncEventArgs built in
        /// OnConnectedCompleted.
        /// </summary>
        private readonly SocketAsyncEventArgs _saea;
        /// <summary>
        /// Static, so it applies to every instance; it sizes both the socket receive buffer and the
        /// per-connection receive buffer allocated at connect time.
        /// </summary>
        public static int ReceiveBufferSize = 65535;
        public object receiveLockobj = new object();
        #region OnEvent
        public delegate void OnEventCompletedHanlder(ReWriteMsgFormat Msg);
        /// <summary>
        /// 当连接成功的时候回调。
        /// </summary>
        public event OnEventCompletedHanlder OnConnectedEvent;
        /// <summary>
        /// 当消息收到完整以后回调
        /// </summary>
        public event OnEventCompletedHanlder OnReceiveCompletedEvent;
        /// <summary>
        /// 当数据发送后回调
        /// </summary>
        public event OnEventCompletedHanlder OnSendCompletedEvent;
        #endregion
      
        #region 构造函数
        /// <summary>
        /// Only prepares objects; no network traffic happens until Start. IPAddress.Parse accepts
        /// only a literal address and throws on a host name or bad text.
        /// </summary>
        public SocketManager(string ip, int port)
        {
            Console.WriteLine(string.Format("ip={0},port={1}",ip,port));
            _socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            _socket.ReceiveBufferSize = ReceiveBufferSize;
            var address = IPAddress.Parse(ip);
            _endPoint = new IPEndPoint(address, port);

            // ReceiveTimeout governs only synchronous Receive calls, and this class reads with
            // ReceiveAsync, so the 1 ms value does not shorten its reads.
            _socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 1);
            //创建异步连接对象
            _saea = new SocketAsyncEventArgs() { RemoteEndPoint = _endPoint };
            _saea.Completed += OnConnectedCompleted;
        }
        #endregion
        #region Start
     
        /// <summary>
        /// 发起异步连接；连接无法发起时返回false
        /// </summary>
        public bool Start()
        {
            // Returning true means the connect was started, not that it succeeded; the outcome
            // arrives through OnConnectedEvent with a Success or Error tag.
            try
            {
                // ConnectAsync returns false when the connect completed at once; Completed is not
                // raised then, so the completion handler runs here.
                if (!_socket.ConnectAsync(_saea))
                {
                    OnConnectedCompleted(_socket, _saea);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogManager.WriteError("SocketManager.Start发起连接失败 ex= " + ex.Message, ex);
                return false;
            }
        }
        #endregion
        #region Connected
        /// <summary>
        /// Runs once per connect attempt, from Start or from the socket's Completed event. On
        /// success it builds the receive machinery and issues the first receive. In both cases it
        /// raises OnConnectedEvent.
        /// </summary>
        private void OnConnectedCompleted(object sender, SocketAsyncEventArgs e)
        {
            ReWriteMsgFormat obj = new ReWriteMsgFormat();
            if (e.SocketError == SocketError.Success)
            {
                
                //connection success!
                //绑定接受消息的回调函数
                var sktClient = sender as Socket;
                var ipstr = GetIpRemote(sktClient);
                obj.msgHint=  string.Format("连接服务器[{0}]成功！",ipstr);
                // On success ipStr holds the local endpoint, while msgHint names the remote one.
                obj.ipStr = sktClient.LocalEndPoint.ToString();
                obj.tag = ReWriteMsgFormat.ReWriteMsgType.Success;
                // This receive argument object and its buffer are reused for every later
                // ReceiveAsync on the connection.
                var saea = new SocketAsyncEventArgs();
                var bytebuffer = new byte[ReceiveBufferSize];
                saea.SetBuffer(bytebuffer, 0, bytebuffer.Length);
                saea.Completed += OnReceiveCompleted;
                saea.RemoteEndPoint = _endPoint;
                _socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 1);
                // Both workers must start before the first receive, because AddNewReceiveMsg drops
                // bytes while _receivedEnabled is still false and the queue does not exist yet.
                StartSendMsgThread();
                StartReceiveThread();
                // A synchronous completion does not raise Completed, so the handler is called
                // directly.
                if (!_socket.ReceiveAsync(saea))
                {
                    OnReceiveCompleted(_socket, saea);
                }
              
            }
            else
            {
                obj.msgHint = string.Format("连接服务器server={2}失败，Enum={0} Code={1}!", e.SocketError.ToString(), (int)e.SocketError,_endPoint.ToString());
                obj.ipStr = "";
                obj.tag = ReWriteMsgFormat.ReWriteMsgType.Error;
            }
            Console.WriteLine(obj.msgHint);
            if (OnConnectedEvent != null)
            {
                OnConnectedEvent(obj);
            }
        }
        /// <summary>
        /// Returns "" for a null socket, an unset remote endpoint, or an exception, which is
        /// logged, so callers can format the result without checks.
        /// </summary>
        private string GetIpRemote(Socket socket)
        {
            if (socket == null) return "";
            try
            {
                if (socket.RemoteEndPoint == null) return "";
                return socket.RemoteEndPoint.ToString();
            }
            catch (Exception ex)
            {
                LogManager.WriteError("获取远程地址失败 ex= " + ex.Message,ex);
            }

            return "";
        }
        #endregion
        #region Received
        /// <summary>
        /// Handles one receive completion. Data is queued for the framing worker and the next
        /// receive is issued; every other outcome raises OnReceiveCompletedEvent once and issues no
        /// further receive.
        /// </summary>
        private  void OnReceiveCompleted(object sender, SocketAsyncEventArgs e)
        {
            //接受消息的回调函数
            ReWriteMsgFormat obj = new ReWriteMsgFormat();
            try
            {
                // A pending receive ended by closing the socket reports OperationAborted; that
                // local disconnect is ignored without raising an event.
                if (e.SocketError == SocketError.OperationAborted)
                {
                    //本机断开与服务端的连接,主动断开的事件，不需要TCP心跳重连
                    return;
                }
                var sktRecvived = sender as Socket;

                //判断传来消息的长度
                if (e.SocketError == SocketError.Success && e.BytesTransferred > 0)
                {
                  
                    var ipstr = GetIpRemote(sktRecvived);
                    //接受到消息
                    var byteCount = e.BytesTransferred;
                    var resultbuffer = e.Buffer;
                    //切断数据
                    var realbytes = new byte[byteCount];
                    // The copy is needed because e.Buffer is overwritten by the next ReceiveAsync.
                    Buffer.BlockCopy(resultbuffer, 0, realbytes, 0, byteCount);
                    obj.msgBytes = realbytes;
                    obj.ipStr = ipstr;
                    obj.tag = ReWriteMsgFormat.ReWriteMsgType.Receive;
                    // Only the raw bytes leave here; obj is not raised, and complete messages are
                    // assembled and raised by the receive worker.
                    AddNewReceiveMsg(obj.msgBytes);
                    //继续监听服务器消息
                    if (!sktRecvived.ReceiveAsync(e))
                    {
                        // A synchronous completion is pushed to the thread pool rather than
                        // handled recursively, so a fast stream of data cannot keep deepening this
                        // call stack.
                        ThreadPool.QueueUserWorkItem(delegate { OnReceiveCompleted(sender, e); });
                    }
                }
                else
                {
                    // Reset with zero bytes is reported with the Handler tag.
                    if (e.SocketError == SocketError.ConnectionReset && e.BytesTransferred == 0)
                    {
                        obj.msgHint = "服务器已经断开连接";
                        obj.ipStr = GetIpRemote(sktRecvived);
                        obj.tag = ReWriteMsgFormat.ReWriteMsgType.Handler;
                    }else if (e.SocketError == SocketError.Success && e.BytesTransferred == 0)
                    {
                        //服务器主动断开了连接
                        obj.msgHint = "服务器TCP主动断开";
                        obj.ipStr = GetIpRemote(sktRecvived);
                        // A graceful close by the server is tagged Receive but carries only
                        // msgHint and no msgBytes, so subscribers must tell it apart from a data
                        // frame.
                        obj.tag = ReWriteMsgFormat.ReWriteMsgType.Receive;
                    }
                    else
                    {
                        obj.msgHint=string.Format("未知状态，{0} ,code = {1}", e.SocketError.ToString(), (int)e.SocketError);
                        obj.ipStr = GetIpRemote(sktRecvived);
                        obj.tag = ReWriteMsgFormat.ReWriteMsgType.Error;
                    }
                    if (OnReceiveCompletedEvent != null)
                    {
                        OnReceiveCompletedEvent(obj);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during handling is reported as an Error event and logged. No new
                // receive is issued, so receiving stops.
                obj.msgHint = "OnReceiveCompleted Exception =>" + ex.Message ;
                obj.ipStr = "";
                obj.tag = ReWriteMsgFormat.ReWriteMsgType.Error;
                if (OnReceiveCompletedEvent != null)
                {
                    OnReceiveCompletedEvent(obj);
                }
                LogManager.WriteError("接受消息的回调函数:OnReceiveCompleted" + ex.Message,ex);
            }
            
        }
        /// <summary>
        /// 复制TCP数据头
        /// </summary>
        /// <param name="bytesource"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        private byte[] copyTcpHeader(byte[] bytesource, int num)
        {
            // Returns null when either the source or num is below 8, otherwise the first num
            // bytes. A 5-byte command gives null, and callers then show all 5 bytes.
            if (bytesource.Length < 8 | num < 8)
            {
                return null;
            }
            byte[] result = new byte[num];
            Array.Copy(bytesource, 0, result, 0, num);//剪贴发送的数据到指定buff
            return result;
        }
        #endregion
        #region Send Thread
        /// <summary>
        /// 发送线程为独立线程，但是SendMsg是供外部调用的。 发送消息的方法，会遵守先来后发的规则处理
        /// </summary>
        /// <param name="cmdbytes"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool SendMsgDirectly(byte[] cmdbytes, ref string msg)
        {
            // Used by the send worker. Returns true once Send is called, and false when Poll
            // reports not writable or an exception occurs. On failure msg receives a text with the
            // command's first 8 bytes.
            if (_socket != null)
            {
                
                try
                {

                    // A timeout of -1 makes Poll block until the socket is writable or fails, so
                    // the send worker can stall here on a congested connection.
                    bool canWrite = _socket.Poll(-1, SelectMode.SelectWrite);
                    if (canWrite)
                    {
                        _socket.Send(cmdbytes);//发送指令
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                    
                }
                catch (Exception e)
                {
                    //不足8字节的指令没有完整的头，显示其全部字节
                    var splitbytes = copyTcpHeader(cmdbytes, 8) ?? cmdbytes;
                    // string.Join over a byte array prints decimal values, so a header appears as
                    // numbers like "1 2 0 0 0 0 0 16".
                    msg = string.Format("指令：{0} 发送失败! 异常消息：{1}", string.Join(" ", splitbytes), e.Message);
                }
            }
            else
            {
                var splitbytes = copyTcpHeader(cmdbytes, 8) ?? cmdbytes;
                msg = string.Format("指令：{0} 发送失败! 异常消息：socket为空或离线", string.Join(" ", splitbytes));
            }
           

            return false;
        }

        #region 发送消息队列和操作函数
        /// <summary>
        /// Volatile because the send worker reads it without holding _sendSync.
        /// </summary>
        private volatile bool _sendEnabled;
        //发送消息队列
        private Queue<ReWriteMsgFormat> _sendQueue;
        //发送消息队列锁定
        private object _sendSync;
        // 信号事件（阻止、执行）
        private AutoResetEvent _sendWaitHandle;

        /// <summary>
        /// Counts under _sendSync so the worker sees a consistent count while AddNewSendMsg
        /// enqueues from other threads.
        /// </summary>
        private int SendQCount
        {
            get 
            {
                bool lockTaken = false;
                int ret;
                try
                {
                    Monitor.Enter(_sendSync, ref lockTaken);
                    ret = _sendQueue.Count;
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(_sendSync);
                    }
                }
                return ret;
                
            }
        }
        /// <summary>
        /// 出发送队列
        /// </summary>
        private ReWriteMsgFormat SendDequeue()
        {
            // Returns null instead of throwing when the queue is empty, for example after
            // OnDisConnect wakes the worker.
            bool lockTaken = false;
            ReWriteMsgFormat ret;
            try
            {
                Monitor.Enter(_sendSync, ref lockTaken);
                ret = _sendQueue.Count > 0 ? _sendQueue.Dequeue() : null;
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(_sendSync);
                }
            }
            return ret;
        }
        
        /// <summary>
        /// 此函数为独立线程，从发送队列中逐步执行每一个命令到TCP.Send。
        /// 此线程通过socket.Send 执行发送队列中元素。把同步的post转为异步，此线程为异步发送的执行和处理函数。
        /// </summary>
        private void StartSendMsgThread()
        {
            // Each call makes a fresh queue, lock and handle. It must run before AddNewSendMsg can
            // accept anything, and it runs only from a successful connect.
            _sendEnabled = true;
            _sendQueue = new Queue<ReWriteMsgFormat>();
            // The queue's SyncRoot serves as the lock object shared by SendQCount, SendDequeue and
            // AddNewSendMsg.
            _sendSync = ((ICollection)_sendQueue).SyncRoot;
            _sendWaitHandle = new AutoResetEvent(false);
            ThreadPool.QueueUserWorkItem(state =>
            {
                while (_sendEnabled)
                {
                    AutoResetEvent sendHandle = _sendWaitHandle;
                    // The worker waits only when the queue is empty. A Set made while it was
                    // sending stays latched in the auto-reset event, so a message enqueued during
                    // a send is not left waiting.
                    if (SendQCount == 0 && sendHandle != null)
                    {
                        sendHandle.WaitOne();
                    }
                    
                    ReWriteMsgFormat frmObj = null;
                    try
                    {
                        frmObj = SendDequeue();
                    }
                    finally
                    {
                        if (frmObj != null)
                        {
                            // The result is written into the caller's queued object: its tag
                            // becomes Success or Error, and errormsg receives the failure text
                            // through the ref.
                            if (SendMsgDirectly(frmObj.msgBytes, ref frmObj.errormsg))
                            {
                                frmObj.tag = ReWriteMsgFormat.ReWriteMsgType.Success;
                            }
                            else
                            {
                                frmObj.tag = ReWriteMsgFormat.ReWriteMsgType.Error;
                                
                            }
                        }
                        else
                        {
                            // An empty dequeue, for example after OnDisConnect's Set, pauses 200
                            // ms before the loop rechecks _sendEnabled.
                            Thread.Sleep(200);
                        }
                    }
                }
            });

        }
        /// <summary>
        /// 发送消息的方法
        /// 会遵守先来后发的规则处理
        /// </summary>
        /// <param name="msg"></param>
        public void AddNewSendMsg(ReWriteMsgFormat msg)
        {
            // Silently drops messages before a connect, after OnDisConnect, or with empty bytes.
            if (!_sendEnabled || msg==null || msg.msgBytes.Length==0)
            {
                return;
            }
            bool lockTaken = false;
            try
            {
                Monitor.Enter(_sendSync, ref lockTaken);
                // Rechecked under the lock because OnDisConnect may have cleared the flag after
                // the first check.
                if (_sendEnabled)
                {
                    _sendQueue.Enqueue(msg);
                    _sendWaitHandle.Set();
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(_sendSync);
                }

            }
        }

        #endregion
        #endregion
        #region 接受消息队列
        /// <summary>
        /// Incoming data is queued byte by byte, so message boundaries from the socket are lost and
        /// rebuilt by the framing worker.
        /// </summary>
        private volatile bool _receivedEnabled;
        //接受消息队列
        private Queue<Byte> _receivedQueue;
        //接受消息队列锁定
        private object _receiveSync;
        // 信号事件（阻止、执行）
        private AutoResetEvent _receivedwaitHandle;

        private int ReceivedQCount
        {
            get
            {
                bool lockTaken = false;
                int ret;
                try
                {
                    Monitor.Enter(_receiveSync, ref lockTaken);
                    ret = _receivedQueue.Count;
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(_receiveSync);
                    }
                }
                return ret;

            }
        }
        /// <summary>
        /// 读头+内容队列；OnDisConnect之后不再等待，返回null
        /// </summary>
        private List<byte> ReceiveDequeue(int num)
        {
            // Blocks until at least num bytes are queued, then takes exactly num. It returns null
            // once _receivedEnabled is false or the handle is cleared, so OnDisConnect ends any
            // wait. With num 0 it returns an empty list at once.
            List<byte> bts = new List<byte>();
            while (true)
            {
                AutoResetEvent receivedHandle = _receivedwaitHandle;
                if (!_receivedEnabled || receivedHandle == null)
                {
                    return null;
                }
                if (ReceivedQCount >= num)
                {
                    break;
                }
                else
                {
                    // Each Set from AddNewReceiveMsg wakes this wait, and the count is checked
                    // again. A partial header of 5 bytes keeps it waiting until more data arrives.
                    receivedHandle.WaitOne();                  
                }
            }
            // Only this worker dequeues, so the count checked above cannot shrink. The lock is
            // taken per byte so producers can still enqueue meanwhile.
            for (int i = 0; i < num; i++)
            {
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(_receiveSync, ref lockTaken);
                    if (ReceivedQCount > 0)
                    {
                        bts.Add(_receivedQueue.Dequeue());                      
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(_receiveSync);
                    }
                }
            }
            return bts;
        }

        /// <summary>
        /// 开始一条消息的接受和后续处理的工作线程
        /// </summary>
        private void StartReceiveThread()
        {
            _receivedEnabled = true;
            _receivedQueue = new Queue<byte>();
            _receiveSync = ((ICollection)_receivedQueue).SyncRoot;
            _receivedwaitHandle = new AutoResetEvent(false);
            // These locals are captured by the worker lambda and are used only by that single
            // worker.
            uint bodyLen = 0;
            uint firstCmd = 0;//如果获取第一条指令超时，会连接恢复期
            List<byte> listBytes;
            byte[] cmdBytes;
            ThreadPool.QueueUserWorkItem(state =>
            {
                while (_receivedEnabled)
                {
                    AutoResetEvent receivedHandle = _receivedwaitHandle;
                    if (ReceivedQCount == 0 && receivedHandle != null)
                    {//需要接受指令
                        bool noTimeOut=true;
                        int timeOutVal = 25000;//如果恢复期，心跳周期只有10秒，就缩短异常等待时间
                        // firstCmd counts waits on an empty queue and is never reset, so the first
                        // five waits allow 25000 ms and every later one 7000 ms.
                        firstCmd++;
                        if (firstCmd >= 6)
                            timeOutVal = 7000;//之该当发送第10秒时，没有接收过指令，那么远端电脑连接已经断开了
                        noTimeOut = receivedHandle.WaitOne(timeOutVal);
                        // On a timeout an Empty-tagged message is raised and the worker exits.
                        // Bytes that arrive afterwards are still queued but no longer framed.
                        if (!noTimeOut)
                        {
                            //长时间（25秒）没有来收发送端指令
                            ReWriteMsgFormat respMsg = new ReWriteMsgFormat();
                            respMsg.tag = ReWriteMsgFormat.ReWriteMsgType.Empty;
                            if (OnReceiveCompletedEvent != null)
                            {
                                OnReceiveCompletedEvent(respMsg);
                            }
                            break;
                        }
                        
                    }
                    try
                    {                        
                        // Every frame starts with an 8-byte header.
                        listBytes = ReceiveDequeue(8);
                        if (listBytes == null)
                        {
                            break;
                        }
                        // Header bytes 4–7 form a big-endian body length; bytes 00 00 01 02 give
                        // 258, so 258 more bytes are read.
                        bodyLen = (uint)(listBytes[4] << 24) + (uint)(listBytes[5] << 16) + (uint)(listBytes[6] << 8) + (listBytes[7]);
                        List<byte> bodyBytes = ReceiveDequeue((int)bodyLen);
                        if (bodyBytes == null)
                        {
                            break;
                        }
                        // The frame passed on keeps its header, so subscribers get all 8 + bodyLen
                        // bytes.
                        cmdBytes = listBytes.Concat(bodyBytes).ToArray();
                        listBytes.Clear();
                        listBytes = null;
                        ReWriteMsgFormat respMsg = new ReWriteMsgFormat();
                        respMsg.msgBytes = cmdBytes;
                        respMsg.tag = ReWriteMsgFormat.ReWriteMsgType.Receive;
                        
                        if (OnReceiveCompletedEvent != null)
                        {
                            OnReceiveCompletedEvent(respMsg);
                        }

                    }
                    catch (Exception ex)
                    {
                        
                        // An exception is only printed, and the loop goes on with the next frame.
                        Console.WriteLine("{0}", ex);
                    }
                   
                    
                }
                
            },null);

        }

        //接受消息的方法
        /// <summary>
        /// 遵守先来后发的规则处理
        /// </summary>
        /// <param name="msg"></param>
        public void AddNewReceiveMsg(byte[] msg)
        {
            // Called from the receive callback. Bytes are dropped while the receive worker is not
            // enabled, and a null array would throw.
            if (!_receivedEnabled || msg.Length==0)
            {
                return;
            }
            bool lockTaken = false;
            try
            {
                Monitor.Enter(_receiveSync, ref lockTaken);
                if (_receivedEnabled)
                {
                    for (int i = 0; i < msg.Length; i++)
                    {
                        _receivedQueue.Enqueue(msg[i]);
                    }
                    // One Set per chunk is enough, because ReceiveDequeue rechecks the count after
                    // each wake.
                    _receivedwaitHandle.Set();                  
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(_receiveSync);
                }

            }
        }
        #endregion
        #region DisConnection
        /// <summary>
        /// 断开连接后的动作（包括发送命令队列的处理，接受命令的处理）
        /// </summary>
        public void OnDisConnect()
        {

            //Close Send Thread
            _sendEnabled = false;
            // Clearing each flag first and then signalling lets a blocked worker wake, see the
            // flag, and leave its loop.
            if (_sendWaitHandle != null)
            {
                _sendWaitHandle.Set();
                // With the handle nulled, the send worker no longer waits, and its next pass ends
                // on the cleared flag.
                _sendWaitHandle = null;
            }
            //Close Receive Thread
            _receivedEnabled = false;
            if (_receivedwaitHandle != null)
            {
                _receivedwaitHandle.Set();
                // A null handle makes ReceiveDequeue return null, which ends the receive worker.
                _receivedwaitHandle = null;
            }
            //Close SKT
            if (_socket != null)
            {
                try
                {
                    try
                    {
                        // Shutdown can throw a SocketException, for example on a socket that never
                        // connected. This is logged, and Close still runs in the finally block.
                        _socket.Shutdown(SocketShutdown.Both);
                    }
                    catch (SocketException ex)
                    {
                        LogManager.WriteError("断开连接:OnDisConnect" + ex.Message, ex);
                    }
                }
                finally
                {
                    _socket.Close();
                }
            }
        }
        #endregion
    }
}
