using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TalveLix.Http;
using Xunit;
using YxFudao_PC;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.PicVerification;
using YxFudao_PC.ProcessV2.ClassTable;
using YxFudao_PC.ProcessV2.OrderClass;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.VertificationSlider;
using YxFudao_PC.View;

namespace YxFudao.Tests
{
    // The login form's picture check closed or solved, the pager before it has pages, and the old booking screen
    // after a booking.
    [Collection("backend")]
    public class LoginAndBookingTests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly Backend backend;
        public LoginAndBookingTests(Backend backend) { this.backend = backend; }

        [Fact]
        public void Login_PictureCheckClosedOrSolved_TheLoginStopsQuietlyOrGoesOn()
        {
            // FrmLogin starts the classroom core itself: in a domain of its own, kept to the end of the run (as UiControlTests)
            var hints = (string[])Peer.Create("login-check").Run(_ =>
            {
                var result = new string[3];
                var t = new Thread(() =>
                {
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    var form = new FrmLogin();
                    UdpHelper.Instance.ReceiveUdpMsg(); // the second call stops the time-sync receiver the form started
                    var hint = (Control)typeof(FrmLogin).GetField("lbl_Errorinfo", Private).GetValue(form);
                    // as FrmLogin_Shown: the login worker and its completion
                    var worker = (BackgroundWorker)typeof(FrmLogin).GetField("LoginWorker", Private).GetValue(form);
                    worker.DoWork += (DoWorkEventHandler)Delegate.CreateDelegate(typeof(DoWorkEventHandler), form, typeof(FrmLogin).GetMethod("Login_DoWork", Private));
                    var completed = (RunWorkerCompletedEventHandler)Delegate.CreateDelegate(typeof(RunWorkerCompletedEventHandler), form, typeof(FrmLogin).GetMethod("loginWorker_Completed", Private));
                    worker.RunWorkerCompleted += completed;
                    // the user's hand on the picture check once it shows its puzzle
                    Func<FrmVertification> check = () => (FrmVertification)typeof(FrmLogin).GetField("vertification", Private).GetValue(form);
                    Action<Action<FrmVertification>> whenShown = act =>
                    {
                        FrmVertification before = check(), v = null;
                        new Thread(() =>
                        {
                            if (Ui.Until(() => (v = check()) != before && v != null && v.IsHandleCreated && v.Visible && !string.IsNullOrEmpty(Global.captchaId)))
                                v.BeginInvoke(new Action(() => act(v)));
                        }) { IsBackground = true }.Start();
                    };

                    // three wrong passwords in a row: the next answer asks for the picture check, which is closed
                    for (int i = 0; i < 3; i++) Session.Login("parent1", "wrong", UserType.parent);
                    Session.Login("parent1", "wrong", UserType.parent);
                    whenShown(v => typeof(Control).GetMethod("OnClick", Private).Invoke(v.Controls.OfType<PictureBox>().Single(p => p.Width == 16), new object[] { EventArgs.Empty }));
                    completed(null, new RunWorkerCompletedEventArgs(null, null, false));
                    result[0] = hint.Text;

                    // the next login's answer is shown as before
                    Session.Login("parent1", "parent123", UserType.student);
                    completed(null, new RunWorkerCompletedEventArgs(null, null, false));
                    result[1] = hint.Text;

                    // solved: the login is sent again with the answer and the server's next word is shown
                    Session.Login("parent1", "wrong", UserType.parent);
                    whenShown(v =>
                    {
                        var slider = v.Controls.OfType<VerifySliderPanel>().Single();
                        Action<string, int> mouse = (name, x) => typeof(Control).GetMethod(name, Private).Invoke(slider, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, 10, 0) });
                        mouse("OnMouseDown", 5);
                        mouse("OnMouseMove", 5 + Global.reCaptcha);
                        mouse("OnMouseUp", 5 + Global.reCaptcha);
                    });
                    completed(null, new RunWorkerCompletedEventArgs(null, null, false));
                    Ui.Until(() => { Application.DoEvents(); return hint.Text.Length > 0; });
                    result[2] = hint.Text;
                    form.Dispose();
                });
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
                t.Join();
                return result;
            });
            Assert.Equal("", hints[0]);
            Assert.Equal("验证失败，账号不存在!ErrorCode:1006", hints[1]);
            Assert.Equal("验证失败，密码不正确!ErrorCode:1007", hints[2]);
        }

        [Fact]
        public void Pager_AnIndexSetBeforeAnyPage_PlacesTheArrowsSideBySide()
        {
            using (var pager = new BasePageSelecter())
            {
                pager.CurrentIndex = 1;
                Assert.Equal(55, pager.Width); // left arrow 0-20, right arrow 25-45, 10 after it
                pager.TotalCount = 3;
                pager.CurrentIndex = 1;
                Assert.Equal(130, pager.Width);
            }
        }

        [Fact]
        public void OldBookingScreen_ABookedTime_IsNoLongerOffered()
        {
            Session.Login("student1", "student123", UserType.student);
            DateTime begin = DateTime.Today.AddDays(4).AddHours(16); // teacher1 is free from 8:00 (9:00 at weekends)
            Control ui = Ui.First;
            Func<Func<object>, object> onUi = f => ui.Invoke(f);
            var host = (Form)onUi(() =>
            {
                var f = new Form { Width = 1200, Height = 900 };
                f.Controls.Add(new SubscribeFrm());
                f.Show(); // the screen's Load: the booking rules, the teachers, the grid
                return f;
            });
            var screen = (SubscribeFrm)host.Controls[0];
            Func<string, object[], object> call = (name, args) => onUi(() => typeof(SubscribeFrm).GetMethod(name, Private).Invoke(screen, args));
            Func<string, object> field = name => typeof(SubscribeFrm).GetField(name, Private).GetValue(screen);
            try
            {
                call("getStuTableTimeDictionary", new object[0]); // the load's background work (it asks the main window first)
                call("teacherList_ItemSelectedCallBack", new object[] { screen.teaDic["1001"] });
                var teacherData = (BackgroundWorker)field("bgGetTeaDicWorker");
                Assert.True(Ui.Until(() => !teacherData.IsBusy));
                call("dateitem_DateSelectedCallBack", new object[] { begin.Date });
                var item = (CourseItem)onUi(() => ((Control)field("tableTimes")).Controls.OfType<CourseItem>().Single(c => c.CourseItemTime.beginTime == begin));
                Func<bool> offered = () => (bool)onUi(() => typeof(CourseItem).GetField("isAppropriateTime", Private).GetValue(item));
                Assert.True(offered());

                onUi(() => typeof(Control).GetMethod("OnMouseClick", Private).Invoke(item, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) }));
                ui.BeginInvoke(new Action(() => call("bt_upload_Click", new object[] { null, EventArgs.Empty })));
                // 确认提交 on the confirmation; the success note closes itself after 2 s
                Func<Button> confirm = () => (Button)onUi(() => Application.OpenForms.OfType<SubscribeInfoFrm>().Where(f => f.Visible)
                    .Select(f => typeof(SubscribeInfoFrm).GetField("btn_ok", Private).GetValue(f)).FirstOrDefault());
                Assert.True(Ui.Until(() => confirm() != null));
                onUi(() => { confirm().PerformClick(); return null; });

                Assert.True(Ui.Until(() => !offered(), 20000), "the booked time is still offered");
            }
            finally
            {
                onUi(() => { host.Dispose(); return null; });
                // the lesson goes back, for the other tests of this backend
                var lesson = ((List<TimeTableMeta>)OcProcessManager.Instance.GetStudentTimeTable(begin.Date, begin.Date.AddDays(1)).AttachData)
                    .FirstOrDefault(l => (long)l.startTime == TimeHelper.convertDateTimeToMilliSecondTimeStamp(begin));
                if (lesson != null) Assert.Equal(ResultCode.Sucess, CtProcessManager.Instance.CancelClass(lesson).Code);
            }
        }
    }
}
