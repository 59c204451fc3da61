// Stands in for the program's servers on this machine: the HTTP APIs (teacher and student services, the
// classroom core's RTC/room service, version/update services, captcha, log upload), the TCP chat gate, the UDP
// time sync, the KS3 file store and the RTM relay, all answering from one store (seed.json, copied into the
// data folder on the first start and kept there).
// Usage: LocalBackend [--http-port 17080] [--gate-port 17081] [--udp-port 17080] [--data DIR] [--seed FILE] [--reset]
//        [--fonts DIR] (the DejaVu fonts of the formula font pack, see MathFonts.cs)
// (--reset starts again from the seed, dropping what the data folder holds.)
using System;
using System.IO;
using System.Threading;

namespace LocalBackend
{
    public static class Program
    {
        public static int HttpPort = 17080;
        public static int GatePort = 17081;
        public static int UdpPort = 17080;
        public static string DataDir;

        public static int Main(string[] args)
        {
            string seed = Path.Combine(AppContext.BaseDirectory, "seed.json");
            DataDir = Path.Combine(Environment.GetEnvironmentVariable("XDG_RUNTIME_DIR") ?? Path.GetTempPath(), "yxfudao-backend");
            bool reset = false;
            for (int i = 0; i < args.Length; i += 2)
            {
                if (args[i] == "--reset") { reset = true; i--; continue; }
                if (i + 1 >= args.Length) { Console.Error.WriteLine("missing value for " + args[i]); return 2; }
                switch (args[i])
                {
                    case "--http-port": HttpPort = int.Parse(args[i + 1]); break;
                    case "--gate-port": GatePort = int.Parse(args[i + 1]); break;
                    case "--udp-port": UdpPort = int.Parse(args[i + 1]); break;
                    case "--data": DataDir = args[i + 1]; break;
                    case "--seed": seed = args[i + 1]; break;
                    case "--fonts": MathFonts.FontDir = args[i + 1]; break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            Directory.CreateDirectory(DataDir);
            if (reset && File.Exists(Path.Combine(DataDir, "data.json"))) File.Delete(Path.Combine(DataDir, "data.json"));
            Store.Load(seed, DataDir);
            MathFonts.Build(Store.FilesDir);
            Gate.Start(GatePort);
            TimeSync.Start(UdpPort);
            HttpServer.Start(HttpPort);
            Log("ready: http 127.0.0.1:{0}, gate tcp {1}, time sync udp {2}, data {3}", HttpPort, GatePort, UdpPort, DataDir);
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
            stop.WaitOne();
            Store.Save();
            return 0;
        }

        private static readonly object logLock = new object();

        public static void Log(string format, params object[] args)
        {
            string line = DateTime.Now.ToString("HH:mm:ss.fff ") + (args.Length == 0 ? format : string.Format(format, args));
            lock (logLock) Console.WriteLine(line);
        }
    }
}
