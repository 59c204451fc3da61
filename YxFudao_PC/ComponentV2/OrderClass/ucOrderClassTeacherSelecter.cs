/*
 * Lists the teachers bound to the student as selectable cards and raises OnSelectTeacherEvent when
 * a card asks to book. Reset clears the previous cards and starts a background thread running
 * excuteLoadData, which fetches the teacher list and marshals every UI change back with Invoke.
 * With no teachers it queries the follower record and the appointment flag to choose between a
 * booking-application page and one of two hint screens. With teachers it lays cards out in a row,
 * selects the first, then loads each head image in turn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TalveLix.Http;
using YxFudao_PC.Model;

namespace YxFudao_PC.ComponentV2.OrderClass
{
    /// <summary>
    /// 约课助教选择视图
    /// </summary>
    public partial class ucOrderClassTeacherSelecter : UserControl
    {
        /// <summary>
        /// 教师选择
        /// </summary>
        public Action<YxFudao_PC.SynerelApi.RelationshipInfo> TeacherSelectedHandler;
        /// <summary>
        /// 选择老师去约课事件
        /// </summary>
        public EventHandler OnSelectTeacherEvent;
        /// <summary>
        /// 老师列表
        /// </summary>
        public List<YxFudao_PC.SynerelApi.RelationshipInfo> Teacherlist = new List<YxFudao_PC.SynerelApi.RelationshipInfo>();
        /// <summary>
        /// Card controls kept in the same order as Teacherlist, so index i in one matches index i
        /// in the other when head images are assigned.
        /// </summary>
        private List<TeacherChoiceItem> crtlist = new List<TeacherChoiceItem>();
        /// <summary>
        /// 当前显示的预约申请页
        /// </summary>
        private View.SubscribeHomePage subscribeHomePage;
        /// <summary>
        /// 约课助教选择
        /// </summary>
        public ucOrderClassTeacherSelecter()
        {
            InitializeComponent();
        }

        private void ucOrderClassTeacherSelecter_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Re-enters itself through Invoke when called from the loading thread. Centres the
        /// spinner: with the designer size 1104x516 and a 24x24 image it lands at ((1104-24)/2,
        /// (516-24)/2) = (540, 246).
        /// </summary>
        private void showLoading()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(showLoading));
            }
            else
            {
                pnlMiddle.Visible = false;
                picLoading.Visible = true;
                picLoading.Location = new Point((Width - picLoading.Width) / 2, (Height - picLoading.Height) / 2);
            }
        }
        private void closeLoading()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(closeLoading));
            }
            else
            {
                pnlMiddle.Visible = true;
                picLoading.Visible = false;
            }
        }

        /// <summary>
        /// 初始化或刷新界面
        /// </summary>
        public void Reset()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(Reset));
            }
            else
            {
                // Both lists and the panel are emptied so cards from an earlier load are not kept;
                // an application page from an earlier load is disposed for the same reason.
                crtlist.Clear();
                Teacherlist.Clear();
                pnlMiddle.ControlRemoveAll();
                if (subscribeHomePage != null)
                {
                    subscribeHomePage.Dispose();
                    subscribeHomePage = null;
                }


                // The network calls run off the UI thread and excuteLoadData does its own
                // marshalling, so Reset returns before any data arrives.
                System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(() =>
                {
                    excuteLoadData();
                }));
                thread.Start();
            }
        }
        private void excuteLoadData()
        {
            try
            {
                // The spinner covers only the teacher-list request; the follower, appointment and
                // image requests run without it.
                showLoading();
                ProcessResult pr = YxFudao_PC.ProcessV2.OrderClass.OcProcessManager.Instance.GetTeacherList();
                closeLoading();
                if (pr.Code == ResultCode.Sucess)//查询老师列表成功
                {
                    // A successful result whose AttachData is not this list type leaves
                    // Teacherlist null, which the next check treats the same as having no
                    // teachers.
                    Teacherlist = pr.AttachData as List<YxFudao_PC.SynerelApi.RelationshipInfo>;
                    if (Teacherlist == null || Teacherlist.Count == 0)
                    {
                        YxFudao_PC.SynerelApi.FollowerInfo followerInfo = new YxFudao_PC.SynerelApi.FollowerInfo();
                        // If this call fails, the freshly constructed FollowerInfo is the one
                        // examined below.
                        ProcessResult followerInfoResult = TalveLix.Api.StudentApi.Instance.GetFollowerInfo();
                        if (followerInfoResult.Code == ResultCode.Sucess)
                        {
                            followerInfo = followerInfoResult.AttachData as YxFudao_PC.SynerelApi.FollowerInfo;
                        }
                        // An empty follower id leads to the appointment-flag check; a non-empty
                        // one leads to the hint asking the student to contact an adviser to bind a
                        // teacher.
                        if (string.IsNullOrEmpty(followerInfo.id))
                        {
                            bool subScribe = false;
                            // 是否有预约课的标志
                            ProcessResult processResult = TalveLix.Api.StudentApi.Instance.GetStuAppointmentInfo();
                            if (processResult.Code == ResultCode.Sucess)
                            {
                                YxFudao_PC.SynerelApi.StuAppointmentFlag appointmentFlag = processResult.AttachData as YxFudao_PC.SynerelApi.StuAppointmentFlag;
                                // Only a successful call with isReserved true counts as already
                                // applied; any failed call leaves subScribe false, so the
                                // application page is shown.
                                if (appointmentFlag.isReserved == true)  //预约课的标志为 true
                                {
                                    subScribe = true;
                                }
                            }
                            this.Invoke(new MethodInvoker(() =>
                            {
                                if (!subScribe)
                                {
                                    // The page is kept in subscribeHomePage so the next Reset can
                                    // dispose it. Once it reports a submitted application, its
                                    // handler shows the same "application submitted" hint used in
                                    // the else branch below.
                                    View.SubscribeHomePage ucSubscribeHomePage = new View.SubscribeHomePage();
                                    subscribeHomePage = ucSubscribeHomePage;
                                    ucSubscribeHomePage.finishSubmitAppointment += (() =>
                                    {
                                        noDataHint.ImageSize = new Size(400, 342);
                                        noDataHint.MainTitle = "预约申请已提交";
                                        noDataHint.Subtitle = "稍后会有老师和您联系";
                                        noDataHint.Message = "";
                                        noDataHint.SetImage = YxFudao_PC.Properties.Resources.icon_order_applyfor_submit;
                                        noDataHint.Visible = true;
                                    });
                                    ucSubscribeHomePage.Parent = this;
                                    ucSubscribeHomePage.Dock = DockStyle.Fill;
                                    ucSubscribeHomePage.BringToFront();
                                }
                                else
                                {
                                    noDataHint.ImageSize = new Size(400, 342);
                                    noDataHint.MainTitle = "预约申请已提交";
                                    noDataHint.Subtitle = "稍后会有老师和您联系";
                                    noDataHint.Message = "";
                                    noDataHint.SetImage = YxFudao_PC.Properties.Resources.icon_order_applyfor_submit;
                                    noDataHint.Visible = true;
                                }
                            }));
                        }
                        else
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                noDataHint.ImageSize = new Size(400, 342);
                                noDataHint.MainTitle = "约课提醒";
                                noDataHint.Subtitle = "您尚未绑定老师，请联系学习顾问绑定老师";
                                noDataHint.Message = "联系电话：000-0000-0000";
                                noDataHint.SetImage = YxFudao_PC.Properties.Resources.icon_order_warning;
                                noDataHint.Visible = true;
                            }));
                        }
                    }
                    else
                    {
                        // Cards start 20 px from the left and each is placed right after the
                        // previous one, centred vertically in the panel; for cards 250 px wide the
                        // x positions run 20, 270, 520.
                        int startx = 20;
                        //添加教师选择条目
                        this.Invoke(new MethodInvoker(() =>
                            {
                                noDataHint.Visible = false;
                                for (int i = 0; i < Teacherlist.Count; i++)
                                {
                                    TeacherChoiceItem crt = new TeacherChoiceItem(Teacherlist[i]);
                                    crt.MouseClick += new MouseEventHandler(crt_MouseClick);
                                    crt.OnGotoOrderEvent += new EventHandler(crt_gotoOrder);
                                    crt.Location = new Point(startx, (pnlMiddle.Height - crt.Height) / 2);
                                    startx += crt.Width;
                                    pnlMiddle.ControlAdd(crt);
                                    crtlist.Add(crt);
                                }
                                if (crtlist.Count > 0)
                                {
                                    // The first card starts selected, so after a load with
                                    // teachers one card is highlighted.
                                    crtlist[0].Selected = true;
                                }
                            }));


                        //设置默认头像
                        MethodInvoker invokehandler = null;
                        // Head images are fetched one at a time on the loading thread; each result
                        // is applied through a blocking Invoke, so the lambda reads the current i
                        // and crtlist[i] is the card for Teacherlist[i].
                        for (int i = 0; i < Teacherlist.Count; i++)
                        {
                            MethodInvoker invokenice = null;
                            ProcessResult itempr = YxFudao_PC.ProcessV2.OrderClass.OcProcessManager.Instance.GetTeacherImage(Teacherlist[i].username);
                            if (itempr.Code == ResultCode.Sucess)
                            {
                                if (invokenice == null)
                                    invokenice = new MethodInvoker(() =>
                                    {
                                        crtlist[i].DrawHeadImage = itempr.AttachData as Image;
                                    });
                                this.Invoke(invokenice);
                            }
                            else
                            {
                                // This fallback delegate is created once and reused; it still
                                // clears the right card because it captures the shared loop
                                // variable and runs before the loop advances.
                                if (invokehandler == null)
                                    invokehandler = new MethodInvoker(() =>
                                    {
                                        crtlist[i].DrawHeadImage = null;
                                    });
                                this.Invoke(invokehandler);
                            }

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the load and is only written to the console.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Selection is exclusive: the clicked card is marked selected and every other card in
        /// crtlist is cleared.
        /// </summary>
        private void crt_MouseClick(object sender, MouseEventArgs e)
        {
            TeacherChoiceItem click = sender as TeacherChoiceItem;
            crtlist.ForEach(p =>
            {
                if (p == sender)
                {
                    p.Selected = true;
                }
                else
                {
                    p.Selected = false;
                }
            });
        }
        void crt_gotoOrder(object sender, EventArgs e)
        {
            TeacherChoiceItem click = sender as TeacherChoiceItem;
            // The card's RelationshipInfo goes out as sender with null event args; ucOrderClass
            // casts sender back to RelationshipInfo.
            if (OnSelectTeacherEvent != null)
            {
                OnSelectTeacherEvent(click.info, null);
            }
        }
    }
}
