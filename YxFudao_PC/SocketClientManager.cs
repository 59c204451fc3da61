/*
 * Keeps one TCP client connection open and turns its byte stream into newline-ended text messages.
 * Start begins an asynchronous connect, and on success OnConnectedCompleted creates the send and
 * receive queues with their thread-pool workers, then posts the first asynchronous read. Each
 * completed read is decoded and queued through AddNewReceiveMsg, and the receive worker joins the
 * queued chunks and raises OnReceiveCompletedEvent once for each complete line. Callers queue
 * outgoing messages with AddNewSendMsg, and the send worker writes each one through
 * SendMsgDirectly and records the outcome on the message. OnDisConnect clears both enabled flags,
 * wakes both workers so their loops end, and shuts down and closes the socket.
 */
using sellaVio.Class.Tcp;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using TalveLix.Log;

public class SocketClientManager
{
    /// <summary>
    /// Shared by all three events; the tag on the MessageFormat separates results of one kind, such
    /// as Receive, Handler and Error for receive events.
    /// </summary>
    public delegate void OnEventCompletedHanlder(MessageFormat msgFormat);

    // 连接状态改变 事件
    public event OnEventCompletedHanlder OnConnectedEvent;

    // 接收消息 事件
    public event OnEventCompletedHanlder OnReceiveCompletedEvent;

    // 发送消息 事件
    public event OnEventCompletedHanlder OnSendCompletedEvent;

    /// <summary>
    /// 接收缓冲区 大小
    /// </summary>
    public static int ReceiveBufferSize = 65535;

    /// <summary>
    /// Created once in the constructor and closed by OnDisConnect; no other socket is ever created,
    /// so a disconnected instance is not reconnected by calling Start again.
    /// </summary>
    private readonly Socket _socket;
    private readonly EndPoint _endPoint;
    /// <summary>
    /// Used only for the connect, because its Completed handler is OnConnectedCompleted; reads get
    /// their own SocketAsyncEventArgs.
    /// </summary>
    private readonly SocketAsyncEventArgs _saea;
    /// <summary>
    /// One stateful decoder shared by all reads, so bytes of a character split across reads are
    /// joined; reads are processed one at a time because the next read is posted only after the
    /// current one is handled.
    /// </summary>
    private readonly Decoder _decoder = Encoding.Default.GetDecoder();

    public SocketClientManager(string ip, int port)
    {
        _socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        _socket.ReceiveBufferSize = ReceiveBufferSize;

        // IPAddress.Parse accepts only a literal address and throws FormatException for anything
        // else, including a host name; nothing connects until Start.
        IPAddress tempaddress = IPAddress.Parse(ip);
        this._endPoint = new IPEndPoint(tempaddress, port);
        this._saea = new SocketAsyncEventArgs { RemoteEndPoint = _endPoint };
        this._saea.Completed += OnConnectedCompleted;
    }

    #region Connect
    /// <summary>
    /// Call once after construction; the outcome reaches callers only through OnConnectedEvent.
    /// </summary>
    public void Start()
    {
        // If ConnectAsync completes synchronously it returns false and Completed is not raised, so
        // OnConnectedCompleted is called directly for that case.
        if (!_socket.ConnectAsync(_saea))
        {
            OnConnectedCompleted(_socket, _saea);
        }
    }

    #region OnConnectedComplete
    /// <summary>
    /// Runs on an I/O completion thread, or on the caller's thread when the connect finished
    /// synchronously.
    /// </summary>
    private void OnConnectedCompleted(object sender, SocketAsyncEventArgs e)
    {
        MessageFormat msgFormat = new MessageFormat();

        if (e.SocketError == SocketError.Success)
        {
            Socket _mysocket = sender as Socket;
            string tservername = this.GetIpRemote(_mysocket);

            msgFormat.msgStr = string.Format("连接服务器[{0}]成功！", tservername);
            msgFormat.ipStr = _mysocket.LocalEndPoint.ToString();
            msgFormat.tag = MsgType.Empty;

            // 启动 接收响应 异步线程
            SocketAsyncEventArgs newreceivesaea = new SocketAsyncEventArgs();
            byte[] recbuf = new byte[ReceiveBufferSize];
            newreceivesaea.SetBuffer(recbuf, 0, recbuf.Length);
            newreceivesaea.Completed += this.OnReceiveCompleted;
            newreceivesaea.RemoteEndPoint = this._endPoint;
            // The queues and workers must exist before the first read is posted, because
            // AddNewReceiveMsg drops text while _receivedEnabled is false.
            StartSendMsgThread();
            StartReceiveThread();

            // A synchronous completion raises no Completed event, so the handler is called
            // directly.
            if (!_socket.ReceiveAsync(newreceivesaea))
            {
                OnReceiveCompleted(_socket, newreceivesaea);
            }

        }
        else
        {
            // On failure no worker is started, so AddNewSendMsg ignores every message on this
            // instance.
            msgFormat.msgStr = string.Format("连接服务器server={2}失败，Enum={0} Code={1}!", e.SocketError.ToString(), (int)e.SocketError, _endPoint.ToString());
            msgFormat.ipStr = "";
            msgFormat.tag = MsgType.Error;
        }
        Console.WriteLine(msgFormat.msgStr);
        // The first read was posted before this point, so receive events can already have been
        // raised before the connected event.
        if(this.OnConnectedEvent != null)
        {
            this.OnConnectedEvent(msgFormat);
        }
    }
    #endregion OnConnectCompleted

    /// <summary>
    /// Returns an empty string for a null socket, a null remote end point or any exception (which
    /// is logged), so callers never get null.
    /// </summary>
    private string GetIpRemote(Socket socket)
    {
        if (socket == null)
        {
            return "";
        }

        try
        {
            if (socket.RemoteEndPoint == null)
            {
                return "";
            }

            return socket.RemoteEndPoint.ToString();
            
        }
        catch (Exception ex)
        {
            LogManager.WriteError("获取远程地址失败 ex= " + ex.Message , ex);
        }
        return "";
    }

    #region  OnReceiveCompleted

    private void OnReceiveCompleted(object sender, SocketAsyncEventArgs e)
    {
        MessageFormat msgFormat = new MessageFormat();

        try
        {
            // A read cancelled by closing the socket ends here without posting another read, which
            // stops the receive chain.
            if (e.SocketError == SocketError.OperationAborted)
            {
                return;
            }

            Socket _mysocket = sender as Socket;

            if (e.SocketError == SocketError.Success && e.BytesTransferred > 0)
            {
                string tservername = GetIpRemote(_mysocket);

                int recnum = e.BytesTransferred;

                byte[] resultBytes = e.Buffer;
                // Only the bytes of this read are copied, since the rest of the shared buffer
                // holds older data.
                byte[] temparray = new byte[recnum];
                Buffer.BlockCopy(resultBytes, 0, temparray, 0, recnum);

                // Decoded with the system ANSI code page; the decoder keeps a multibyte character
                // split across two reads until its remaining bytes arrive.
                char[] tempchars = new char[_decoder.GetCharCount(temparray, 0, recnum)];
                _decoder.GetChars(temparray, 0, recnum, tempchars, 0);
                msgFormat.msgStr = new string(tempchars);
                msgFormat.ipStr = tservername;
                msgFormat.tag = MsgType.Receive;

                // The text goes to the receive queue rather than straight to the event, so the
                // worker can split it into lines across reads.
                this.AddNewReceiveMsg(msgFormat.msgStr);

                // The same event args and buffer are reused for the next read; this works because
                // the bytes were already copied. A synchronous completion is handed to the thread
                // pool, so repeated ones do not nest calls on one stack.
                if (!_mysocket.ReceiveAsync(e))
                {
                    ThreadPool.QueueUserWorkItem(delegate { OnReceiveCompleted(sender, e); });
                }
            }
            else
            {
                //服务端断开的情况
                if (e.SocketError == SocketError.ConnectionReset && e.BytesTransferred == 0)//表示服务端断开连接
                {
                    msgFormat.msgStr = "服务器已经断开连接";
                    msgFormat.ipStr = GetIpRemote(_mysocket);
                    msgFormat.tag = MsgType.Handler;
                }
                else if (e.SocketError == SocketError.Success && e.BytesTransferred == 0)
                {
                    msgFormat.msgStr = "";
                    msgFormat.ipStr = GetIpRemote(_mysocket);
                    msgFormat.tag = MsgType.Receive;
                }
                else
                {
                    msgFormat.msgStr = string.Format("未知状态，{0} ,code = {1}", e.SocketError.ToString(), (int)e.SocketError);
                    msgFormat.ipStr = GetIpRemote(_mysocket);
                    msgFormat.tag = MsgType.Error;
                }

                if (this.OnReceiveCompletedEvent != null)
                {
                    this.OnReceiveCompletedEvent(msgFormat);
                }
            }
        }
        catch (Exception ex)
        {
            // No read is posted after an exception, so receiving stops here as well.
            msgFormat.msgStr = "OnReceiveCompleted Exception =>" + ex.Message;
            msgFormat.ipStr = "";
            msgFormat.tag = MsgType.Error;
            if (this.OnReceiveCompletedEvent != null)
            {
                this.OnReceiveCompletedEvent(msgFormat);
            }
        }
    }

    #endregion 

    #endregion

    #region 发送消息
    /// <summary>
    /// 直接发送 指令
    /// </summary>
    /// <param name="cmdstr"></param>
    /// <param name="msg"></param>
    /// <returns></returns>
    public bool SendMsgDirectly(string cmdstr , ref string msg)
    {
        // Encoded with the same system code page used for decoding. Socket.Send blocks the calling
        // thread, and true only means the bytes were handed to the socket.
        byte[] bb = Encoding.Default.GetBytes(cmdstr);

        if(this._socket != null)
        {
            try
            {

                this._socket.Send(bb);

                return true;
            }
            catch(Exception ex)
            {
                // Shortens long commands only for the error text. For example, a 600-character
                // command becomes its first 30 characters plus "...".
                if (cmdstr.Length > 500)
                {
                    cmdstr = cmdstr.Substring(0 , 30) + "...";
                }
                msg = string.Format("指令：{0} 发送失败! 异常消息：{1}", cmdstr , ex.Message);
            }
        }
        else
        {
            if (cmdstr.Length > 500)
            {
                cmdstr = cmdstr.Substring(0, 30) + "...";
            }
            msg = string.Format("指令：{0} 发送失败! 异常消息：{1}", cmdstr , "socket 为空或离线");
        }
        // Reached when the send threw or the socket was null; msg is written only on these paths.
        return false;       
    }


    #region 消息发送线程

    /// <summary>
    /// Volatile because the worker loop reads it without a lock; AddNewSendMsg checks it again
    /// inside the lock.
    /// </summary>
    private volatile bool _sendEnabled = false;
    private Queue<MessageFormat> _sendQueue;
    /// <summary>
    /// The queue's SyncRoot, assigned in StartSendMsgThread, so it stays null until a connect
    /// succeeds.
    /// </summary>
    private object _sendSync;
    AutoResetEvent _sendWaitHandle;

    private int SendQCount
    {
        get
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(_sendSync, ref lockTaken);
                return _sendQueue.Count;
            }
            finally
            {
                if (lockTaken) Monitor.Exit(_sendSync);
            }
        }
    }

    /// <summary>
    /// Returns null on an empty queue instead of throwing, so the worker can treat null as a wake
    /// with nothing to send.
    /// </summary>
    private MessageFormat SendDequeue()
    {
        bool lockTaken = false;
        try
        {
            Monitor.Enter(_sendSync, ref lockTaken);
            return (_sendQueue.Count > 0) ? _sendQueue.Dequeue() : null;
        }
        finally
        {
            if (lockTaken) Monitor.Exit(_sendSync);
        }
    }

    /// <summary>
    /// 启动 发送消息线程
    /// </summary>
    private void StartSendMsgThread()
    {
        this._sendEnabled = true;
        _sendQueue = new Queue<MessageFormat>();
        _sendSync = ((System.Collections.ICollection)_sendQueue).SyncRoot;
        _sendWaitHandle = new AutoResetEvent(false);

        ThreadPool.QueueUserWorkItem(delegate
        {
            while (_sendEnabled)
            {
                // Copied locally because OnDisConnect sets the field to null; the copy keeps the
                // check and WaitOne on the same object.
                AutoResetEvent tsendHandle = _sendWaitHandle;
                // Waits only on an empty queue. Since the count is checked again on each pass,
                // several messages queued under one Set are still all sent.
                if (SendQCount == 0 && tsendHandle != null)
                {
                    tsendHandle.WaitOne();
                }

                MessageFormat tsendMsgFormat = null;
                try
                {
                    tsendMsgFormat = SendDequeue();
                }
                finally
                {
                    if (tsendMsgFormat != null)
                    {
                        // The message is updated in place with its tag and, on failure, errormsg,
                        // so a caller holding the same MessageFormat can read the result.
                        if(this.SendMsgDirectly(tsendMsgFormat.msgStr , ref tsendMsgFormat.errormsg))
                        {
                            tsendMsgFormat.tag = MsgType.Success;
                        }
                        else
                        {
                            tsendMsgFormat.tag = MsgType.Error;
                        }
                    }
                    else
                    {
                        // Runs after a wake with an empty queue, for example from OnDisConnect;
                        // the pause comes before the flag is checked again.
                        Thread.Sleep(200);
                    }
                }
            }
        });
    }

    /// <summary>
    /// 往 发送队列中 插入最新消息
    /// </summary>
    /// <param name="msg"></param>
    public void AddNewSendMsg(MessageFormat msg)
    {
        // Messages are dropped without notice before a successful connect, after OnDisConnect, or
        // when null or with empty text.
        if (_sendEnabled == true && msg != null && !string.IsNullOrEmpty(msg.msgStr))
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(_sendSync, ref lockTaken);

                // Checked again under the lock, so nothing is queued once a disconnect has cleared
                // the flag.
                if (_sendEnabled)
                {
                    _sendQueue.Enqueue(msg);
                    _sendWaitHandle.Set();
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(_sendSync);
            }
        }
    }

    #endregion 

    #endregion 

    #region 接收消息处理
    private volatile bool _receivedEnabled = false;

    private Queue<string> _receivedQueue;
    private object _receiveSync;
    AutoResetEvent _receivedwaitHandle;

    public object receiveLockobj = new object();

    private int ReceivedQCount
    {
        get {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(_receiveSync,ref lockTaken);
                return _receivedQueue.Count;
            }
            finally
            {
                if (lockTaken) Monitor.Exit(_receiveSync);
            }
        }
    }

    private string ReceiveDequeue()
    {
        bool lockTaken = false;
        try
        {
            Monitor.Enter(_receiveSync, ref lockTaken);
            return (_receivedQueue.Count > 0) ? _receivedQueue.Dequeue() : null;
        }
        finally
        {
            if (lockTaken) Monitor.Exit(_receiveSync);
        }
    }

    /// <summary>
    /// 启动 消息接收 线程
    /// </summary>
    private void StartReceiveThread()
    {
        _receivedEnabled = true;

        _receivedQueue = new Queue<string>();
        _receiveSync = ((System.Collections.ICollection)_receivedQueue).SyncRoot;
        _receivedwaitHandle = new AutoResetEvent(false);
        // Captured by the worker alone; it holds the text after the last '\n' until later chunks
        // complete the line.
        string curcmdstr = "";

        System.Threading.ThreadPool.QueueUserWorkItem((object state) =>
        {
            while (_receivedEnabled)
            {
                AutoResetEvent treceiveHandle = _receivedwaitHandle;
                if (ReceivedQCount == 0 && treceiveHandle != null)
                {
                    treceiveHandle.WaitOne();
                }

                string receivestr = null;
                try
                {
                    receivestr = ReceiveDequeue();
                }
                finally
                {
                    if (receivestr != null)
                    {
                        curcmdstr += receivestr;
                        while (true)
                        {
                            // Example: the buffer holds "ab\ncd" and "e\n" arrives, giving
                            // "ab\ncde\n". The first pass finds index 2 and emits "ab\n". The
                            // second finds index 3 in "cde\n", emits it, and clears the buffer
                            // because that index is the last character.
                            int endtag = curcmdstr.IndexOf('\n');
                            if (endtag < 0)
                            {
                                break;
                            }
                            else
                            {
                                string tempstr = curcmdstr.Substring(0, endtag + 1);


                                // The emitted line keeps its trailing '\n', and ipStr is not set
                                // on these messages.
                                MessageFormat msgFormat = new MessageFormat();
                                msgFormat.tag = MsgType.Receive;
                                msgFormat.msgStr = tempstr;

                                if (endtag == curcmdstr.Length - 1)
                                {
                                    curcmdstr = "";
                                }
                                else
                                {
                                    curcmdstr = curcmdstr.Substring(endtag + 1);
                                }

                                if (this.OnReceiveCompletedEvent != null)
                                {
                                    this.OnReceiveCompletedEvent(msgFormat);
                                }

                            }
                        }
                    }
                    else
                    {
                        Thread.Sleep(200);
                    }
                }
            }
        });
    }

    /// <summary>
    /// 往接收队列中存 收到的消息
    /// </summary>
    /// <param name="msg"></param>
    public void AddNewReceiveMsg(string msg)
    {
        // Public, so any caller can insert text into the line splitter; empty strings and calls
        // before a connect are ignored.
        if (_receivedEnabled == true)
        {
            if (!string.IsNullOrEmpty(msg))
            {
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(_receiveSync, ref lockTaken);
                    if (_receivedEnabled)
                    {
                        _receivedQueue.Enqueue(msg);
                        _receivedwaitHandle.Set();
                    }
                }
                finally
                {
                    if (lockTaken) Monitor.Exit(_receiveSync);
                }
            }
        }
    }

    #endregion

    #region Close
    public void OnDisConnect()
    {
        // Flags are cleared before the handles are set, so a woken worker sees false and leaves
        // its loop.
        this._sendEnabled = false;
        if (_sendWaitHandle != null)
        {
            _sendWaitHandle.Set();
            // The field is set to null so later loop passes skip WaitOne on a handle that will not
            // be signalled again.
            _sendWaitHandle = null;
        }

        this._receivedEnabled = false;
        if (_receivedwaitHandle != null)
        {
            _receivedwaitHandle.Set();
            _receivedwaitHandle = null;
        }

        if (this._socket != null)
        {
            try
            {
                try
                {
                    // Shutdown throws a SocketException on a socket that is not connected; it is
                    // ignored so Close still runs. Closing completes any pending read with an
                    // error, and OnReceiveCompleted handles that.
                    this._socket.Shutdown(SocketShutdown.Both);
                }
                catch(SocketException)
                {

                }
            }
            finally
            {
                this._socket.Close();
            }
        }
    }
    #endregion
}
