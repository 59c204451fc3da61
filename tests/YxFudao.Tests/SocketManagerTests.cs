using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using sellaVio.Class.ReWriteTCP;
using Xunit;

namespace YxFudao.Tests
{
    // The gate's TCP link (sellaVio ReWriteTCP SocketManager, which GaldaNo.SocketChannelManager holds) against a local listener.
    [Collection("backend")]
    public class SocketManagerTests
    {
        private readonly Backend backend;
        public SocketManagerTests(Backend backend) { this.backend = backend; } // the program's settings and logs

        // A SocketManager connected to a listener of this test; the server's end of the link is returned.
        private static SocketManager Connect(TcpListener server, List<ReWriteMsgFormat> received, out TcpClient peer)
        {
            var connected = new ManualResetEvent(false);
            var link = new SocketManager("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port);
            link.OnConnectedEvent += msg => connected.Set();
            link.OnReceiveCompletedEvent += msg => { lock (received) { received.Add(msg); Monitor.PulseAll(received); } };
            Assert.True(link.Start());
            peer = server.AcceptTcpClient();
            Assert.True(connected.WaitOne(5000));
            return link;
        }

        // A gate frame: the 8-byte header (service, group, type, body length big-endian) and the body.
        private static byte[] Frame(int bodyLength, int sent)
        {
            var frame = new byte[8 + sent];
            frame[0] = 4; frame[1] = 1; frame[3] = 104; frame[7] = (byte)bodyLength;
            return frame;
        }

        private static int FreeWorkers()
        {
            int workers, ports;
            ThreadPool.GetAvailableThreads(out workers, out ports);
            return workers;
        }

        [Fact]
        public void DisConnect_WhileTheRestOfAMessageIsAwaited_TheReceiveWorkerEnds()
        {
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            var received = new List<ReWriteMsgFormat>();
            int free = FreeWorkers();
            TcpClient peer;
            var link = Connect(server, received, out peer);
            // one whole frame, then a frame whose body has come only in part
            peer.GetStream().Write(Frame(2, 2), 0, 10);
            lock (received) Assert.True(received.Count > 0 || Monitor.Wait(received, 5000));
            peer.GetStream().Write(Frame(4, 1), 0, 9);
            Thread.Sleep(500);

            link.OnDisConnect();
            for (int i = 0; i < 50 && FreeWorkers() < free; i++) Thread.Sleep(100);
            Assert.True(FreeWorkers() >= free); // the send and the receive worker gave their pool threads back
            peer.Close();
            server.Stop();
        }

        [Fact]
        public void SendMsgDirectly_ACommandShorterThanItsHeaderOnAClosedLink_FailsWithItsBytesInTheMessage()
        {
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            TcpClient peer;
            var link = Connect(server, new List<ReWriteMsgFormat>(), out peer);
            link.OnDisConnect();

            string msg = "";
            Assert.False(link.SendMsgDirectly(new byte[] { 4, 1, 0 }, ref msg));
            Assert.StartsWith("指令：4 1 0 发送失败!", msg);
            // a whole header still shows its eight bytes
            Assert.False(link.SendMsgDirectly(Frame(0, 0), ref msg));
            Assert.StartsWith("指令：4 1 0 104 0 0 0 0 发送失败!", msg);
            peer.Close();
            server.Stop();
        }
    }
}
