using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Xunit.Sdk;
using YxFudao_PC;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.GaldaNo;
using TalveLix.Log;
using TalveLix.Process.IM;
using FenvaTix.Core;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: YxFudao.Tests.UiFirst]

namespace YxFudao.Tests
{
    // The local backend (stubs/LocalBackend) on the test ports of App.config, from its seed, for the tests of one collection.
    public sealed class Backend : IDisposable
    {
        public const int HttpPort = 17180, GatePort = 17181;
        private readonly Process process;
        // Everything the tests write (backend data, core caches, files), in every domain of this run; removed at the end.
        public static readonly string Temp = Path.Combine(Path.GetTempPath(), "yxfudao-tests-" + Process.GetCurrentProcess().Id);
        private readonly string data = Path.Combine(Temp, "backend");

        public Backend()
        {
            Session.KeepTestConfig();
            // as Program.Main has it: an exception on a UI thread (Mono's paint fails now and then) is logged and the form goes on
            Application.ThreadException += (s, e) => Console.WriteLine(e.Exception);
            // another test run on this machine holds the ports: wait for it to end (CI runs one at a time)
            for (int i = 0; i < 600 && Answers(); i++) Thread.Sleep(200);
            string dll = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                "../../../../../stubs/LocalBackend/bin/Release/net10.0/LocalBackend.dll"));
            var info = new ProcessStartInfo("dotnet", string.Format("\"{0}\" --http-port {1} --gate-port {2} --udp-port {1} --data \"{3}\" --reset",
                dll, HttpPort, GatePort, data)) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            process = Process.Start(info);
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            for (int i = 0; i < 200 && !process.HasExited; i++)
            {
                if (Answers()) return;
                Thread.Sleep(100);
            }
            Dispose();
            throw new Exception("the local backend did not start on port " + HttpPort + " (the ports are taken?)");
        }

        private static bool Answers()
        {
            try { using (new TcpClient("127.0.0.1", HttpPort)) return true; }
            catch (SocketException) { return false; }
        }

        private Peer student;
        // The other side of the two-user jobs (chat, Q&A call, classroom), kept for the whole run like the backend.
        public Peer Student { get { return student ?? (student = Peer.Create("student")); } }

        public void Dispose()
        {
            // Stops the statistics upload timer, as the program does when it exits: a post from it during the domain unload hung Mono.
            StaticLogInfoBll.Instance.ForceUploadLog(true, false);
            if (student != null) student.Run(_ => { StaticLogInfoBll.Instance.ForceUploadLog(true, false); return null; });
            // the peer unloads its own domain: the call can come back as the domain is already gone
            try { if (student != null) student.Dispose(); } catch (AppDomainUnloadedException) { }
            try { if (!process.HasExited) process.Kill(); process.WaitForExit(5000); } catch (Exception) { }
            try { Directory.Delete(Temp, true); } catch (Exception) { }
        }
    }

    [CollectionDefinition("backend")]
    public class BackendCollection : ICollectionFixture<Backend> { }

    // A second user of the program in its own AppDomain (the program keeps its signed-in user in statics).
    public sealed class Peer : MarshalByRefObject, IDisposable
    {
        private AppDomain domain;
        public static Peer Create(string name)
        {
            var setup = AppDomain.CurrentDomain.SetupInformation;
            var domain = AppDomain.CreateDomain(name, null, new AppDomainSetup { ApplicationBase = setup.ApplicationBase, ConfigurationFile = setup.ConfigurationFile });
            var peer = (Peer)domain.CreateInstanceAndUnwrap(typeof(Peer).Assembly.FullName, typeof(Peer).FullName);
            peer.domain = domain;
            return peer;
        }
        public Peer() { Session.KeepTestConfig(); }
        // f runs in the peer's domain (a lambda that captures nothing); its result must be serializable.
        public object Run(Func<object, object> f, object arg = null) { return f(arg); }
        public override object InitializeLifetimeService() { return null; }
        public void Dispose() { try { AppDomain.Unload(domain); } catch (Exception) { } }
    }

    // Mono posts every worker's completion to the thread that made the domain's first control (its one
    // WindowsFormsSynchronizationContext control): the UI thread is made before any test makes a control on its own.
    [AttributeUsage(AttributeTargets.Assembly)]
    public class UiFirstAttribute : BeforeAfterTestAttribute
    {
        public override void Before(MethodInfo test) { GC.KeepAlive(Ui.First); }
    }

    public static class Ui
    {
        private static Control first;
        // The domain's one UI thread, as the program's (the core's): another message loop would take the X events a
        // scroll on this thread waits for.
        public static Control First { get { lock (typeof(Ui)) return first ?? (first = Start()); } }

        // A control whose handle lives on a thread with a message loop: the core and the managers raise their callbacks on it.
        private static Control Start()
        {
            Control control = null;
            var ready = new ManualResetEvent(false);
            var t = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                control = new Control(); control.CreateControl(); var h = control.Handle; ready.Set(); Application.Run();
            });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            ready.WaitOne();
            return control;
        }

        public static bool Until(Func<bool> cond, int ms = 15000)
        {
            for (var sw = Stopwatch.StartNew(); sw.ElapsedMilliseconds < ms; Thread.Sleep(50)) if (cond()) return true;
            return cond();
        }
    }

    public static class Session
    {
        // log4net as Program.Main. Mono: the first HttpUtility call (the core's request header) switches
        // System.Configuration to the web configuration system, which reads the entry exe's config: the program's
        // own under the program, the runner's here. Make that switch now and keep this domain's (the test) config.
        public static void KeepTestConfig()
        {
            log4net.Config.XmlConfigurator.Configure();
            var system = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
            if (system == null) return; // not Mono
            object own = system.GetValue(null);
            System.Web.HttpUtility.UrlEncode(" ");
            system.SetValue(null, own);
        }

        // As FrmLogin: bt_login_Click fills the session data, Login_DoWork posts it to the role's service, reads the
        // basic info and hands the sid cookie on to every API layer. Null when the login is refused (code in Global).
        public static LoginSessionResponseData Login(string user, string pwd, UserType type)
        {
            Global.utype = type;
            var data = Global.g_oLoginSessionData = new UserLoginSessionData { username = user, password = pwd, rememberMe = true, userType = (int)type, deviceType = 3 };
            Global.g_oLoginResponseData = new LoginSessionResponseData();
            bool ok;
            if (type == UserType.teacher)
            {
                ok = TeacherFlatApi.SetTeacherFlatSession(data, ref Global.g_oLoginResponseData);
                if (ok) Global.g_familyname = (Global.g_oLoginResponseData.teacherBasic = TeacherFlatApi.GetBasicInfo().finaleObj as BasicInfo_Teacher).name;
            }
            else
            {
                ok = FudaoBeApi.SetSession(data, ref Global.g_oLoginResponseData);
                if (ok) Global.g_familyname = (Global.g_oLoginResponseData.beBasic = FudaoBeApi.GetBasicInfo().finaleObj as BasicInfo_Be).name;
            }
            if (!string.IsNullOrEmpty(Global.g_oLoginResponseData.SID)) BaseHttp.AddCookie("sid", Global.g_oLoginResponseData.SID);
            Global.g_oLoginResponseData.uType_ADD = type;
            return ok ? Global.g_oLoginResponseData : null;
        }

        // As MainForm/ShowFrmMain after a login: the message tab's IM manager and the gate connection, up to the IM auth.
        public static void OpenChat()
        {
            ImProcessManager.Instance.init();
            SocketChannelManager.Instance.Start();
            Assert.True(Ui.Until(() => Global.g_isImAuthSuccess), "IM auth");
        }

        public static void CloseChat()
        {
            SocketChannelManager.Instance.Stop();
            SocketChannelManager.Instance.Dispose();
            SocketChannelManager.Instance = null;
            ImProcessManager.Instance.Dispose();
        }

        private static Control core;
        public static Control Core { get { return core; } } // the UI thread (one per domain, as the program's): the core's callbacks, the classroom's board
        private static string coreUser;
        // As FrmLogin's constructor: the classroom core, once per process (domain).
        public static void InitCore()
        {
            if (core != null) return;
            core = Ui.First;
            string dir = Path.Combine(Backend.Temp, "core-" + AppDomain.CurrentDomain.Id);
            LorroRo.SetLogProxy(new YxLogImpl());
            LorroRo.Init(core, new FudaoUserInfoImpl(), new FudaoConfig(dir, dir) { isCurrentTestEnv = Global.IsTestEnv() }, new IFileUploaderImpl());
        }

        // As MainForm.initUI after the login: the core's login (presence, RTM), once per domain and so for one user.
        public static void StartCore(OnReceiveDialListener dial = null)
        {
            InitCore();
            if (dial != null) LorroRo.AddOnReceiveDialListener(dial);
            if (coreUser != null) { Assert.Equal(coreUser, Global.g_userName); return; }
            var state = new RtState();
            LorroRo.AddOnRTLoginListener(state);
            LorroRo.Login();
            Assert.True(state.LoggedIn.WaitOne(15000), "core login");
            LorroRo.RemoveOnRTLoginListener(state);
            coreUser = Global.g_userName;
        }

        private class RtState : OnRTStateChangedListener
        {
            public readonly ManualResetEvent LoggedIn = new ManualResetEvent(false);
            public void OnRTLoginSuccess() { LoggedIn.Set(); }
            public void OnRTLoginFail(LoginErrorCode errorCode, int reason) { }
            public void OnRTBanned() { }
            public void OnRTKickout() { }
            public void OnRTDisconnected() { }
            public void OnRTReconnected() { }
        }
    }
}
