// UDP time sync (FrmLogin.SendUdpToGetTimeSpan / UdpHelper): 8 bytes in (the client's ms timestamp, big-endian),
// 16 bytes out (those 8 bytes, then the server's ms timestamp, big-endian).
// Slider captcha (FrmVertification): a background picture with a hole and the matching piece, both PNG in base64;
// captchaText is the hole's x offset, which the next login sends back (reCaptcha) with the captchaId.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;

namespace LocalBackend
{
    public static class TimeSync
    {
        public static void Start(int port)
        {
            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            new Thread(() =>
            {
                while (true)
                {
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] req;
                    try { req = udp.Receive(ref from); }
                    catch (SocketException) { continue; }
                    catch (ObjectDisposedException) { return; }
                    if (req.Length < 8) continue;
                    byte[] answer = new byte[16];
                    Buffer.BlockCopy(req, 0, answer, 0, 8);
                    long now = J.NowMs();
                    for (int i = 0; i < 8; i++) answer[8 + i] = (byte)(now >> (56 - 8 * i));
                    try { udp.Send(answer, answer.Length, from); } catch (SocketException) { }
                }
            }) { IsBackground = true, Name = "timesync" }.Start();
        }
    }

    public static class Captcha
    {
        private class Item { public int X; public DateTime Expires; }
        private static readonly Dictionary<string, Item> issued = new Dictionary<string, Item>();
        private static readonly Random rnd = new Random();
        private const int W = 260, H = 150, Piece = 50;

        public static JsonObject New(int expireSeconds)
        {
            int x, y;
            lock (rnd) { x = rnd.Next(70, W - Piece - 10); y = rnd.Next(10, H - Piece - 10); }
            string id = Api.Random(8);
            lock (issued) issued[id] = new Item { X = x, Expires = DateTime.Now.AddSeconds(Math.Max(30, expireSeconds)) };
            byte[] bg = new byte[W * H * 4], piece = new byte[Piece * H * 4];
            for (int j = 0; j < H; j++)
                for (int i = 0; i < W; i++)
                {
                    int o = (j * W + i) * 4;
                    byte r = (byte)(90 + i * 120 / W), g = (byte)(140 + j * 80 / H), b = (byte)(200 - ((i / 13 + j / 13) % 2) * 40);
                    bool inHole = i >= x && i < x + Piece && j >= y && j < y + Piece;
                    if (inHole)
                    {
                        int po = (j * Piece + (i - x)) * 4;
                        piece[po] = r; piece[po + 1] = g; piece[po + 2] = b; piece[po + 3] = 255;
                        r = (byte)(r / 3); g = (byte)(g / 3); b = (byte)(b / 3);
                    }
                    bg[o] = r; bg[o + 1] = g; bg[o + 2] = b; bg[o + 3] = 255;
                }
            return new JsonObject
            {
                ["captchaId"] = id, ["originalImage"] = Convert.ToBase64String(Png(W, H, bg)),
                ["jigsawImage"] = Convert.ToBase64String(Png(Piece, H, piece)), ["captchaText"] = x,
            };
        }

        /// <summary>True (once) when the captcha was issued, is not expired and the answer is its offset (within 5 px).</summary>
        public static bool Check(string id, int answer)
        {
            if (string.IsNullOrEmpty(id)) return false;
            lock (issued)
            {
                Item it;
                if (!issued.TryGetValue(id, out it)) return false;
                issued.Remove(id);
                return it.Expires > DateTime.Now && Math.Abs(it.X - answer) <= 5;
            }
        }

        private static byte[] Png(int w, int h, byte[] rgba)
        {
            MemoryStream raw = new MemoryStream();
            for (int j = 0; j < h; j++) { raw.WriteByte(0); raw.Write(rgba, j * w * 4, w * 4); }
            MemoryStream z = new MemoryStream();
            using (ZLibStream zs = new ZLibStream(z, CompressionLevel.Optimal, true)) raw.WriteTo(zs);
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            byte[] ihdr = new byte[13];
            Be(ihdr, 0, w); Be(ihdr, 4, h); ihdr[8] = 8; ihdr[9] = 6;
            Chunk(png, "IHDR", ihdr);
            Chunk(png, "IDAT", z.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        private static void Be(byte[] b, int at, int v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }

        private static void Chunk(Stream s, string type, byte[] data)
        {
            byte[] len = new byte[4]; Be(len, 0, data.Length);
            s.Write(len, 0, 4);
            byte[] td = new byte[4 + data.Length];
            Encoding.ASCII.GetBytes(type).CopyTo(td, 0);
            data.CopyTo(td, 4);
            s.Write(td, 0, td.Length);
            uint crc = 0xffffffff;
            foreach (byte b in td) { crc ^= b; for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xedb88320 & (uint)-(int)(crc & 1)); }
            byte[] c = new byte[4]; Be(c, 0, (int)~crc);
            s.Write(c, 0, 4);
        }
    }
}
