/*
 * A UDP client that measures the time offset between this client and a server. Instance builds one
 * shared helper on first read and binds its socket to a port found by PortHelper, searched from
 * 8556, or to 7788 if none is free. SendUdpMsg sends each packet on a new thread to
 * udpAddress:udoPort, so both must be set before sending. ReceiveUdpMsg toggles a receive thread
 * that reads two big-endian 64-bit values from each packet and stores their difference in
 * timeDiff. SubByte and SplitArray are standalone array helpers.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.IO;

namespace YxFudao_PC.UtilityHelper
{
    public class UdpHelper
    {
        /// <summary>
        /// Replaced by CreatUdpClient when Instance builds the helper; a helper made with new
        /// directly keeps this unbound client.
        /// </summary>
        private UdpClient udpclient = new UdpClient();
        private Thread thrRecv;
        private bool IsUdpcRecvStart = false;
        public string udpAddress { get; set; }
        public int udoPort { get; set; }
        /// <summary>
        /// Server value minus client value from the last good packet, written by the receive
        /// thread; differences from 1 to 499 are stored as 0.
        /// </summary>
        public int timeDiff { get; set; }
        private static UdpHelper _instance;
        public static UdpHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new UdpHelper();
                    _instance.CreatUdpClient();//创建客户端
                }
                return _instance;
            }
            // Assigning a new instance does not stop the old one's receive thread or close its
            // socket.
            set
            {
                _instance = value;
            }
        }
        /// <summary>
        /// 创建udp客户端
        /// </summary>
        private void CreatUdpClient()
        {
            //创建 UdpClient实例
            int port = PortHelper.GetAvailableUdpPort(8556);
            // -1 means PortHelper found no free port.
            if(port != -1)
                udpclient = new UdpClient(port);
            else
            {
                // If 7788 is also in use, this constructor throws SocketException out of the
                // Instance getter.
                udpclient = new UdpClient(7788);
                TalveLix.Log.LogManager.WriteError("UDP 客户端的port初始化失败");
            }
            
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="sendString">内容</param>
        public void SendUdpMsg(byte[] sendString)
        {
            // Each call gets its own thread, so several sends can finish in any order.
            Thread th = new Thread(new ParameterizedThreadStart(SendMessage));
            th.Start(sendString);
        }
        /// <summary>
        /// 发送udp包
        /// </summary>
        /// <param name="obj"></param>
        private void SendMessage(object obj)
        {
            if (udpclient == null)
                return;
            try
            {
                byte[] byteData = (byte[])obj;
                //构造发送的字符串
                byte[] sendBuf = byteData;
                // IPAddress.Parse needs a numeric address; a host name throws FormatException,
                // which is logged and the packet is dropped.
                IPEndPoint endPoint = new IPEndPoint(IPAddress.Parse(udpAddress), udoPort);
                //发送字符串到特定的端口号
                udpclient.Send(sendBuf, sendBuf.Length, endPoint);
            }
            catch (Exception e)
            {
                TalveLix.Log.LogManager.WriteError(e.Message, e);
            }
        }

        /// <summary>
        /// 接收udp数据
        /// </summary>
        public void ReceiveUdpMsg() 
        {
            try
            {
                // Calls alternate: the first starts the receive thread, the second aborts it, and
                // a third starts a fresh thread.
                if (!IsUdpcRecvStart)
                {
                    // The thread is not marked as background, so it keeps the process alive until
                    // it is aborted or the socket is closed.
                    thrRecv = new Thread(new ParameterizedThreadStart(ReceiveMessage));
                    thrRecv.Start();
                    IsUdpcRecvStart = true;
                }
                else
                {
                    thrRecv.Abort();
                    IsUdpcRecvStart = false;

                }
            }catch(Exception e)
            {
                TalveLix.Log.LogManager.WriteInfoAndPrintConsole("ReceiveUdpMsg :" + e.Message);
            }
        }
        private void ReceiveMessage(object obj)
        {
            // Any address with port 0 accepts packets from any sender; Receive overwrites endPoint
            // with the actual sender.
            IPEndPoint endPoint = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                try
                {
                    //关键在这行 -- 堵塞的
                    Byte[] receiveBytes = udpclient.Receive(ref endPoint);

                    //长度
                    long length = BitConverter.ToInt64(receiveBytes, 0);

                    //计算服务器到客户端的延时
                    byte[] clientsend = new byte[8];
                    // The packet holds two big-endian Int64 values: bytes 0-7 the client value and
                    // bytes 8-15 the server value. Packets shorter than 16 bytes throw and are
                    // skipped.
                    Array.Copy(receiveBytes, 0, clientsend, 0, 8);
                    long l1 = BitConverter.ToInt64(clientsend, 0);
                    // Reversal turns the little-endian read into the big-endian value, e.g. bytes
                    // 00 00 00 00 00 00 03 E8 give 1000.
                    long fc = BigLittleEnd(l1);
                    long l12 = BitConverter.ToInt64(receiveBytes, 8);
                    long sr = BigLittleEnd(l12);
                    // The difference is narrowed to int, so values outside int range wrap.
                    timeDiff = (int)(sr - fc);
                    // Example: client 1000 and server 1300 give 300, stored as 0; server 1600
                    // gives 600, which is kept; negative differences are kept.
                    if (0 < timeDiff && timeDiff < 500)
                    {
                        timeDiff = 0;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"udp接收异常：{ex}" + ex.Message);
                    // The abort or a closed socket ends the receive thread; other errors skip the
                    // packet.
                    if (ex is ThreadAbortException || ex is ObjectDisposedException)
                        return;
                }
            }

        }
        /// <summary>
        /// @端序 小端序转换-- byte[]   变 int/long
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public long BigLittleEnd(long data)
        {
            byte[] bytes = BitConverter.GetBytes(data);
            //如果是Little-Endian
            if (BitConverter.IsLittleEndian)
            {
                //这就进行反转数组的内容，比如1 2 3 4,反转后变成4 3 2 1，这样就转换为BigEndian了（即高位在前，低位在后）
                Array.Reverse(bytes);
            }
            return BitConverter.ToInt64(bytes, 0);
        }

        /// <summary>
        ///字节数组的部分截取
        /// </summary>
        /// <param name="srcBytes">源字节数组</param>
        /// <param name="startIndex">指定的起始位置</param>
        /// <param name="length">结果字节数组的长度</param>
        /// <returns></returns> 
        public byte[] SubByte(byte[] srcBytes, int startIndex, int length)
        {
            MemoryStream ms = new MemoryStream();
            byte[] resultBytes = new byte[0];
            // A null source gives an empty array rather than an exception.
            if (srcBytes == null)
            {
                return resultBytes;
            }
            // A negative startIndex is clamped to 0.
            if (startIndex < 0)
            {
                startIndex = 0;
            }
            // A startIndex at or past the end gives an empty array. Example: with 10 bytes, start
            // 4 and length 0, the length becomes 6 and bytes 4 to 9 are returned.
            if (startIndex < srcBytes.Length)
            {
                //有效的长度 = 数据的总长度 -  开始的位置;
                if (length < 1 || length > (srcBytes.Length - startIndex))
                {
                    length = srcBytes.Length - startIndex;
                }
                ms.Write(srcBytes, startIndex, length);
                resultBytes = ms.ToArray();
                //重置，方便下次使用
                ms.SetLength(0);
                ms.Position = 0;
            }

            ms.Close();
            ms.Dispose();
            return resultBytes;
        }
        /// <summary>
        /// string[]截取
        /// </summary>
        /// <param name="Source">源</param>
        /// <param name="StartIndex">开始帧</param>
        /// <param name="EndIndex">结束帧</param>
        /// <returns></returns>
        public string[] SplitArray(string[] Source, int StartIndex, int EndIndex)
        {
            try
            {
                // Both indices are inclusive, e.g. start 1 and end 3 give 3 elements. End one
                // below start gives an empty array. End further below start makes the array size
                // negative, which throws OverflowException and is not caught here.
                string[] res = new string[EndIndex - StartIndex + 1];
                for (int i = 0; i <= EndIndex - StartIndex; i++)
                    res[i] = Source[i + StartIndex];
                return res;
            }
            catch (System.IndexOutOfRangeException ouofrange)
            {
                // An out-of-range read is rethrown as a plain Exception that keeps only the
                // message.
                throw new System.Exception(ouofrange.Message);
            }
        }
    }
}
