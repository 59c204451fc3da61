using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TalveLix.Component;
using Xunit;
using YxFudao_PC;
using YxFudao_PC.ComponentV2.Resource;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.View.ClassRoom_new;

namespace YxFudao.Tests
{
    // The login form's cancel, the classroom's thanks toolbar and the handout control's hold on the message hub.
    [Collection("backend")]
    public class UiControlTests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        [Fact]
        public void Login_EnterPressedWhileTheRequestIsOut_EndsAsACancel()
        {
            // FrmLogin starts the classroom core itself: in a domain of its own, kept to the end of the run
            // (under Mono, unloading a second domain that has used the display hangs the student's unload later)
            string error = (string)Peer.Create("login").Run(_ =>
            {
                string result = null;
                var form = new FrmLogin();
                UdpHelper.Instance.ReceiveUdpMsg(); // the second call stops the time-sync receiver the form started
                // the worker is past its cancel check and has its answer; the button offers 取消登录
                Global.g_oLoginSessionData = new UserLoginSessionData { username = "teacher1", password = "teacher123", userType = 1 };
                Global.g_oLoginResponseData = new LoginSessionResponseData();
                ((Control)typeof(FrmLogin).GetField("bt_login", Private).GetValue(form)).Text = "取消登录";
                typeof(FrmLogin).GetMethod("bt_login_Click", Private).Invoke(form, new object[] { null, null }); // Enter in the password box
                try { typeof(FrmLogin).GetMethod("loginWorker_Completed", Private).Invoke(form, new object[] { null, new RunWorkerCompletedEventArgs(null, null, false) }); }
                catch (TargetInvocationException e) { result = e.InnerException.ToString(); }
                form.Dispose();
                return result;
            });
            Assert.Null(error);
        }

        [Fact]
        public void ThanksToolbar_AStudentsItemsAreSentAsTheStudents()
        {
            Session.InitCore();
            var roles = (WhiteBoardDll.RewardSendRole[])Session.Core.Invoke((Func<object>)(() =>
            {
                using (var bar = new GifItemToolBar(true, UserType.student)) // as the classroom's InitialThanks
                {
                    typeof(GifItemToolBar).GetMethod("GifItemToolBar_Load", Private).Invoke(bar, new object[] { bar, EventArgs.Empty });
                    return bar.Controls[0].Controls.OfType<GifItemMode>().Select(m => m.sendFrom).ToArray();
                }
            }));
            Assert.NotEmpty(roles);
            Assert.All(roles, r => Assert.Equal(WhiteBoardDll.RewardSendRole.student, r));
        }

        private class Handout : ucJiangyiContent
        {
            public int Asked;
            public override bool IsInterestEvent(string eventname)
            {
                if (eventname == "UiTest_Handout") Interlocked.Increment(ref Asked);
                return base.IsInterestEvent(eventname);
            }
        }

        [Fact]
        public void Handout_ADisposedControlGetsNoMoreNotices()
        {
            Session.InitCore();
            var handout = (Handout)Session.Core.Invoke((Func<object>)(() => new Handout()));
            UIMessageDisptcher.Instance.PushMessage("UiTest_Handout");
            Assert.True(Ui.Until(() => handout.Asked == 1, 3000));
            Session.Core.Invoke((MethodInvoker)handout.Dispose); // the handout view closes
            UIMessageDisptcher.Instance.PushMessage("UiTest_Handout");
            Thread.Sleep(500);
            Assert.Equal(1, handout.Asked);
        }
    }
}
