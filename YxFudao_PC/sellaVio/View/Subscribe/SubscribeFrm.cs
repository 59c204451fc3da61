/*
 * Runs the online lesson booking screen. It loads the booking config, the student's follower and
 * bound teachers, then lets the student pick a teacher, a lesson length, a day from a seven-day
 * strip that pages by week, and start slots on one of two 20-slot grids (on the hour or on the
 * half hour). The student's timetable, the chosen teacher's timetable and the teacher's free
 * periods are fetched into per-date dictionaries and copied into per-day lists for curSelectDate.
 * refreshTimeTable marks a slot available only if it starts far enough ahead, clashes with nothing
 * booked or already picked, and fits inside a free period. A picked slot goes into
 * saveSelectedTimeLsit, into saveIntergeTimeList or saveHalfTimeList, and into the flow panel as a
 * TimeCourse, and these four must change together when slots are merged, split or removed.
 * bt_upload_Click posts both save lists, while showExperienceFrm and its callbacks decide the
 * first-run path through guide, rule dialog and teacher choice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Timers;
using CCWin;
using CCWin.SkinControl;
using sellaVio.Class.TeacherFlat;
using System.Runtime.InteropServices;
using System.IO;
using sellaVio.View.CommonContrls;
using sellaVio.View.Subscribe.SubcribeGuide;
using sellaVio.UtilityHelper;
using sellaVio.Class.Statics;


namespace sellaVio.View.Subscribe
{
    public partial class SubscribeFrm : UserControl
    {
        /// <summary>
        /// getSubcribeConfig either replaces this with the server's config or fills it with
        /// defaults. refreshTimeTable reads alConfig.after, the minimum lead time in minutes,
        /// without a null check, so it must be set before the grid is refreshed.
        /// </summary>
        public SubcribeConfig subcribeConfig = new SubcribeConfig();
        /// <summary>
        /// Id of the teacher whose data is loaded. It stays "" until a name is matched in teaDic,
        /// and a later name that matches nothing leaves the previous id in place.
        /// </summary>
        private string curSelectTeaID = "";
        private ClassHours curClassHours = ClassHours.HOUR_ONE;
        /// <summary>
        /// Always a midnight date, because it is used as an exact key into the per-date
        /// dictionaries. InitDateTlp and GoToFirstDay set it from the configured lead time, and a
        /// clicked DateItem supplies it afterwards.
        /// </summary>
        private DateTime curSelectDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
        /// <summary>
        /// Number of weeks the date strip has been paged forward. The arrow handlers keep it
        /// between 0 and 13.
        /// </summary>
        int weekCount = 0;
        /// <summary>
        /// True while the on-the-hour grid (tableTimes) is shown, false for the half-hour grid. It
        /// also decides which save list new, merged and split lessons go into.
        /// </summary>
        bool isIntegerTime = true;
        bool isNeedShowRuleFrm = false;
        bool isNeedShowGuideFrm = false;
        SubscrebeRuleFrm RuleFrm = null;
        /// <summary>
        /// Counts failed submissions that came back with a message. It only grows, so the contact
        /// hint appears on the fifth failure and on every failure after it.
        /// </summary>
        int subcribeFailTime = 0;
        SubcribeGuideParent guidefrm = null;

        /// <summary>
        /// Every slot exactly as clicked, before any merging. refreshTimeTable uses it to redraw
        /// the user's picks, and removeInFlp drops entries that overlap a removed lesson.
        /// </summary>
        List<dateTimePeriod> saveSelectedTimeLsit = new List<dateTimePeriod>();

        /// <summary>
        /// Lessons waiting to be submitted, one list per grid. Entries may be merged spans several
        /// lessons long, and bt_upload_Click sends both lists together.
        /// </summary>
        List<dateTimePeriod> saveIntergeTimeList = new List<dateTimePeriod>();
        List<dateTimePeriod> saveHalfTimeList = new List<dateTimePeriod>();

        public FollowerInfo followinfo = new FollowerInfo();
        private List<RelationshipInfo> relationInfo = new List<RelationshipInfo>();
        /// <summary>
        /// Maps a teacher id to the text built by combineTeaInfo. The same text fills teacherList1,
        /// so a selected item is turned back into an id by searching the values.
        /// </summary>
        public Dictionary<string, string> teaDic = new Dictionary<string, string>();

        /// <summary>
        /// When true and the length is one lesson, picking a slot next to an already chosen
        /// one-lesson slot on the same day offers to merge them.
        /// </summary>
        bool isWantToMerge = true;
        /// <summary>
        /// Overlay shown while teacher data loads. Each ShowOpaqueLayer here is paired with
        /// HideOpaqueLayer in a worker's completion handler or on the cancel path.
        /// </summary>
        private OpaqueCommand opCmd = new OpaqueCommand();
        /// <summary>
        /// Runs the multi-teacher selection dialog. Its DoWork hands the dialog to the UI thread
        /// with Invoke and returns the choice as a string for the completion handler to parse.
        /// </summary>
        private BackgroundWorker bgShowSelectTeaFrm;

        public SubscribeFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters. The config must load before InitUi, because InitDateTlp reads
        /// alConfig.after to choose the first day. GetFollowAndRelationInfo fills teaDic and
        /// teacherList1 before any teacher can be selected. Both workers are created before the
        /// closing length selection, and they must exist before the teacher callback or
        /// CheckShowTeaSelectFrm runs, since both start them.
        /// </summary>
        private void SubscribeFrm_Load(object sender, EventArgs e)
        {
            getSubcribeConfig();
            InitUi();
            List<object> list = new List<object>();
            //遍历课时选项
            foreach (ClassHours ch in Enum.GetValues(typeof(ClassHours))){
                list.Add(EnumHelper.GetDescription(ch, true));
            }
            timeList1.AddLessonImgShowItemToList(list);

            //获取用户关系信息
            GetFollowAndRelationInfo();
            //判断是否显示预约说明框
            isNeedShowRuleFrm = CheckShowRuleFrm();
            //判断是否显示新手引导
            isNeedShowGuideFrm = Global.g_frmMain.CheckNeedToShowGuide(ShowFrmType.Subscribe);
            //查询当前学生的课表信息
            getStuTableTimeDictionary();

            // The selection callbacks are attached only after both drop-downs have been filled.
            teacherList1.ItemSelectedCallBack += teacherList_ItemSelectedCallBack;
            timeList1.ItemSelectedCallBack += timeList_ItemSelectedCallBack;

            bgGetTeaDicWorker = new BackgroundWorker();
            bgGetTeaDicWorker.DoWork += bgGetTeaDicWorker_DoWork;
            bgGetTeaDicWorker.RunWorkerCompleted += bgGetTeaDicWorker_RunWorkerCompleted;

            bgShowSelectTeaFrm = new BackgroundWorker();
            bgShowSelectTeaFrm.DoWork += bgShowSelectTeaFrm_DoWork;
            bgShowSelectTeaFrm.RunWorkerCompleted += bgShowSelectTeaFrm_RunWorkerCompleted;

            // Starts with the two-lesson length. With no picks yet, the callback sets
            // curClassHours to HOUR_TWO and runs GoToFirstDay, replacing the field's HOUR_ONE
            // default, and the label is set by hand to match. Until a teacher's free time is
            // loaded, teaFreeTimeList is empty, so every slot shows as unavailable.
            timeList_ItemSelectedCallBack(EnumHelper.GetDescription(ClassHours.HOUR_TWO,true));
            timeList1.lbl_SeletedItemName.Text = EnumHelper.GetDescription(ClassHours.HOUR_TWO, true);
        }

        /// <summary>
        /// The back arrow starts hidden because the strip begins at week 0. InitTimeTlp brings the
        /// on-the-hour grid to the front and InitHalfTimeTlp sends the half-hour grid back,
        /// matching RBtn_Integer being checked in the designer.
        /// </summary>
        private void InitUi()
        {
            btn_lastweek.Visible = false;
            InitDateTlp();
            InitTimeTlp();
            InitHalfTimeTlp();
        }

        private void getSubcribeConfig()
        {
            // Fetched synchronously during Load. Any error or empty payload falls back to the
            // fixed values below. alConfig.after is added as minutes elsewhere, so 1440 means the
            // first bookable day lies one day ahead. The clConfig and ecrConfig values only reach
            // the rule dialog through ShowSubsrcibeRule in this file.
            HttpResponseResult res = FudaoBeApi.GetAppointmentLessonConfig();
            if (res.CurrentErrorType == HttpResponseResult.EnumErrorType.kNoError && res.finaleObj != null)
            {
                subcribeConfig = (SubcribeConfig)res.finaleObj;
            }
            else
            {
                //从配置文件中设置默认值
                subcribeConfig.alConfig = new AboutSubcribeConfig();
                subcribeConfig.clConfig = new CancelSubcribeClassConfig();
                subcribeConfig.ecrConfig = new EnterClassConfig();
                subcribeConfig.alConfig.after = 1440;
                subcribeConfig.clConfig.after = 120;
                subcribeConfig.ecrConfig.after = 30;
                subcribeConfig.ecrConfig.before = 30;
            }
        }

        /// <summary>
        /// 获取该学生跟进人和绑定老师的信息
        /// </summary>
        public void GetFollowAndRelationInfo()
        {
            //获取该学生跟进人信息
            HttpResponseResult res = FudaoBeApi.GetFollowerInfo();
            if (res.CurrentErrorType == HttpResponseResult.EnumErrorType.kNoError)
            {
                // The raw data is deserialized into a FollowerInfo and its four fields are copied
                // onto followinfo. On failure, followinfo keeps the instance from the field
                // initializer, and showExperienceFrm then branches on its id.
                res.finaleObj = JsonHelper.DeserializeJsonObj<FollowerInfo>((res.data).ToString());
                followinfo.id = ((FollowerInfo)(res.finaleObj)).id;
                followinfo.name = ((FollowerInfo)(res.finaleObj)).name;
                followinfo.phone = ((FollowerInfo)(res.finaleObj)).phone;
                followinfo.type = ((FollowerInfo)(res.finaleObj)).type;
            }
            else
            {
                Console.WriteLine("学生获取跟进人信息失败...");
                LogManager.WriteError("学生获取跟进人信息失败...");
            }

            Relationship r = new Relationship();
            HttpResponseResult res1 = FudaoBeApi.GetRelationshipInfo(r);
            if (res1.CurrentErrorType == HttpResponseResult.EnumErrorType.kNoError && res1.finaleObj != null)
            {
                // The cast list becomes relationInfo, which showExperienceFrm checks for bound
                // teachers.
                relationInfo = (List<RelationshipInfo>)res1.finaleObj;
                List<object> list = new List<object>();
                // A successful call with zero teachers returns early. teaDic and teacherList1 then
                // stay empty, and CheckShowTeaSelectFrm later does nothing.
                if (relationInfo.Count == 0)
                {
                    return;
                }
                else
                {
                    for (int i = 0; i < relationInfo.Count; i++)
                    {
                        // Keyed by teacher id. Dictionary.Add throws if the response repeats an
                        // id.
                        teaDic.Add(relationInfo[i].id,combineTeaInfo(relationInfo[i]));
                        list.Add(combineTeaInfo(relationInfo[i]));
                    }
                    teacherList1.AddLessonImgShowItemToList(list);
                }
            }
            else
            {
                LogManager.WriteError("获取学生的绑定老师信息失败");
            }
        }

        /// <summary>
        /// 在下拉菜单中组合老师姓名和科目
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private string combineTeaInfo(RelationshipInfo info)
        {
            string teaInfo = "";
            // Concatenates the subject description, the family name and a fixed suffix. Two
            // teachers with the same subject and family name get identical text, and the value
            // searches in the selection callbacks then stop at the first of them.
            teaInfo = EnumHelper.GetDescription((Subject)info.subject,true)+ info.familyName + "老师";
            return teaInfo;
        }

        /// <summary>
        /// 检查该学生是否预约过
        /// </summary>
        /// <returns></returns>
        private bool checkSubscribe()
        {
            // Returns true only when the request succeeds and the returned flag has isReserved
            // set. A failed request or a null flag counts as not reserved.
            HttpResponseResult res = FudaoBeApi.GetStuAppointmentInfo();
            if (res.CurrentErrorType == HttpResponseResult.EnumErrorType.kNoError && res.finaleObj != null)
            {
                StuAppointmentFlag flag = (StuAppointmentFlag)res.finaleObj;
                if (flag == null)
                {
                    return false;
                }

                if (flag.isReserved)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// 判断最终显示的空白提示页面
        /// </summary>
        private void showExperienceFrm()
        {
            // The three checks below are separate ifs, not else-if. No follower and no teacher
            // shows the booking home page, or the submitted hint when a booking already exists. A
            // follower without a teacher shows the no-teacher hint. Any bound teacher runs exactly
            // one of guide, rule dialog or teacher selection, in that priority.
            Global.g_frmMain._subscribeFrm.BringToFront();
            //没绑定，没跟进人
            if (followinfo == null || relationInfo == null)
            {
                return;
            }
            if (followinfo.id == null && relationInfo.Count == 0)
            {
                bool ischeckk = checkSubscribe();
                if (!ischeckk)
                {
                    SubscribeHomePage subscribeHomePageFrm_add = new SubscribeHomePage();
                    // When the home page reports a submitted booking, a hint panel is laid over
                    // this control the same way the already-reserved branch below does it
                    // directly.
                    subscribeHomePageFrm_add.finishSubmitAppointment += () =>
                    {
                        SubscribeHomePageHint subscribeHomePageHintFrm = new SubscribeHomePageHint();
                        subscribeHomePageHintFrm.Parent = this;
                        subscribeHomePageHintFrm.Dock = DockStyle.Fill;
                        subscribeHomePageHintFrm.BringToFront();
                        subscribeHomePageHintFrm.ShowSubscribeSubmitted();
                    };
                    // Setting Parent adds the page to this control's Controls, and Dock Fill with
                    // BringToFront covers the booking grid beneath it.
                    subscribeHomePageFrm_add.Parent = this;
                    subscribeHomePageFrm_add.Dock = DockStyle.Fill;
                    subscribeHomePageFrm_add.BringToFront();

                }else{
                    SubscribeHomePageHint frm = new SubscribeHomePageHint();
                    frm.Parent = this;
                    frm.Dock = DockStyle.Fill;
                    frm.BringToFront();
                    frm.ShowSubscribeSubmitted();
                }
            }
            //有跟进人，没绑定 
            if (followinfo.id != null && relationInfo.Count == 0)
            {
                SubscribeHomePageHint frm = new SubscribeHomePageHint();
                frm.Parent = this;
                frm.Dock = DockStyle.Fill;
                frm.BringToFront();
                frm.ShowNoTeacherBind(followinfo);
            }
            //有跟进人，绑定过
            if (relationInfo.Count != 0)
            {
                // The guide flag is cleared once the guide is shown. closeGuideFrmCallback
                // re-queries the rule state and continues to the rule dialog or teacher selection,
                // so this path still reaches teacher choice.
                if (isNeedShowGuideFrm)
                {
                    ShowUserGuide();
                    isNeedShowGuideFrm = false;
                }
                else if (isNeedShowRuleFrm)
                {
                    ShowRuleFrm();
                }
                else
                {
                    CheckShowTeaSelectFrm();
                }
            }
        }

        /// <summary>
        /// Re-runs the entry decision from outside this control. Afterwards merging is enabled
        /// again, and an open rule panel from lbl_ShowRuleFrm_Click is pushed behind the grid.
        /// </summary>
        public void CheckShowFrmHint()
        {
            showExperienceFrm();
            isWantToMerge = true;
            if (RuleFrm != null)
            {
                RuleFrm.SendToBack();
            }
        }

        /// <summary>
        /// 获取学生是否已经点击过同意了
        /// </summary>
        /// <returns>当isNeed==true时，返回true</returns>
        public bool CheckShowRuleFrm()
        {
            // Returns false when the request fails or yields null. Returns true when the notify
            // list is empty or has no CLASS_APPOINTMENT_RULE entry. Otherwise the first such
            // entry's isNeed decides.
            bool isrulefrm = false;
            BasicInfo_Be bbe = new BasicInfo_Be();
            HttpResponseResult res = FudaoBeApi.GetBasicInfo();
            if (res.CurrentErrorType == HttpResponseResult.EnumErrorType.kNoError && res.finaleObj != null)
            {
                bbe = (BasicInfo_Be)res.finaleObj;
                if (bbe == null)
                {
                    return false;
                }
                if (bbe.notify.Count == 0)
                {
                    return true;
                }
                for (int i = 0; i < bbe.notify.Count; i++)
                {
                    if (bbe.notify[i].type == OneTimeNotifyType.CLASS_APPOINTMENT_RULE)
                    {
                        if (bbe.notify[i].isNeed)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            return isrulefrm;
        }

        public void ShowRuleFrm()
        {
            // The dialog is modal. OK stores the acknowledgement with PutNotify and moves on to
            // teacher selection only if that call succeeds, but isNeedShowRuleFrm is cleared
            // either way. No leaves the booking screen for the calendar, and any other result does
            // nothing.
            Global.g_frmMain._subscribeFrm.BringToFront();
            SubscribeInfoFrm comfirm = new SubscribeInfoFrm();
            comfirm.ShowSubsrcibeRule(subcribeConfig);
            comfirm.ShowDialog(this);
            if (comfirm.DialogResult == DialogResult.OK)
            {
                HttpResponseResult res = FudaoBeApi.PutNotify();
                if (res.CurrentErrorType == HttpResponseResult.EnumErrorType.kNoError)
                {
                    CheckShowTeaSelectFrm();
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_ykxq_xzls_Qd.ToString(), false);
                }
                isNeedShowRuleFrm = false;
            }
            else if (comfirm.DialogResult == DialogResult.No)
            {
                Global.g_frmMain.ShowTargetForm(ShowFrmType.Calendar);
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_ykxq_ykgz_Jj.ToString(), false);
            }
        }

        public void CheckShowTeaSelectFrm()
        {
            Global.g_frmMain._subscribeFrm.BringToFront();
            // With no teacher nothing happens. With one teacher no dialog is needed: the text
            // already in teacherList1's label goes to the selection callback, which loads that
            // teacher in the background, and GoToFirstDay in bgGetTeaDicWorker_RunWorkerCompleted
            // refreshes again once the data arrives. With two or more, the dialog runs through
            // bgShowSelectTeaFrm and the overlay shown here is hidden in its completion handler.
            // If that worker is already busy, the overlay stays until the running pass completes.
            if (teaDic.Count == 0)
            {
                return;
            }
            if (teaDic.Count == 1)
            {
                teacherList_ItemSelectedCallBack(teacherList1.lbl_SeletedItemName.Text);
                Global.g_frmMain._subscribeFrm.BringToFront();
                refreshTimeTable();
                return;
            }
            else
            {
                if (!bgShowSelectTeaFrm.IsBusy)
                {
                    bgShowSelectTeaFrm.RunWorkerAsync();
                }
                opCmd.ShowOpaqueLayer(this, 200, true, "正在获取数据...");
            }
        }

        private void bgShowSelectTeaFrm_DoWork(object sender, DoWorkEventArgs e)
        {
            // Invoke runs the dialog on the UI thread and blocks this worker thread until it
            // closes. The choice is packed as "OK_" plus the selected name, or as "NO_X", for
            // RunWorkerCompleted to parse.
            this.Invoke((MethodInvoker)delegate
            {
                SubscribeInfoFrm comfirm = new SubscribeInfoFrm();
                comfirm.ShowSelectTea(teaDic);
                comfirm.ShowDialog(this);
                if (comfirm.DialogResult == DialogResult.OK)
                {
                    string data = "OK_" + comfirm.selectTeaName.ToString();
                    e.Result = data;
                }
                else
                {
                    string data = "NO_X";
                    e.Result = data;
                }
            });
        }

        private void bgShowSelectTeaFrm_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            opCmd.HideOpaqueLayer(null);
            // The result is split on '_'. "OK_name" gives two parts and selects that teacher, and
            // "NO_X" returns to the calendar anchored at now. A name that itself contains '_'
            // gives more than two parts, so neither branch runs and only the overlay is hidden.
            string retStr = (string)e.Result;
            List<string> strSplitList = new List<string>(retStr.Split('_'));
            if (strSplitList[0] == "OK" && strSplitList.Count == 2)
            {
                if (strSplitList[1] != "")
                {
                    // The label is updated first. The callback then resolves the name to an id and
                    // starts loading that teacher's data.
                    teacherList1.lbl_SeletedItemName.Text = strSplitList[1];
                    teacherList_ItemSelectedCallBack(strSplitList[1]);
                }
                Global.g_frmMain._subscribeFrm.BringToFront();
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_ykxq_xzls_Qd.ToString(), false);
            }
            else if (strSplitList[0] == "NO")
            {
                Global.g_frmMain.ShowTargetForm(ShowFrmType.Calendar);
                if (Global.g_frmMain._CanlendarCtrl != null)
                {
                    Global.g_frmMain._CanlendarCtrl._SeletectDayTime = DateTime.Now;
                    Global.g_frmMain._CanlendarCtrl.RefreshStartAndEndTimeByAnchorTime();
                }
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_ykxq_xzls_Qx.ToString(), false);
            }
        }

        private void InitDateTlp()
        {
            if (subcribeConfig != null && subcribeConfig.alConfig != null)
            {
                // The strip starts at the date of now plus the lead time. With 1440 minutes, at
                // 23:30 on day D that is 23:30 on D+1, so the strip begins at D+1. Seven DateItems
                // fill columns 0 to 6, and the first is selected.
                curSelectDate = DateTime.Now.AddMinutes(subcribeConfig.alConfig.after).Date;
            }
            for (int i = 0; i < 7; i++)
            {
                DateItem dateitem = new DateItem(curSelectDate.AddDays(i));
                if (i == 0)
                {
                    dateitem.isSelected = true;
                }
                dateitem.Name = string.Format("dateitem_{0}", i);
                dateitem.Anchor = AnchorStyles.None;
                dateitem.DateSelectedCallBack += new DateItem.DateSelectedHanler(dateitem_DateSelectedCallBack);
                tlp_DateFLow.Controls.Add(dateitem, i, 0);
            }
        }

        private void btn_nextweek_Click(object sender, EventArgs e)
        {
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_ykxq_Ycfy.ToString(), false);
            // The guard stops a fourteenth forward step, and the check below hides the arrow once
            // weekCount reaches 13. Paging only relabels the items: curSelectDate and the grid
            // keep the last clicked day.
            if (weekCount > 12)
            {
                return;
            }
            for (int i = 0; i < 7; i++)
            {
                // Controls[i] relies on the seven DateItems being the only children of
                // tlp_DateFLow, added in column order by InitDateTlp.
                DateItem dateitem = tlp_DateFLow.Controls[i] as DateItem;
                dateitem.CurDate = dateitem.CurDate.AddDays(7);
                // Items moved away from curSelectDate lose their highlight. An item landing on
                // curSelectDate keeps whatever state it had.
                if (dateitem.CurDate != curSelectDate)
                {
                    dateitem.isSelected = false;
                    dateitem.isMouseIn = false;
                }
                dateitem.RefreshDateItemTime();
            }
            weekCount++;
            btn_lastweek.Visible = true;
            if (weekCount > 12)
            {
                btn_nextweek.Visible = false;
            }
        }

        /// <summary>
        /// The hover handlers swap the arrow to its hover image on enter and restore the normal
        /// image on leave.
        /// </summary>
        private void btn_nextweek_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            btn_nextweek.Image = Properties.Resources.约课右箭头悬停;

        }

        private void btn_nextweek_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            btn_nextweek.Image = Properties.Resources.约课右箭头常态;
        }

        private void btn_lastweek_Click(object sender, EventArgs e)
        {
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_ykxq_Zcfy.ToString(), false);
            // Mirrors the forward pager and stops at week 0. Unlike the forward handler, it marks
            // the item that lands on curSelectDate as selected, so returning to that day's week
            // shows it highlighted again.
            if (weekCount == 0)
            {
                return;
            }
            for (int i = 0; i < 7; i++)
            {
                DateItem dateitem = tlp_DateFLow.Controls[i] as DateItem;
                dateitem.CurDate = dateitem.CurDate.AddDays(-7);
                if (dateitem.CurDate != curSelectDate)
                {
                    dateitem.isSelected = false;
                    dateitem.isMouseIn = false;
                }
                else
                {
                    dateitem.isSelected = true;
                }
                dateitem.RefreshDateItemTime();
            }
            weekCount--;
            btn_nextweek.Visible = true;
            if (weekCount == 0)
            {
                btn_lastweek.Visible = false;
            }
        }

        private void btn_lastweek_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            btn_lastweek.Image = Properties.Resources.约课左箭头悬停;
        }

        private void btn_lastweek_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            btn_lastweek.Image = Properties.Resources.约课左箭头常态;
        }

        private void dateitem_DateSelectedCallBack(DateTime dateSelected)
        {
            // Only the clicked date stays highlighted. The student, teacher-booking and free-time
            // lists for that day must be rebuilt before refreshTimeTable, because it reads them.
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_ykxq_Djrq.ToString(), false);
            for (int i = 0; i < 7; i++)
            {
                DateItem dateitem = tlp_DateFLow.Controls[i] as DateItem;
                if (dateitem.CurDate != dateSelected)
                {
                    dateitem.isSelected = false;
                    dateitem.isMouseIn = false;
                }
                dateitem.RefreshDateItemTime();
            }
            curSelectDate = dateSelected;
            getCurDatetStuTableTime(curSelectDate);
            getCurDateTeaTableTime(curSelectDate);
            getCurDateTeaFreeTime(curSelectDate);
            refreshTimeTable();
        }

        private void GoToFirstDay()
        {
            // Defaults to tomorrow, then the configured lead time overrides it as in InitDateTlp.
            // The strip is rewritten to seven consecutive days from there with the first selected,
            // and weekCount returns to 0.
            curSelectDate = DateTime.Now.Date.AddDays(1);
            if (subcribeConfig != null && subcribeConfig.alConfig != null)
            {
                curSelectDate = DateTime.Now.AddMinutes(subcribeConfig.alConfig.after).Date;
            }
            weekCount = 0;
            btn_lastweek.Visible = false;
            getCurDatetStuTableTime(curSelectDate);
            getCurDateTeaTableTime(curSelectDate);
            getCurDateTeaFreeTime(curSelectDate);
            for (int i = 0; i < 7; i++)
            {
                DateItem dateitem = tlp_DateFLow.Controls[i] as DateItem;
                dateitem.CurDate = curSelectDate.AddDays(i);
                if (dateitem.CurDate != curSelectDate)
                {
                    dateitem.isSelected = false;
                    dateitem.isMouseIn = false;
                }
                if (i == 0)
                {
                    dateitem.isSelected = true;
                }
                dateitem.RefreshDateItemTime();
            }
            refreshTimeTable();
        }

        private void InitTimeTlp()
        {
            DateTime curDate = DateTime.Now;
            // Builds 20 slots one hour apart, starting at 05:00 tomorrow. Cell (c, r) gets an
            // offset of r*5+c hours, so rows read left to right: row 0 holds 05:00 to 09:00 and
            // row 3 holds 20:00 to 00:00. Controls are added column by column, so the slot with
            // offset h sits at Controls index (h%5)*4 + h/5, which refreshTimeTable relies on.
            DateTime beginTime = (new DateTime(curDate.Year, DateTime.Now.Month, DateTime.Now.Day)).AddDays(1).AddHours(5);
            for (int c = 0; c < tableTimes.ColumnCount; c++)
            {
                for (int r = 0; r < tableTimes.RowCount; r++)
                {
                    DateTime dt = beginTime.AddHours(r * tableTimes.ColumnCount + c);
                    // Each slot is built with the field's initial length. Every refresh moves it
                    // to curSelectDate and the current length through RefreshCourseItemTimePeriod.
                    CourseItem courseItem = new CourseItem(dt, (int)curClassHours,true);
                    courseItem.Name = string.Format("c{0}", beginTime.Hour);
                    courseItem.Anchor = AnchorStyles.None;
                    courseItem.CourseTimeSelectedCallback += new CourseItem.CourseTimeSelectedHanler(courseitem_CourseTimeSelectedCallback);
                    tableTimes.Controls.Add(courseItem, c, r);
                }
            }
            // Brought to the front so the on-the-hour grid is the one visible at start.
            tableTimes.BringToFront();
        }

        private void InitHalfTimeTlp()
        {
            // Same 5x4 layout shifted by 30 minutes, so slots run from 05:30 to 00:30. It stays at
            // the back until the half-hour radio button is checked.
            DateTime beginTime = (new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day)).AddDays(1).AddHours(5).AddMinutes(30);
            for (int c = 0; c < HalfTableTimes.ColumnCount; c++)
            {
                for (int r = 0; r < HalfTableTimes.RowCount; r++)
                {
                    DateTime dt = beginTime.AddHours(r * HalfTableTimes.ColumnCount + c);
                    CourseItem courseItem = new CourseItem(dt, (int)curClassHours, true);
                    courseItem.Name = string.Format("c{0}", beginTime.Hour);
                    courseItem.Anchor = AnchorStyles.None;
                    courseItem.CourseTimeSelectedCallback += new CourseItem.CourseTimeSelectedHanler(courseitem_CourseTimeSelectedCallback);
                    HalfTableTimes.Controls.Add(courseItem, c, r);
                }
            }
            HalfTableTimes.SendToBack();
        }

        //课程时间状态改变时触发的事件
        private void courseitem_CourseTimeSelectedCallback(dateTimePeriod dtp, bool isCourseTimeSelect)
        {
            //若选中，则加入课程提示框中，且存储在数据列表Alist中
            if (isCourseTimeSelect)
            {
                // Every selected slot is recorded here as clicked, before any merge, so the grid
                // can redraw it later.
                dateTimePeriod saveSelectedTime = new dateTimePeriod();
                saveSelectedTime.beginTime = dtp.beginTime;
                saveSelectedTime.endTime = dtp.endTime;
                saveSelectedTimeLsit.Add(saveSelectedTime);//记录已经点选过的时间

                //选择1课时，且为整点开课
                bool isMerge = false;
                List<dateTimePeriod> mergeList = new List<dateTimePeriod>();
                // Merging applies only to the one-lesson length. mergeCourseTime returns the new
                // slot plus each saved one-lesson slot an hour before or after it on the same day,
                // sorted. Example: with 09:00–09:45 saved, clicking 10:00 gives two entries and,
                // if the user confirms, one item from 09:00 to 10:30 (2 × 45 minutes from the
                // first start).
                if (curClassHours == ClassHours.HOUR_ONE && isWantToMerge)
                {
                    mergeList = mergeCourseTime(dtp);
                    if (mergeList != null && mergeList.Count > 1)
                    {
                        if (mergeList.Count == 2)
                        {
                            SubscribeInfoFrm ComfirmFrm = new SubscribeInfoFrm();
                            ComfirmFrm.ShowMerge2Course(mergeList[0], mergeList[1]);
                            ComfirmFrm.ShowDialog(this);
                            if (ComfirmFrm.DialogResult == DialogResult.OK)
                            {
                                mergeCourseTimeInFlp(mergeList);
                                isMerge = true;
                            }
                        }
                        else if (mergeList.Count == 3)
                        {
                            SubscribeInfoFrm ComfirmFrm = new SubscribeInfoFrm();
                            ComfirmFrm.ShowMerge3Course(mergeList[0], mergeList[1], mergeList[2]);
                            ComfirmFrm.ShowDialog(this);
                            if (ComfirmFrm.DialogResult == DialogResult.OK)
                            {
                                mergeCourseTimeInFlp(mergeList);
                                isMerge = true;
                            }
                        }
                    }
                    // Without a merge, including a declined dialog, the slot is saved alone in the
                    // list of the grid it came from and shown as its own TimeCourse.
                    if (!isMerge && isWantToMerge)
                    {
                        dateTimePeriod saveDtp = new dateTimePeriod();
                        saveDtp.beginTime = dtp.beginTime;
                        saveDtp.endTime = dtp.endTime;
                        if (isIntegerTime)//仍然保存成整点时间段
                        {
                            saveIntergeTimeList.Add(saveDtp);
                        }
                        else
                        {
                            saveHalfTimeList.Add(saveDtp);
                        }
                        TimeCourse timecourse = new TimeCourse(saveDtp);
                        timecourse.Margin = new Padding(40, 5, 5, 5);
                        timecourse.RemoveTimeCourseItemCallBack += new TimeCourse.RemoveTimeCourseItemHanler(removeInFlp);
                        flp_TimeCourseFlow.Controls.Add(timecourse);
                    }
                }
                // Other lengths, or merging switched off, skip the merge logic and save the slot
                // directly. Its condition is the exact negation of the one above, so only one of
                // the two blocks runs for a click.
                if (!isWantToMerge || curClassHours != ClassHours.HOUR_ONE)
                {
                    dateTimePeriod saveDtp = new dateTimePeriod();
                    saveDtp.beginTime = dtp.beginTime;
                    saveDtp.endTime = dtp.endTime;
                    if (isIntegerTime)
                    {
                        saveIntergeTimeList.Add(saveDtp);
                    }
                    else
                    {
                        saveHalfTimeList.Add(saveDtp);
                    }
                    TimeCourse timecourse = new TimeCourse(saveDtp);
                    timecourse.Margin = new Padding(40, 5, 5, 5);
                    timecourse.RemoveTimeCourseItemCallBack += new TimeCourse.RemoveTimeCourseItemHanler(removeInFlp);
                    flp_TimeCourseFlow.Controls.Add(timecourse);
                }
            }
            else
            {
                // Deselecting hands the slot to removeInCourseItemTable, which may split a merged
                // item. The refresh below then redraws any parts it added back.
                removeInCourseItemTable(dtp);
            }
            refreshTimeTable();
        }

        //刷新表格
        private void refreshTimeTable()
        {
            // Only the visible grid is recomputed. Each slot is moved to curSelectDate with the
            // current length, then marked available only if it starts more than alConfig.after
            // minutes from now and isAppropriateTime accepts it; otherwise both flags stay false.
            // Example: with a lead of 1440 minutes at 10:00 today, tomorrow's 09:00 slot is 1380
            // minutes away and stays unavailable, while 11:00 is 1500 minutes away and is checked.
            if (isIntegerTime)
            {
                for (int c = 0; c < tableTimes.ColumnCount; c++)
                {
                    for (int r = 0; r < tableTimes.RowCount; r++)
                    {
                        // r*5+c visits each index 0 to 19 exactly once, so all 20 slots are
                        // refreshed. The per-slot work does not use c or r.
                        CourseItem courseItemTmp = tableTimes.Controls[r * 5 + c] as CourseItem;

                        courseItemTmp.RefreshCourseItemTimePeriod(curSelectDate, (int)curClassHours);

                        bool isAppropriate = false;
                        bool isClickAllowed = false;
                        TimeSpan ts = (courseItemTmp.CourseItemTime.beginTime - DateTime.Now);
                        int minutes = (int)ts.TotalMinutes;
                        if (minutes > subcribeConfig.alConfig.after)
                        {
                            isAppropriate = isAppropriateTime(getTimePeriodFromDate(courseItemTmp.CourseItemTime), stuTimeTableList, teaTableTimeList, teaFreeTimeList, saveIntergeTimeList, saveHalfTimeList);
                            // isClickAllowed stays false in this pass. Only the pass over
                            // saveSelectedTimeLsit below sets both flags true, for slots the user
                            // has picked.
                            isClickAllowed = false;
                        }
                        courseItemTmp.RefreshCourseItemStatus(isAppropriate, isClickAllowed);
                    }
                }
            }
            else
            {
                for (int c = 0; c < HalfTableTimes.ColumnCount; c++)
                {
                    for (int r = 0; r < HalfTableTimes.RowCount; r++)
                    {
                        CourseItem courseItemTmp = HalfTableTimes.Controls[r * 5 + c] as CourseItem;

                        courseItemTmp.RefreshCourseItemTimePeriod(curSelectDate, (int)curClassHours);

                        bool isAppropriate = false;
                        bool isClickAllowed = false;
                        int minutes = (int)((courseItemTmp.CourseItemTime.beginTime - DateTime.Now).TotalMinutes);
                        // Same lead-time test as the on-the-hour branch, with the span computed
                        // inline.
                        if (minutes > subcribeConfig.alConfig.after)
                        {
                            isAppropriate = isAppropriateTime(getTimePeriodFromDate(courseItemTmp.CourseItemTime), stuTimeTableList, teaTableTimeList, teaFreeTimeList, saveIntergeTimeList, saveHalfTimeList);
                            isClickAllowed = false;
                        }
                        courseItemTmp.RefreshCourseItemStatus(isAppropriate, isClickAllowed);
                    }
                }
            }

            //判断是否展示点击安排课表的课程时间
            for (int n = 0; n < saveSelectedTimeLsit.Count; n++)
            {
                // A pick belongs to this day if it starts on curSelectDate at any hour but 0, or
                // at hour 0 on the next day. Each grid's last slot starts at 00:00 or 00:30 after
                // midnight.
                if ((saveSelectedTimeLsit[n].beginTime.Date == curSelectDate.Date && saveSelectedTimeLsit[n].beginTime.Hour != 0) ||
                    (saveSelectedTimeLsit[n].beginTime.Hour == 0 && saveSelectedTimeLsit[n].beginTime.Date == curSelectDate.AddDays(1)))
                {
                    // Only picks of the visible grid are drawn: minute 0 for the on-the-hour grid,
                    // minute 30 for the half-hour grid.
                    if ((isIntegerTime && saveSelectedTimeLsit[n].beginTime.Minute == 0) || 
                        (!isIntegerTime && saveSelectedTimeLsit[n].beginTime.Minute == 30))
                    {
                        TimeSpan ts = saveSelectedTimeLsit[n].endTime - saveSelectedTimeLsit[n].beginTime;
                        int totalmintues = ts.Hours * 60 + ts.Minutes;
                        int ClassHourMintues = ts.Minutes;
                        // Picks of another length are skipped. A 90-minute pick gives 90/45 = 2,
                        // which must equal the integer value of curClassHours.
                        if ((totalmintues / 45) == (int)curClassHours)
                        {
                            // Turns the start hour back into the slot's Controls index, the
                            // inverse of the layout in InitTimeTlp. H is the number of hours since
                            // 05:00, wrapping past midnight. For 14:00, H = 9, columIndx = 1,
                            // rowIndex = 4 and index = 4*4+1 = 17, the slot InitTimeTlp built for
                            // offset 9. For 00:00, H = 19 and index = 19.
                            int Hour = saveSelectedTimeLsit[n].beginTime.Hour;
                            if (Hour - 5 >= 0)
                            {
                                Hour = Hour - 5;
                            }
                            else
                            {
                                Hour = Hour - 5 + 24;
                            }
                            int columIndx = Hour / 5;
                            int rowIndex = Hour % 5;
                            int index = rowIndex * 4 + columIndx;
                            CourseItem courseitem;
                            if (isIntegerTime)
                            {
                                courseitem = tableTimes.Controls[index] as CourseItem;
                            }
                            else
                            {
                                courseitem = HalfTableTimes.Controls[index] as CourseItem;
                            }

                            courseitem.RefreshCourseItemTimePeriod(curSelectDate, (int)curClassHours);
                            courseitem.RefreshCourseItemStatus(true, true);
                        }
                    }
                }
            }
        }

        //刷新整点和半点表格
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, and it also fires for the button losing its
            // check, so only the newly checked button acts. Picks of both kinds are kept when
            // switching: only the visible grid is redrawn, and bt_upload_Click sends both save
            // lists.
            if (sender == null)
            {
                return;
            }
            SkinRadioButton checkedButton = sender as SkinRadioButton;
            if (checkedButton.Name == "RBtn_Integer" && checkedButton.Checked)
            {
                Console.WriteLine("\n 整点上课 \n");
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_ykxq_Zd.ToString(), false);
                isIntegerTime = true;
                tableTimes.BringToFront();
                refreshTimeTable();
            }
            else if (checkedButton.Name == "RBtn_Half" && checkedButton.Checked)
            {
                Console.WriteLine("\n 半点上课 \n");
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_ykxq_Bd.ToString(), false);
                isIntegerTime = false;
                HalfTableTimes.BringToFront();
                refreshTimeTable();
            }
        }

        private void lbl_ShowRuleFrm_Click(object sender, EventArgs e)
        {
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_ykxq_Ykgz.ToString(), false);
            // The rule panel is created once and kept in RuleFrm. Later clicks only bring it back
            // to the front.
            if (RuleFrm == null)
            {
                RuleFrm = new SubscrebeRuleFrm();
                RuleFrm.Parent = this;
                RuleFrm.Dock = DockStyle.Fill;
                RuleFrm.BringToFront();
            }
            else
            {
                RuleFrm.BringToFront();
            }
        }

        private void lb_consultant_Click(object sender, EventArgs e)
        {
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_yk_lxbdls_Qd.ToString(), false);
            // Opens a modal contact dialog; its result is not read.
            SubscribeInfoFrm frm = new SubscribeInfoFrm();
            frm.ShowConnectConsultant();
            frm.ShowDialog(this);
        }

        private void bt_upload_Click(object sender, EventArgs e)
        {
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_ykxq_Tj.ToString(), false);
            List<dateTimePeriod> uploadlist = new List<dateTimePeriod>();
            // Both save lists are copied into fresh objects and then sorted by start, so copy
            // order does not matter and uploadlist[0] is the earliest lesson. If neither list has
            // entries, nothing happens.
            for (int i = (saveHalfTimeList.Count - 1); i >= 0; i--)
            {
                dateTimePeriod ntp = new dateTimePeriod();
                ntp.beginTime = saveHalfTimeList[i].beginTime;
                ntp.endTime = saveHalfTimeList[i].endTime;
                uploadlist.Add(ntp);
            }
            for (int i = (saveIntergeTimeList.Count - 1); i >= 0; i--)
            {
                dateTimePeriod ntp = new dateTimePeriod();
                ntp.beginTime = saveIntergeTimeList[i].beginTime;
                ntp.endTime = saveIntergeTimeList[i].endTime;
                uploadlist.Add(ntp);
            }
            uploadlist.Sort((p1, p2) => { return p1.beginTime.CompareTo(p2.beginTime); });
            if (uploadlist.Count == 0)
            {
                return;
            }
            // The confirmation shows the teacher label's text, but the request itself is built
            // from curSelectTeaID.
            SubscribeInfoFrm ComfirmFrm = new SubscribeInfoFrm();
            string teaname = teacherList1.lbl_SeletedItemName.Text;
            ComfirmFrm.ShowInfoComfirm(teaname, uploadlist);
            ComfirmFrm.ShowDialog(this);
            if (ComfirmFrm.DialogResult == DialogResult.OK)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_ykxq_qryk_Qd.ToString(), false);
                SubscribeClass subcribeClass = new SubscribeClass();
                subcribeClass.teacherId = curSelectTeaID;
                subcribeClass.classes = getSubcribeList(uploadlist);
                BackgroundWorker bg = new BackgroundWorker();
                // DoWork posts off the UI thread. RunWorkerCompleted runs back on the UI thread,
                // so the reload requests that follow a success run there synchronously.
                bg.DoWork += (s, r) =>
                {
                    HttpResponseResult summaryRes = FudaoBeApi.PostNormalSubscribeclass(subcribeClass);
                    r.Result = summaryRes;
                };
                bg.RunWorkerCompleted += (s, r) =>
                {
                    HttpResponseResult retR = new HttpResponseResult();
                    retR = (HttpResponseResult)r.Result;
                    // A null response object ends the handler without any message.
                    if (retR == null)
                    {
                        return;
                    }
                    if (retR.CurrentErrorType == HttpResponseResult.EnumErrorType.kNoError)
                    {
                        SubscribeResHintFrm frm = new SubscribeResHintFrm(true, "");
                        frm.ShowDialog(this);
                        // After a success every data set is refetched and the picks are cleared,
                        // in the order the refresh needs: dictionaries, then ResetList, then the
                        // per-day lists, then refreshTimeTable. The calendar then opens at the
                        // earliest submitted lesson.
                        getStuTableTimeDictionary();
                        getTeaTableTimeDictionary(curSelectTeaID);
                        getTeaFreeTimeDictionary(curSelectTeaID);
                        ResetList();
                        getCurDatetStuTableTime(curSelectDate);
                        getCurDateTeaTableTime(curSelectDate);
                        getCurDateTeaFreeTime(curSelectDate);
                        refreshTimeTable();
                        Global.g_frmMain.ShowTargetForm(ShowFrmType.Calendar);
                        if (Global.g_frmMain._CanlendarCtrl != null)
                        {
                            Global.g_frmMain._CanlendarCtrl._SeletectDayTime = uploadlist[0].beginTime;
                            Global.g_frmMain._CanlendarCtrl.RefreshStartAndEndTimeByAnchorTime();
                        }

                        // refreshSubcribeFreezeCallBack is a static delegate called without a null
                        // check, so a handler must be attached before any successful submission.
                        refreshSubcribeFreezeCallBack();
                    }
                    else
                    {
                        // Only failures with a nonzero code and a non-empty message are shown and
                        // counted. Other failures end without any feedback.
                        if (retR.code != 0 && retR.msg != "")
                        {
                            SubscribeInfoFrm ComfirmFrm1 = new SubscribeInfoFrm();
                            ComfirmFrm1.ShowSubsrcibeFial(retR.msg);
                            ComfirmFrm1.ShowDialog(this);

                            //提交失败次数达到5次提示
                            subcribeFailTime++;
                            if (subcribeFailTime >= 5)
                            {
                                SubscribeInfoFrm ComfirmFrm2 = new SubscribeInfoFrm();
                                string hintData;
                                // The hint uses the follower's phone when it is known and falls
                                // back to a fixed number otherwise.
                                if (followinfo != null && followinfo.phone != null)
                                {
                                    hintData = String.Format("请联系您的学习顾问，人工约课，联系电话:{0}",followinfo.phone);
                                }
                                else
                                {
                                    hintData = "请联系运营，人工约课，联系电话:4000000000";
                                }
                                ComfirmFrm2.ShowSubsrcibeFial(hintData);
                                ComfirmFrm2.ShowDialog();
                                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_ykxq_lxxxgw_Qd.ToString(), false);
                            }
                        }
                    }
                };
                bg.RunWorkerAsync();
            }
            else
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_ykxq_qryk_Gb.ToString(), false);
            }
        }

        //创建要上传的课程列表
        private List<SubscribeClassTime> getSubcribeList(List<dateTimePeriod> uploadlist)
        {
            // Each period becomes a lesson count and a millisecond start stamp. 45 minutes gives
            // 1, a merged 90-minute span gives 2 and 135 minutes gives 3. Math.Abs keeps the count
            // positive even if the end precedes the start.
            List<SubscribeClassTime> scList = new List<SubscribeClassTime>();
            for (int i = 0; i < uploadlist.Count; i++)
            {
                int class_mintues = (int)(Math.Abs(((uploadlist[i].endTime - uploadlist[i].beginTime).TotalMinutes)));
                SubscribeClassTime sctmp = new SubscribeClassTime();
                sctmp.period = class_mintues / 45;//，约课没有练习课设置这个参数无效
                sctmp.begin = TimeHelper.GetTimeStampMs(uploadlist[i].beginTime);//上课时间
                scList.Add(sctmp);
            }
            return scList;
        }

        /// <summary>
        /// 引导页去显示教学社区的时候用到
        /// </summary>
        public void ShowUserGuide()
        {
            Global.g_frmMain._subscribeFrm.BringToFront();
            // Requires this control's grandparent to be a Form. The guide takes that form's size
            // and location and uses it as Owner, and all three are made topmost so the guide
            // overlays the main window.
            guidefrm = new SubcribeGuideParent(this.Parent.Parent.Size, this.Parent.Parent.Location);
            guidefrm.Owner = (Form)this.Parent.Parent;
            guidefrm.closeGuideFrmCallback += new SubcribeGuideParent.CloseGuideFrmHandler(closeGuideFrmCallback);
            (this.Parent.Parent as Form).TopMost = true;
            guidefrm.TopMost = true;
            guidefrm.guideFrm.TopMost = true;
            guidefrm.Show();
        }
        public void closeGuideFrmCallback()
        {
            // Closes the guide and its inner form, then continues the entry chain: the rule dialog
            // if it is still needed, otherwise teacher selection.
            if (guidefrm != null)
            {
                guidefrm.guideFrm.TopMost = false;
                guidefrm.TopMost = false;
                guidefrm.guideFrm.Close();
                guidefrm.Close();
            }

            bool isNeedShowRule = CheckShowRuleFrm();
            if (isNeedShowRule)
            {
                ShowRuleFrm();
            }
            else
            {
                CheckShowTeaSelectFrm();
            }

            // 在本地创建新用户的标志性文件
            string fileguidepath = System.IO.Path.Combine(Global.g_PelrozoDataRootPath, @"userGuide.file");
            if (!System.IO.File.Exists(fileguidepath))
            {
                // File.Create returns an open stream. Disposing it at once leaves an empty marker
                // file without holding a handle.
                System.IO.File.Create(fileguidepath).Dispose();
            }
        }

        #region 教师下拉菜单选择，执行相关操作
        //下拉菜单的回调函数
        private void teacherList_ItemSelectedCallBack(object item)
        {
            // Changing teacher discards all picks, so the user must confirm first when any exist.
            // On confirm, the name is mapped to an id and that teacher's timetable and free time
            // load in bgGetTeaDicWorker, whose completion clears the picks and jumps to the first
            // day. On cancel, the label goes back to the current teacher's text.
            if (item == null){
                return;
            }

            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_ykxq_Qhls.ToString(), false);
            if (flp_TimeCourseFlow.Controls.Count != 0)
            {
                SubscribeInfoFrm DialogFrm = new SubscribeInfoFrm();
                DialogFrm.ShowChangeClassHourOrTea(true);
                DialogFrm.ShowDialog(this);
                if (DialogFrm.DialogResult == DialogResult.OK)
                {
                    string name = item.ToString();
                    // The first value match wins. If nothing matches, curSelectTeaID keeps its
                    // earlier value, so the empty check below only stops when no teacher was ever
                    // chosen.
                    foreach (KeyValuePair<string, string> kvp in teaDic)
                    {
                        if (kvp.Value == name)
                        {
                            curSelectTeaID = kvp.Key;
                            break;
                        }
                    }
                    if (curSelectTeaID == "")
                    {
                        return;
                    }

                    opCmd.ShowOpaqueLayer(this, 200, true, "正在获取数据...");
                    // If a load is already running, this request is dropped, and the overlay shown
                    // just above is hidden when the running load completes.
                    if (!bgGetTeaDicWorker.IsBusy)
                    {
                        bgGetTeaDicWorker.RunWorkerAsync(curSelectTeaID);
                    }
                }
                else
                {
                    // TryGetValue gives null when curSelectTeaID is "" or unknown, which blanks
                    // the label.
                    teaDic.TryGetValue(curSelectTeaID, out string teaName);
                    teacherList1.lbl_SeletedItemName.Text = teaName;
                    opCmd.HideOpaqueLayer(null);
                }

            }
            else
            {
                string name = item.ToString();
                foreach (KeyValuePair<string, string> kvp in teaDic)
                {
                    if (kvp.Value == name)
                    {
                        curSelectTeaID = kvp.Key;
                        break;
                    }
                }
                if (curSelectTeaID == "")
                {
                    return;
                }
                opCmd.ShowOpaqueLayer(this, 200, true, "正在获取数据...");
                if (!bgGetTeaDicWorker.IsBusy)
                {
                    bgGetTeaDicWorker.RunWorkerAsync(curSelectTeaID);
                }
            }
        }
        private BackgroundWorker bgGetTeaDicWorker;

        /// <summary>
        /// Runs off the UI thread and only fills TeaTimeTableDic and TeaFreeTimeDic. GoToFirstDay
        /// builds the per-day lists later, on the UI thread.
        /// </summary>
        private void bgGetTeaDicWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            getTeaTableTimeDictionary((string)e.Argument);
            getTeaFreeTimeDictionary((string)e.Argument);
        }
        private void bgGetTeaDicWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // ResetList must run before GoToFirstDay. Otherwise slots picked for the previous
            // teacher would still be submitted and counted as conflicts in the refresh.
            ResetList();
            GoToFirstDay();
            opCmd.HideOpaqueLayer(null);
        }
        #endregion

        #region 时间下拉菜单选择，执行相关操作
        private void timeList_ItemSelectedCallBack(object item)
        {
            if (item == null)
            {
                return;
            }
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_ykxq_Qhsc.ToString(), false);
            if (flp_TimeCourseFlow.Controls.Count != 0)
            {
                SubscribeInfoFrm DialogFrm = new SubscribeInfoFrm();
                DialogFrm.ShowChangeClassHourOrTea(false);
                DialogFrm.ShowDialog(this);
                if (DialogFrm.DialogResult == DialogResult.OK)
                {
                    // Maps the description back to ClassHours by comparing the strings used to
                    // fill the list; unmatched text leaves curClassHours unchanged. As with a
                    // teacher change, existing picks need confirmation and are cleared, since
                    // refreshTimeTable would no longer draw picks of the old length.
                    foreach (ClassHours chr in Enum.GetValues(typeof(ClassHours)))
                    {
                        if (EnumHelper.GetDescription(chr,true) == item.ToString())
                        {
                            curClassHours = chr;
                            break;
                        }
                    }
                    ResetList();
                    GoToFirstDay();
                }
                else
                {
                    // Cancel puts the label back to the current length.
                    string DescriptionTime = EnumHelper.GetDescription(curClassHours,true);
                    timeList1.lbl_SeletedItemName.Text = DescriptionTime;
                }
            }
            else
            {
                foreach (ClassHours chr in Enum.GetValues(typeof(ClassHours)))
                {
                    if (EnumHelper.GetDescription(chr,true) == item.ToString())
                    {
                        curClassHours = chr;
                        break;
                    }
                }
                GoToFirstDay();
            }
        }
        #endregion

        //重置课时表
        private void ResetList()
        {
            // Flow items are removed from the end, and each RemoveAt(i) also drops the entry at
            // the same index of saveSelectedTimeLsit. That list therefore needs at least as many
            // entries as there are flow items. The Clear calls then empty all three pick lists.
            for(int i = flp_TimeCourseFlow.Controls.Count-1; i >= 0; i--)
            {
                flp_TimeCourseFlow.Controls.RemoveAt(i);
                saveSelectedTimeLsit.RemoveAt(i);
            }
            saveSelectedTimeLsit.Clear();
            saveIntergeTimeList.Clear();
            saveHalfTimeList.Clear();
        }

        #region 获取时间数据并处理
        
        private Dictionary<DateTime, List<timePeriod>> stuTimeTableDic = new Dictionary<DateTime, List<timePeriod>>();
        private List<timePeriod> stuTimeTableList = new List<timePeriod>();//存储每天所有的学生课表时间
        /// <summary>
        /// Requests the student's timetable from today 00:00 over 89 days and groups it by date. An
        /// empty or failed response returns before Clear, so earlier data stays in stuTimeTableDic.
        /// </summary>
        private void getStuTableTimeDictionary()
        {
            DateTime curDate = DateTime.Now;
            DateTime beginTime = new DateTime(curDate.Year, DateTime.Now.Month, DateTime.Now.Day);
            DateTime endTime = beginTime.AddDays(89);//向后再拉取一个整理的周数量的数据,从');'开始到12周 共89天
            long beginms = TimeHelper.GetTimeStampMs(beginTime);
            long endms = TimeHelper.GetTimeStampMs(endTime);
            HttpResponseResult tableRes = null;           
            tableRes = FudaoBeApi.GetTimetable(beginms, endms);

            if (tableRes!=null && tableRes.CurrentErrorType == HttpResponseResult.EnumErrorType.kNoError && tableRes.finaleObj != null)
            {
                List<TimeTableMeta> stuTimeTable = new List<TimeTableMeta>();
                stuTimeTable = (List<TimeTableMeta>)tableRes.finaleObj;
                if (stuTimeTable == null || stuTimeTable.Count <= 0)
                {
                    return;
                }
                stuTimeTableDic.Clear();
                stuTimeTable.Sort((p1, p2) => { return p1.StartTime.CompareTo(p2.StartTime); });
                DateTime dt_d = stuTimeTable[0].StartTime;
                List<timePeriod> tp = new List<timePeriod>();
                // Entries are sorted by start time first and then gathered into one list while the
                // date stays the same, so entries of one day arrive next to each other and each
                // day is added once.
                for (int i = 0; i < stuTimeTable.Count; i++)//整理数据到字典
                {
                    if (stuTimeTable[i].StartTime.Date == dt_d.Date)
                    {
                        timePeriod tptmp = new timePeriod();
                        tptmp.beginTime = (long)stuTimeTable[i].startTime;
                        tptmp.endTime = (long)stuTimeTable[i].endTime;
                        tp.Add(tptmp);
                    }
                    else
                    {
                        List<timePeriod> listInDic = new List<timePeriod>();
                        // The finished day is copied into a new list because tp is emptied and
                        // reused for the next date. After the loop, the last day is stored as tp
                        // itself.
                        tp.ForEach(a => { listInDic.Add(new timePeriod() { beginTime = a.beginTime, endTime = a.endTime }); });

                        stuTimeTableDic.Add(dt_d.Date, listInDic);
                        tp.RemoveRange(0, tp.Count);//移除tp木已添加数据
                        dt_d = stuTimeTable[i].StartTime;
                        timePeriod tptmp = new timePeriod();
                        tptmp.beginTime = (long)stuTimeTable[i].startTime;
                        tptmp.endTime = (long)stuTimeTable[i].endTime;
                        tp.Add(tptmp);
                    }
                }
                stuTimeTableDic.Add(dt_d.Date, tp);
            }
        }        
        private Dictionary<DateTime, List<timePeriod>> TeaTimeTableDic = new Dictionary<DateTime, List<timePeriod>>();
        private List<timePeriod> teaTableTimeList = new List<timePeriod>();//存储每天所有的老师课表时间
        /// <summary>
        /// Same grouping as the student version, except entries keep the order received and start
        /// times are converted from milliseconds for the date test. A day is closed whenever the
        /// date changes, so each date's entries must arrive together; a date appearing again after
        /// another date would be added twice, which Dictionary.Add rejects. An empty response
        /// clears the dictionary.
        /// </summary>
        private void getTeaTableTimeDictionary(string teaId)
        {
            DateTime curDate = DateTime.Now;
            DateTime beginTime = new DateTime(curDate.Year, DateTime.Now.Month, DateTime.Now.Day);
            DateTime endTime = beginTime.AddDays(89);//向后再拉取一个整理的周数量的数据
            long beginms = TimeHelper.GetTimeStampMs(beginTime);
            long endms = TimeHelper.GetTimeStampMs(endTime);

            HttpResponseResult tableRes = null;
            tableRes = FudaoBeApi.GetTeaTimeTable(teaId, beginms, endms);

            if (tableRes != null && tableRes.CurrentErrorType == HttpResponseResult.EnumErrorType.kNoError && tableRes.finaleObj != null)
            {
                List<TeaTimeTable> teaTimeTable = new List<TeaTimeTable>();
                teaTimeTable = (List<TeaTimeTable>)tableRes.finaleObj;
                if (teaTimeTable == null || teaTimeTable.Count <= 0)
                {
                    TeaTimeTableDic.Clear();
                    return;
                }
                TeaTimeTableDic.Clear();
                DateTime dt_d = TimeHelper.ConvertLongToDateTime(teaTimeTable[0].startTime);
                List<timePeriod> tp = new List<timePeriod>();
                for (int i = 0; i < teaTimeTable.Count; i++)//整理数据到字典
                {
                    if (TimeHelper.ConvertLongToDateTime(teaTimeTable[i].startTime).Date == dt_d.Date)
                    {
                        timePeriod tptmp = new timePeriod();
                        tptmp.beginTime = teaTimeTable[i].startTime;
                        tptmp.endTime = teaTimeTable[i].endTime;
                        tp.Add(tptmp);
                    }
                    else
                    {
                        List<timePeriod> listInDic = new List<timePeriod>();
                        tp.ForEach(a => { listInDic.Add(new timePeriod() { beginTime = a.beginTime, endTime = a.endTime }); });
                        TeaTimeTableDic.Add(dt_d.Date, listInDic);
                        tp.RemoveRange(0, tp.Count);//移除tp木已添加数据
                        dt_d = TimeHelper.ConvertLongToDateTime(teaTimeTable[i].startTime);
                        timePeriod tptmp = new timePeriod();
                        tptmp.beginTime = teaTimeTable[i].startTime;
                        tptmp.endTime = teaTimeTable[i].endTime;
                        tp.Add(tptmp);
                    }
                }
                TeaTimeTableDic.Add(dt_d.Date, tp);
            }
        }
        private Dictionary<DateTime, List<timePeriod>> TeaFreeTimeDic = new Dictionary<DateTime, List<timePeriod>>();
        private List<timePeriod> teaFreeTimeList = new List<timePeriod>();//存储每天所有的老师空闲时间

        private void getTeaFreeTimeDictionary(string teaId)
        {
            // A failed response returns before Clear, so TeaFreeTimeDic keeps what it held.
            HttpResponseResult res = FudaoBeApi.GetTeacherFreeperiod(teaId);
            if (res.CurrentErrorType == HttpResponseResult.EnumErrorType.kNoError && res.finaleObj != null)
            {
                Dictionary<string, List<TeaFreeTime>> tftmp = (res.finaleObj) as Dictionary<string, List<TeaFreeTime>>;
                // key is date ,value is timeperiod ,initial by [2017,8,2]
                if (tftmp == null || tftmp.Count <= 0)
                {
                    TeaFreeTimeDic.Clear();
                    return;
                }

                TeaFreeTimeDic.Clear();
                foreach (KeyValuePair<string, List<TeaFreeTime>> kv in tftmp)
                {
                    List<TeaFreeTime> free_time = new List<TeaFreeTime>();
                    free_time = kv.Value;
                    List<timePeriod> daytime = new List<timePeriod>();
                    // The key is split on '_' into year, month and day, and int.Parse throws on
                    // any non-numeric part. Each free period is rebuilt as absolute milliseconds:
                    // startOfDay plus the start and end offsets.
                    string[] values = kv.Key.Split('_');
                    DateTime curDate = new DateTime(int.Parse(values[0]), int.Parse(values[1]), int.Parse(values[2]));
                    long daystamp = TimeHelper.GetTimeStampMs(curDate);
                    for (int z = 0; z < free_time.Count; z++)
                    {
                        timePeriod tp = new timePeriod();
                        tp.beginTime = free_time[z].startOffsetMilliseconds + free_time[z].startOfDay;
                        tp.endTime = free_time[z].endOffsetMilliseconds + free_time[z].startOfDay;
                        daytime.Add(tp);
                    }
                    TeaFreeTimeDic.Add(curDate, daytime);
                }
            }
        }
        
        //获取学生的已经排过课的日期
        private void getCurDatetStuTableTime(DateTime dt)
        {
            // Rebuilds stuTimeTableList for one day. dt must be a midnight DateTime, because the
            // dictionary keys come from .Date. A day with no entry leaves the list empty.
            if (stuTimeTableList != null)
            {
                stuTimeTableList.Clear();
            }
            if (stuTimeTableDic == null || stuTimeTableDic.Count==0)
            {
                return;
            }
            if (stuTimeTableDic.ContainsKey(dt))
            {
                List<timePeriod> sttDic = stuTimeTableDic[dt];
                for (int z = 0; z < sttDic.Count; z++)
                {
                    timePeriod tp = new timePeriod();
                    tp.beginTime = sttDic[z].beginTime;
                    tp.endTime = sttDic[z].endTime;
                    stuTimeTableList.Add(tp);
                }
            }
            else
            {
                if (stuTimeTableList != null)
                {
                    stuTimeTableList.Clear();
                }
            }
        }
        /// <summary>
        /// Per-day copy for the teacher's bookings. teaTableTimeList is emptied first, and nothing
        /// is copied when no teacher timetable is loaded or dt has no entry.
        /// </summary>
        private void getCurDateTeaTableTime(DateTime dt)
        {
            if (teaTableTimeList != null)
            {
                teaTableTimeList.Clear();
            }
            if (TeaTimeTableDic == null || TeaTimeTableDic.Count == 0)
            {
                return;
            }
            if (TeaTimeTableDic.ContainsKey(dt))
            {
                List<timePeriod> sttDic = TeaTimeTableDic[dt];
                for (int z = 0; z < sttDic.Count; z++)
                {
                    timePeriod tp = new timePeriod();
                    tp.beginTime = sttDic[z].beginTime;
                    tp.endTime = sttDic[z].endTime;
                    stuTimeTableList.Add(tp);
                }
            }
            else
            {
                if (teaTableTimeList != null)
                {
                    teaTableTimeList.Clear();
                }
            }
        }
        private void getCurDateTeaFreeTime(DateTime dt)
        {
            // With no free-time data at all, teaFreeTimeList is emptied and the method returns.
            if (TeaFreeTimeDic == null || TeaFreeTimeDic.Count == 0)
            {
                teaFreeTimeList.Clear();
                return;
            }
            if (teaFreeTimeList != null)
            {
                teaFreeTimeList.Clear();
            }
            if (TeaFreeTimeDic.ContainsKey(dt))
            {
                List<timePeriod> sttDic = TeaFreeTimeDic[dt];
                for (int z = 0; z < sttDic.Count; z++)
                {
                    timePeriod tp = new timePeriod();
                    tp.beginTime = sttDic[z].beginTime;
                    tp.endTime = sttDic[z].endTime;
                    teaFreeTimeList.Add(tp);
                }
                teaFreeTimeList.Sort((p1, p2) => { return p1.beginTime.CompareTo(p2.beginTime); });//老师的空闲时间是按日期顺序排列后提交到的,而课表数据有可能是没有按时间顺序发
            }
            // The next day's free periods are appended too, so slots near midnight can be tested.
            // lastNumber is fixed before the loop. A next-day period that starts at or before the
            // end of today's last period and ends after it extends that period instead of being
            // added. Example: today's last period 22:00–24:00 and tomorrow's 00:00–02:00 become
            // 22:00–02:00, so a 23:00 slot running past midnight fits inside one period.
            int lastNumber = teaFreeTimeList.Count - 1;
            if (TeaFreeTimeDic.ContainsKey(dt.AddDays(1)))
            {
                List<timePeriod> sttDic = TeaFreeTimeDic[dt.AddDays(1)];
                for (int z = 0; z < sttDic.Count; z++)
                {
                    timePeriod tp = new timePeriod();
                    tp.beginTime = sttDic[z].beginTime;
                    tp.endTime = sttDic[z].endTime;
                    //横跨凌晨0点
                    if (lastNumber != -1 && (tp.beginTime <= teaFreeTimeList[lastNumber].endTime && tp.endTime > teaFreeTimeList[lastNumber].endTime))
                    {
                        teaFreeTimeList[teaFreeTimeList.Count - 1].endTime = tp.endTime;
                    }
                    else
                    {
                        teaFreeTimeList.Add(tp);
                    }
                }
            }
        }
        #endregion

        //判断是否可点击
        private bool isAppropriateTime(timePeriod selectTime, List<timePeriod> stuTableTime, List<timePeriod> teaTableTime, List<timePeriod> teaFreeTime, List<dateTimePeriod> saveIntergeList, List<dateTimePeriod> saveHalfList)
        {
            // Rejects the slot if it overlaps any student lesson, any teacher lesson, or any
            // picked lesson of either grid. Only after that is it accepted, and only if it lies
            // wholly inside one of the teacher's free periods. With no free periods it is always
            // rejected.
            if (stuTableTime != null && stuTableTime.Count != 0)
            {
                for (int i = 0; i < stuTableTime.Count; i++)
                {
                    if (isTimeAcross(selectTime, stuTableTime[i]))
                    {
                        return false;
                    }
                }
            }
            if (teaTableTime != null && teaTableTime.Count != 0)
            {
                for (int i = 0; i < teaTableTime.Count; i++)
                {
                    if (isTimeAcross(selectTime, teaTableTime[i]))
                    {
                        return false;
                    }
                }
            }
            if (saveIntergeList != null && saveIntergeList.Count != 0)
            {
                timePeriod timePeriodTmp = new timePeriod();
                for (int i = 0; i < saveIntergeList.Count; i++)
                {
                    timePeriodTmp = getTimePeriodFromDate(saveIntergeList[i]);
                    if (isTimeAcross(selectTime, timePeriodTmp))
                    {
                        return false;
                    }
                }
            }
            if (saveHalfList != null && saveHalfList.Count != 0)
            {
                timePeriod timePeriodTmp = new timePeriod();
                for (int i = 0; i < saveHalfList.Count; i++)
                {
                    timePeriodTmp = getTimePeriodFromDate(saveHalfList[i]);
                    if (isTimeAcross(selectTime, timePeriodTmp))
                    {
                        return false;
                    }
                }
            }
            if (teaFreeTime != null && teaFreeTime.Count != 0)
            {
                for (int i = 0; i < teaFreeTime.Count; i++)
                {
                    if (isContained(selectTime, teaFreeTime[i]))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        //判断两个时间段是否冲突
        private bool isTimeAcross(timePeriod timeOne, timePeriod timeTwo)
        {
            // Both bounds are inclusive, so periods that only touch count as overlapping. For
            // example, 10:00–10:45 and 10:45–11:30 overlap, while 10:00–10:45 and 11:00–11:45 do
            // not.
            if (timeOne.endTime < timeTwo.beginTime || timeOne.beginTime > timeTwo.endTime)
            {
                return false;
            }
            return true;
        }

        //timeOne 是否被包含在 timeTwo内
        private bool isContained(timePeriod timeOne, timePeriod timeTwo)
        {
            // Both ends are inclusive, so a slot that ends exactly when a free period ends still
            // fits.
            if (timeOne.beginTime >= timeTwo.beginTime && timeOne.endTime <= timeTwo.endTime)
            {
                return true;
            }
            return false;
        }

        #region 时间自动拼接
        //判断是否和已选择的时间拼接
        /// <param name="dtp">dtp是新插入时间数据</param>
        /// <returns>可以合并时返回大于等于2的List数据，否则返回只含dtp的List</returns>
        private List<dateTimePeriod> mergeCourseTime(dateTimePeriod dtp)
        {
            // Scans only the save list of the visible grid. A saved slot qualifies if it is on the
            // same date, starts an hour before or after dtp, and is exactly 45 minutes long, so an
            // already merged span is never extended. 23:00 and 00:00 of the next day are on
            // different dates and never merge.
            List<dateTimePeriod> dtpList = new List<dateTimePeriod>();
            if (isIntegerTime && saveIntergeTimeList != null && saveIntergeTimeList.Count > 0)
            {
                for (int i = 0; i < saveIntergeTimeList.Count; i++)
                {
                    if (saveIntergeTimeList[i].beginTime.Date != dtp.beginTime.Date)
                    {
                        continue;
                    }
                    if ((dtp.beginTime.Hour == saveIntergeTimeList[i].beginTime.Hour+1 || dtp.beginTime.Hour == saveIntergeTimeList[i].beginTime.Hour-1))
                    {
                        dateTimePeriod dtptmp = new dateTimePeriod();
                        dtptmp.beginTime = saveIntergeTimeList[i].beginTime;
                        dtptmp.endTime = saveIntergeTimeList[i].endTime;
                        if (dtptmp.beginTime.AddMinutes(45) == dtptmp.endTime)
                        {
                            dtpList.Add(dtptmp);
                        }
                    }
                    
                }
            }
            else if(!isIntegerTime && saveHalfTimeList != null && saveHalfTimeList.Count > 0)
            {
                for (int i = 0; i < saveHalfTimeList.Count; i++)
                {
                    if (saveHalfTimeList[i].beginTime.Date != dtp.beginTime.Date)
                    {
                        continue;
                    }
                    if (dtp.beginTime.Hour == saveHalfTimeList[i].beginTime.Hour + 1 || dtp.beginTime.Hour == saveHalfTimeList[i].beginTime.Hour - 1)
                    {
                        dateTimePeriod dtptmp = new dateTimePeriod();
                        dtptmp.beginTime = saveHalfTimeList[i].beginTime;
                        dtptmp.endTime = saveHalfTimeList[i].endTime;
                        if (dtptmp.beginTime.AddMinutes(45) == dtptmp.endTime)
                        {
                            dtpList.Add(dtptmp);
                        }
                    }
                }
            }
            dateTimePeriod saveDtp = new dateTimePeriod();
            saveDtp.beginTime = dtp.beginTime;
            saveDtp.endTime = dtp.endTime;
            // dtp itself is always added, so a result with one entry means no neighbour was found.
            dtpList.Add(dtp);
            dtpList.Sort((p1, p2) => { return p1.beginTime.CompareTo(p2.beginTime); });
            return dtpList;
        }
        //合并课表
        private void mergeCourseTimeInFlp(List<dateTimePeriod>mergelist)
        {
            //获取所有时间与mergelist中某项相等的Item
            List<int> indexList = new List<int>();
            // Removes every flow item whose span equals one of the merged pieces. The new slot has
            // no flow item yet, so only its neighbours match. Indices are collected in ascending
            // order and removed from the end, so earlier indices stay valid. The replacement
            // starts at the first piece and lasts 45 minutes per piece.
            for (int i = 0; i < flp_TimeCourseFlow.Controls.Count; i++)
            {
                TimeCourse timecourse = flp_TimeCourseFlow.Controls[i] as TimeCourse;
                for (int j = 0; j < mergelist.Count; j++)
                {
                    if (timecourse.TimeCoursePeriod.beginTime == mergelist[j].beginTime && timecourse.TimeCoursePeriod.endTime == mergelist[j].endTime)
                    {
                        indexList.Add(i);
                    }
                }
            }

            for (int i = indexList.Count-1; i >= 0; i--)
            {
                flp_TimeCourseFlow.Controls.RemoveAt(indexList[i]);
            }
            removeInSaveList(mergelist);
            //将dtp加入表中
            dateTimePeriod dtp = new dateTimePeriod();
            dtp.beginTime = mergelist[0].beginTime;
            dtp.endTime = mergelist[0].beginTime.AddMinutes(45 * mergelist.Count);
            TimeCourse timecourse2 = new TimeCourse(dtp);
            timecourse2.Margin = new Padding(40, 5, 5, 5);
            timecourse2.RemoveTimeCourseItemCallBack += new TimeCourse.RemoveTimeCourseItemHanler(removeInFlp);
            flp_TimeCourseFlow.Controls.Add(timecourse2);
        }
        //将合并后的数据存储入save列表
        private void removeInSaveList(List<dateTimePeriod>mergelist)
        {
            //此处不用merlist[0]与merlist[1]代替索引是怕以后会改变链表内部数据的顺序
            for (int i = 0; i < mergelist.Count; i++)
            {
                // Pieces are removed by start time from the visible grid's save list, and the
                // merged span is then added to that same list. The new slot was never in the list,
                // so only its neighbours are removed.
                if (isIntegerTime)
                {
                    for (int z= saveIntergeTimeList.Count-1; z >=0 ; z--)
                    {
                        if (mergelist[i].beginTime == saveIntergeTimeList[z].beginTime)
                        {
                            saveIntergeTimeList.RemoveAt(z);
                        }
                    }
                }
                else
                {
                    for (int z = saveHalfTimeList.Count-1; z >=0 ; z--)
                    {
                        if (mergelist[i].beginTime == saveHalfTimeList[z].beginTime)
                        {
                            saveHalfTimeList.RemoveAt(z);
                        }
                    }
                }
            }
            dateTimePeriod dtp = new dateTimePeriod();
            dtp.beginTime = mergelist[0].beginTime;
            dtp.endTime = mergelist[0].beginTime.AddMinutes(45 * mergelist.Count);
            if(isIntegerTime){
                saveIntergeTimeList.Add(dtp);
            }else{
                saveHalfTimeList.Add(dtp);
            }
            
        }

        /// <summary>
        /// 在flp表中删除相关的Item项
        /// </summary>
        /// <param name="sender">当sender==null时，功能为删除对应表格中的相应单项</param>
        /// <param name="tp"></param>
        private void removeInFlp(object sender, dateTimePeriod tp)
        {
            // Drops every saved lesson and every recorded pick that overlaps tp, using the
            // inclusive overlap test, then removes sender from the flow panel when one is given.
            // Example: deleting the merged item 09:00–10:30 removes that span from its save list
            // and both picks, 09:00–09:45 and 10:00–10:45.
            timePeriod timePeriod1 = new timePeriod();
            timePeriod1 = getTimePeriodFromDate(tp);
            
            for (int i = saveIntergeTimeList.Count-1; i >=0 ; i--)
            {
                timePeriod timePeriod2 = new timePeriod();
                timePeriod2 = getTimePeriodFromDate(saveIntergeTimeList[i]);            
                if (isTimeAcross(timePeriod1, timePeriod2))
                {
                    saveIntergeTimeList.RemoveAt(i);
                }
            }
            for (int i = saveHalfTimeList.Count-1; i >= 0; i--)
            {
                timePeriod timePeriod2 = new timePeriod();
                timePeriod2 = getTimePeriodFromDate(saveHalfTimeList[i]);
                if (isTimeAcross(timePeriod1, timePeriod2))
                {
                    saveHalfTimeList.RemoveAt(i);
                }
            }
            for (int i = saveSelectedTimeLsit.Count-1; i >= 0; i--)
            {
                timePeriod timePeriod2 = new timePeriod();
                timePeriod2 = getTimePeriodFromDate(saveSelectedTimeLsit[i]);
                if (isTimeAcross(timePeriod1, timePeriod2))
                {
                    saveSelectedTimeLsit.RemoveAt(i);//此处要和 点击的表格之外的对象时候，从链表中直接RemoveRange搭配使用
                }
            }
            //remove from Flp
            if (sender != null)
            {
                //如果不为空则从界面上删除那个课表对象
                flp_TimeCourseFlow.Controls.Remove(sender as TimeCourse);
            }
            refreshTimeTable();
        }
        
        //从下方的课表中删除项目
        private void removeInCourseItemTable(dateTimePeriod removeDtp)
        {
            timePeriod timePeriod1 = new timePeriod();
            timePeriod1 = getTimePeriodFromDate(removeDtp);
            // The loop runs from the end and keeps overwriting index, so it stops on the
            // lowest-indexed flow item that overlaps the deselected slot.
            int index = -1;//查找被区域删除的课的索引值；
            for (int i = flp_TimeCourseFlow.Controls.Count - 1; i >= 0; i--)
            {
                TimeCourse flpItem = flp_TimeCourseFlow.Controls[i] as TimeCourse;
                timePeriod timePeriod2 = new timePeriod();
                timePeriod2 = getTimePeriodFromDate(flpItem.TimeCoursePeriod);
                if (isTimeAcross(timePeriod1, timePeriod2))
                {
                    index = i;
                }
            }
            if (index == -1)
            {
                return;
            }
            TimeCourse flpTimeCourseChosen = flp_TimeCourseFlow.Controls[index] as TimeCourse;
            // For lengths other than one lesson, each flow item is a single booking and is removed
            // whole. For one-lesson picks, the item may be a merge of two or three lessons: it is
            // removed whole, and the untouched lessons are added back as new items and save
            // entries.
            if (curClassHours != ClassHours.HOUR_ONE)
            {
                removeInFlp(flpTimeCourseChosen, removeDtp);
                return;
            }

            //没被拆分的情况下，如果开始和结束时间间隔等于45分钟说明课程本身就只有1课时
            if (flpTimeCourseChosen.TimeCoursePeriod.beginTime.AddMinutes(45) == flpTimeCourseChosen.TimeCoursePeriod.endTime)
            {
                removeInFlp(flpTimeCourseChosen, removeDtp);
                return;
            }
            //时间范围间隔是两课时的情况下
            if (flpTimeCourseChosen.TimeCoursePeriod.beginTime.AddMinutes(90) == flpTimeCourseChosen.TimeCoursePeriod.endTime)
            {
                // For a two-lesson span 09:00–10:30, deselecting 09:00 leaves 10:00–10:45 and
                // deselecting 10:00 leaves 09:00–09:45. removeInFlp only drops picks that overlap
                // the deselected slot, so the kept lesson's pick remains and is redrawn.
                if (removeDtp.beginTime == flpTimeCourseChosen.TimeCoursePeriod.beginTime)
                {
                    removeInFlp(flpTimeCourseChosen, removeDtp);
                    //创建分离开的一项课表内容1
                    dateTimePeriod dtp1 = new dateTimePeriod();
                    dtp1.beginTime = removeDtp.beginTime.AddHours(1);
                    dtp1.endTime = dtp1.beginTime.AddMinutes(45);
                    if (isIntegerTime)
                    {
                        saveIntergeTimeList.Add(dtp1);
                    }else{
                        saveHalfTimeList.Add(dtp1);
                    }

                    TimeCourse timecourse1 = new TimeCourse(dtp1);
                    timecourse1.Margin = new Padding(40, 5, 5, 5);
                    timecourse1.RemoveTimeCourseItemCallBack += new TimeCourse.RemoveTimeCourseItemHanler(removeInFlp);
                    flp_TimeCourseFlow.Controls.Add(timecourse1);
                    return;
                }
                else
                {
                    removeInFlp(flpTimeCourseChosen, removeDtp);
                    //创建分离开的一项课表内容1
                    dateTimePeriod dtp1 = new dateTimePeriod();
                    dtp1.beginTime = removeDtp.beginTime.AddHours(-1);
                    dtp1.endTime = dtp1.beginTime.AddMinutes(45);
                    if (isIntegerTime)
                    {
                        saveIntergeTimeList.Add(dtp1);
                    }else{
                        saveHalfTimeList.Add(dtp1);
                    }
                    
                    TimeCourse timecourse1 = new TimeCourse(dtp1);
                    timecourse1.Margin = new Padding(40, 5, 5, 5);
                    timecourse1.RemoveTimeCourseItemCallBack += new TimeCourse.RemoveTimeCourseItemHanler(removeInFlp);
                    flp_TimeCourseFlow.Controls.Add(timecourse1);
                    return;
                }
            }
            //时间范围间隔是3课时的情况下
            if (flpTimeCourseChosen.TimeCoursePeriod.beginTime.AddMinutes(45 * 3) == flpTimeCourseChosen.TimeCoursePeriod.endTime)
            {
                // For a three-lesson span 09:00–11:15, deselecting 09:00 leaves 10:00–11:30 as one
                // two-lesson item. Deselecting 10:00 leaves 09:00–09:45 and 11:00–11:45, and
                // deselecting 11:00 leaves 09:00–10:30.
                if (removeDtp.beginTime == flpTimeCourseChosen.TimeCoursePeriod.beginTime)
                {
                    removeInFlp(flpTimeCourseChosen, removeDtp);
                    //创建分离开的一项课表内容1
                    dateTimePeriod dtp1 = new dateTimePeriod();
                    dtp1.beginTime = removeDtp.beginTime.AddHours(1);
                    dtp1.endTime = dtp1.beginTime.AddMinutes(45 * 2);
                    if (isIntegerTime)
                    {
                        saveIntergeTimeList.Add(dtp1);
                    }else{
                        saveHalfTimeList.Add(dtp1);
                    }
                    
                    TimeCourse timecourse1 = new TimeCourse(dtp1);
                    timecourse1.Margin = new Padding(40, 5, 5, 5);
                    timecourse1.RemoveTimeCourseItemCallBack += new TimeCourse.RemoveTimeCourseItemHanler(removeInFlp);
                    flp_TimeCourseFlow.Controls.Add(timecourse1);
                    return;
                }
                else if (removeDtp.beginTime == flpTimeCourseChosen.TimeCoursePeriod.beginTime.AddHours(1))
                {
                    removeInFlp(flpTimeCourseChosen, removeDtp);
                    //创建分离开的一项课表内容1
                    dateTimePeriod dtp1 = new dateTimePeriod();
                    dtp1.beginTime = removeDtp.beginTime.AddHours(-1);
                    dtp1.endTime = dtp1.beginTime.AddMinutes(45);

                    dateTimePeriod dtp2 = new dateTimePeriod();
                    dtp2.beginTime = removeDtp.beginTime.AddHours(1);
                    dtp2.endTime = dtp2.beginTime.AddMinutes(45);
                    if (isIntegerTime)
                    {
                        saveIntergeTimeList.Add(dtp1);
                        saveIntergeTimeList.Add(dtp2);
                    }
                    else
                    {
                        saveHalfTimeList.Add(dtp1);
                        saveHalfTimeList.Add(dtp2);
                    }
                    TimeCourse timecourse1 = new TimeCourse(dtp1);
                    timecourse1.Margin = new Padding(40, 5, 5, 5);
                    timecourse1.RemoveTimeCourseItemCallBack += new TimeCourse.RemoveTimeCourseItemHanler(removeInFlp);
                    TimeCourse timecourse2 = new TimeCourse(dtp2);
                    timecourse2.Margin = new Padding(40, 5, 5, 5);
                    timecourse2.RemoveTimeCourseItemCallBack += new TimeCourse.RemoveTimeCourseItemHanler(removeInFlp);
                    flp_TimeCourseFlow.Controls.Add(timecourse1);
                    flp_TimeCourseFlow.Controls.Add(timecourse2);
                    return;
                }
                else if (removeDtp.beginTime == flpTimeCourseChosen.TimeCoursePeriod.beginTime.AddHours(2))
                {
                    removeInFlp(flpTimeCourseChosen, removeDtp);
                    //创建分离开的一项课表内容1
                    dateTimePeriod dtp1 = new dateTimePeriod();
                    dtp1.beginTime = removeDtp.beginTime.AddHours(-2);
                    dtp1.endTime = dtp1.beginTime.AddMinutes(45 * 2);
                    if (isIntegerTime)
                    {
                        saveIntergeTimeList.Add(dtp1);
                    }else{
                        saveHalfTimeList.Add(dtp1);
                    }
                    
                    TimeCourse timecourse1 = new TimeCourse(dtp1);
                    timecourse1.Margin = new Padding(40, 5, 5, 5);
                    timecourse1.RemoveTimeCourseItemCallBack += new TimeCourse.RemoveTimeCourseItemHanler(removeInFlp);
                    flp_TimeCourseFlow.Controls.Add(timecourse1);
                    return;
                }
            }
        }

        public delegate void refreshSubcribeFreezeValueHandler();
        /// <summary>
        /// Static, so one set of handlers is shared by all instances. bt_upload_Click calls it
        /// after a successful submission.
        /// </summary>
        public static refreshSubcribeFreezeValueHandler refreshSubcribeFreezeCallBack;

        # endregion

        #region 时间数据转换
        /// <summary>
        /// Converts both ends to millisecond timestamps, the form in which all timetable and
        /// free-time periods are compared.
        /// </summary>
        private timePeriod getTimePeriodFromDate(dateTimePeriod dtp)
        {
            timePeriod tp = new timePeriod();
            tp.beginTime = TimeHelper.GetTimeStampMs(dtp.beginTime);
            tp.endTime = TimeHelper.GetTimeStampMs(dtp.endTime);
            return tp;
        }
        /// <summary>
        /// Inverse of getTimePeriodFromDate, turning millisecond stamps back into DateTime values.
        /// </summary>
        private dateTimePeriod getDatePeriodFromTime(timePeriod tp)
        {
            dateTimePeriod dtp = new dateTimePeriod();
            dtp.beginTime = TimeHelper.ConvertLongToDateTime(tp.beginTime);
            dtp.endTime = TimeHelper.ConvertLongToDateTime(tp.endTime);
            return dtp;
        }
        #endregion

        #region 加载时间控件
        public static string getTimeShowFormat(DateTime dt)
        {
            // Pads hour and minute to two digits, so 9:05 becomes "09:05", the same result as the
            // "HH:mm" format.
            string hour = dt.Hour >= 10 ? dt.Hour.ToString() : "0" + dt.Hour.ToString();
            string minute = dt.Minute >= 10 ? dt.Minute.ToString() : "0" + dt.Minute.ToString();
            return hour + ":" + minute;
        }
        #endregion
    }
}
