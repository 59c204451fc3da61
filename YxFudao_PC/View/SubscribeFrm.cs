/*
 * Lets a student book lessons with a bound teacher on a seven-day date strip and a 5×4 grid of
 * start times, on the hour or on the half hour. On load it reads config, follow info and the
 * teacher map, then fetches the student's timetable on a background task; picking a teacher
 * fetches that teacher's timetable, free time and package periods on a worker. Those results sit
 * in per-date dictionaries, and the shown date's entries are copied into flat lists that
 * RefreshTimeTable reads to mark each cell. Picked cells become pending periods in a bottom panel
 * and in save lists, with adjacent one-hour picks optionally merged. Submit posts the pending
 * periods in the background.
 */
using CCWin.SkinControl;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using TalveLix.Log;
using YxFudao_PC.Component;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.Properties;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.View
{
    /// <summary>
    /// A user control holding all booking state in instance fields. The date, lesson length, grid
    /// mode, save lists and per-date lists must be updated before RefreshTimeTable runs, because it
    /// reads them and does not fetch anything itself.
    /// </summary>
    public class SubscribeFrm : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 约课
        /// </summary>
        int weekCount = 0;       //使用“上周”“下周”按钮后，日历相对首周所在的周偏移，0为首周

        /// <summary>
        /// The load handler fills this by ref. alConfig.after is a lead time in minutes: it sets
        /// the first bookable date and hides grid cells that start too soon. RefreshTimeTable reads
        /// alConfig without a null check, so alConfig must be set before any grid refresh.
        /// </summary>
        public SubcribeConfig subcribeConfig = new SubcribeConfig();  //约课配置
        /// <summary>
        /// Set by a name lookup in teaDic. It stays empty until a teacher is chosen, and an empty
        /// value stops teacher fetches. It is the key into teaAvailablePeriodsDic and the teacher
        /// sent with a submit.
        /// </summary>
        string curSelectTeaID = "";                                     //当前选择的老师ID    
        /// <summary>
        /// Cast to int, this is passed to grid cells and helpers as the number of lessons. Only
        /// HOUR_ONE enables the merge prompt. The load handler switches it to HOUR_TWO.
        /// </summary>
        YxFudao_PC.SynerelApi.ClassHours curClassHours = YxFudao_PC.SynerelApi.ClassHours.HOUR_ONE;          //当前选择的课时长
        /// <summary>
        /// Held as a midnight value so it can match DateItem.CurDate and the midnight keys of the
        /// per-date dictionaries.
        /// </summary>
        DateTime curSelectDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day); //选择的日期时间
        /// <summary>
        /// Chooses which grid is in front (tableTimes or HalfTableTimes) and which save list a new
        /// pick goes into.
        /// </summary>
        bool isIntegerTime = true;                                      //是否设置为整点时间，否为半点时间

        /// <summary>
        /// Every clicked cell as it was clicked, kept even after it is merged. RefreshTimeTable
        /// uses it to re-mark selected cells when the date or mode changes. removeInFlp trims it by
        /// overlap and ResetList clears it.
        /// </summary>
        List<dateTimePeriod> saveSelectedTimeLsit = new List<dateTimePeriod>();
        /// <summary>
        /// Pending on-the-hour periods, either single or merged. They are passed to
        /// isAppropriateTime so that overlapping cells show as taken, and they are combined with
        /// saveHalfTimeList for upload.
        /// </summary>
        List<dateTimePeriod> saveIntergeTimeList = new List<dateTimePeriod>();
        /// <summary>
        /// The half-hour counterpart of saveIntergeTimeList. It is filled only while isIntegerTime
        /// is false.
        /// </summary>
        List<dateTimePeriod> saveHalfTimeList = new List<dateTimePeriod>();

        /// <summary>
        /// 订阅和关系
        /// </summary> 
        public FollowerInfo followinfo = new FollowerInfo();                //用户订阅相关的信息
        /// <summary>
        /// Filled together with teaDic. An empty list means the student has no bound teacher, and
        /// showExperienceFrm then shows a hint overlay instead of the booking flow.
        /// </summary>
        List<RelationshipInfo> relationInfo = new List<RelationshipInfo>(); //用户与老师关系相关的信息
        /// <summary>
        /// Maps teacher id to display name. Selections come back as names and are turned into ids
        /// by a linear search, so if two teachers share a name the first one enumerated wins.
        /// </summary>
        public Dictionary<string, string> teaDic = new Dictionary<string, string>();//老师ID与Name的映射

        /// <summary>
        /// Keyed by teacher id and filled by getTeaAvailablePeriods. At submit time the current
        /// teacher's entry is used to adjust the upload list.
        /// </summary>
        public Dictionary<string, TeaAvailablePeriodList> teaAvailablePeriodsDic = new Dictionary<string, TeaAvailablePeriodList>();
        /// <summary>
        /// Passed to grid cells and to getDurationByClassNums, so the same lesson count can produce
        /// a different period length depending on the teacher.
        /// </summary>
        public bool isCurTeaExist45Periods = false;              //当前选中的老师是否有45分钟包时长

        /// <summary>
        /// Written by the background task started in the load handler and read by
        /// showExperienceFrm. If the hint check runs before that task ends, it sees the default
        /// false.
        /// </summary>
        bool isNeedShowRuleFrm = false;         //是否要显示约课说明窗口
        /// <summary>
        /// Also written by the load task. showExperienceFrm clears it after showing the guide so a
        /// later hint check does not reopen it.
        /// </summary>
        bool isNeedShowGuideFrm = false;        //是否要显示用户引导窗口
        /// <summary>
        /// Created on the first click of the rule icon and then reused by bringing it to front.
        /// CheckShowFrmHint sends it back.
        /// </summary>
        SubscrebeRuleFrm RuleFrm;               //约课说明UI窗口
        /// <summary>
        /// A new guide is created on each ShowUserGuide call. closeGuideFrmCallback closes it and
        /// continues the opening chain.
        /// </summary>
        SubcribeGuideParent guidefrm;           //用户引导UI窗口

        /// <summary>
        /// Gates the merge prompt for one-hour picks. When false, each pick stays a separate
        /// pending period. CheckShowFrmHint sets it back to true.
        /// </summary>
        bool isWantToMerge = true;
        /// <summary>
        /// Counts failed submits that came back with a code and message. Nothing here resets it, so
        /// from the fifth failure on, every further failure also shows the contact tip.
        /// </summary>
        int subcribeFailTime = 0;

        /// <summary>
        /// 冗余数据，是显示在UI上的时间
        /// </summary>
        Dictionary<DateTime, List<timePeriod>> stuTimeTableDic = new Dictionary<DateTime, List<timePeriod>>();  //学生课表的时间，健字为日期
        /// <summary>
        /// Same layout as stuTimeTableDic for the chosen teacher. It is cleared whenever the
        /// teacher timetable request succeeds, even if the response is empty.
        /// </summary>
        Dictionary<DateTime, List<timePeriod>> TeaTimeTableDic = new Dictionary<DateTime, List<timePeriod>>();  //老师课表的时间，健字为日期
        /// <summary>
        /// Keyed by the date parsed from the server's key strings. Each value holds absolute begin
        /// and end times built from a day start plus offsets.
        /// </summary>
        Dictionary<DateTime, List<timePeriod>> TeaFreeTimeDic = new Dictionary<DateTime, List<timePeriod>>();   //老师空闲时间，健字为日期

        /// <summary>
        /// Copies of the shown date's entries, rebuilt by the getCurDate methods before each grid
        /// redraw that follows a date or data change.
        /// </summary>
        List<timePeriod> stuTimeTableList = new List<timePeriod>();  //当前日期下的学生课表时间
        List<timePeriod> teaTableTimeList = new List<timePeriod>();  //当前日期下的老师课表时间
        /// <summary>
        /// Holds copies and not the dictionary's own objects, because getCurDateTeaFreeTime
        /// lengthens the last entry across midnight; copying keeps that change out of
        /// TeaFreeTimeDic.
        /// </summary>
        List<timePeriod> teaFreeTimeList = new List<timePeriod>();   //当前日期下的老师空闲时间

        /// <summary>
        /// A loading overlay. It is shown while a teacher fetch or the multi-teacher dialog is
        /// pending and hidden in the worker completion handlers.
        /// </summary>
        OpaqueCommand opCmd = new OpaqueCommand();
        /// <summary>
        /// Used only to show the teacher-choice dialog through a worker. Its DoWork marshals back
        /// to the UI thread, and its completion result says which teacher was chosen or that the
        /// user cancelled.
        /// </summary>
        System.ComponentModel.BackgroundWorker bgShowSelectTeaFrm;
        public delegate void refreshSubcribeFreezeValueHandler();//刷新冻结值
        /// <summary>
        /// Static, so it is shared by every instance. It is invoked after a successful submit if
        /// something has attached to it.
        /// </summary>
        public static refreshSubcribeFreezeValueHandler refreshSubcribeFreezeCallBack;

        public SubscribeFrm()
        {
            InitializeComponent();
        }

        #region.....订阅窗口加载
        /// <summary>
        /// The order matters. The three SubscribeHelper calls must run before InitUi, because
        /// InitUi fills the teacher list from teaDic and the date strip reads subcribeConfig. Both
        /// workers must exist before any teacher selection can start them.
        /// </summary>
        private void SubscribeFrm_Load(object sender, EventArgs e)
        {
            SubscribeHelper.SetSubcribeConfig(ref subcribeConfig);
            SubscribeHelper.SetFollowInfo(ref followinfo);
            SubscribeHelper.SetTeaInfoDic(ref teaDic, ref relationInfo);    //设置老师的 ID与Name的键值对

            // Builds the seven date items and both grids so that later refreshes have cells to
            // index.
            InitUi();

            // Runs on a thread-pool thread with no redraw afterwards. The student timetable
            // reaches the grid only when a later date, teacher or lesson-length change copies it
            // into stuTimeTableList.
            Task.Run(() =>
            {
                isNeedShowRuleFrm = CheckShowRuleFrm();     //检查是否显示约课说明窗口
                isNeedShowGuideFrm = Global.g_frmMain.CheckNeedToShowGuide(ShowFrmType.Subscribe);  //检查否需要显示用户引导窗口
                getStuTableTimeDictionary();                //获取学生的课程表
            });
            // Created after InitUi has hooked the teacher list callback, and that callback calls
            // RunWorkerAsync on this field, so teacher selection depends on this line having run.
            bgGetTeaDicWorker = new System.ComponentModel.BackgroundWorker();
            bgGetTeaDicWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(bgGetTeaDicWorker_DoWork);
            bgGetTeaDicWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bgGetTeaDicWorker_RunWorkerCompleted);

            bgShowSelectTeaFrm = new System.ComponentModel.BackgroundWorker();
            bgShowSelectTeaFrm.DoWork += new System.ComponentModel.DoWorkEventHandler(bgShowSelectTeaFrm_DoWork);
            bgShowSelectTeaFrm.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bgShowSelectTeaFrm_RunWorkerCompleted);

            // Feeds the HOUR_TWO description through the normal selection path. With the pending
            // panel still empty, it takes the no-prompt branch: it sets curClassHours, logs a
            // statistics event and calls GoToFirstDay.
            timeList_ItemSelectedCallBack(EnumHelper.GetDescription(YxFudao_PC.SynerelApi.ClassHours.HOUR_TWO, true));
            // The selection callback does not update the label, so the shown text is set here to
            // match.
            timeList1.lbl_SeletedItemName.Text = EnumHelper.GetDescription(YxFudao_PC.SynerelApi.ClassHours.HOUR_TWO, true);
        }

        /// <summary>
        /// 初始化UI，初始七个日期块，初始时间块，只是初始化时间块的索引，具体的时间段根据“谁订阅”“课时长”等而刷新
        /// </summary>
        private void InitUi()
        {

            // The strip starts at the first week (weekCount 0), where there is no earlier week to
            // show.
            btn_lastweek.Visible = false;

            initClassHoursDownList();
            initTeaSelectDownList();

            InitDateTlp();
            InitTimeTlp();
            InitHalfTimeTlp();

        }

        /// <summary>
        /// 初始化课时下拉列表框
        /// </summary>
        private void initClassHoursDownList()
        {
            // Hooked before the items are added. The items are enum descriptions that
            // timeList_ItemSelectedCallBack maps back to the enum by string equality, so each
            // description must be distinct.
            timeList1.ItemSelectedCallBack += timeList_ItemSelectedCallBack;

            List<object> jj = new List<object>();
            // Enumerates the values in the enum's declared order, so the list shows them in that
            // order.
            foreach (object obj in Enum.GetValues(typeof(YxFudao_PC.SynerelApi.ClassHours)))
            {
                jj.Add(EnumHelper.GetDescription((YxFudao_PC.SynerelApi.ClassHours)obj, true));
            }
            timeList1.AddLessonImgShowItemToList(jj);
        }

        /// <summary>
        /// 初始化选择老师下拉列表框
        /// </summary>
        private void initTeaSelectDownList()
        {
            // With no teachers, the list stays empty and no selection callback is hooked, so no
            // teacher fetch can start from the list.
            if (teaDic == null || teaDic.Count <= 0) return;

            List<object> jj = new List<object>();
            foreach (KeyValuePair<string, string> kv in teaDic)
            {
                jj.Add(kv.Value);
            }
            teacherList1.AddLessonImgShowItemToList(jj);
            // Hooked after the items are added.
            teacherList1.ItemSelectedCallBack += teacherList_ItemSelectedCallBack;
        }

        /// <summary>
        /// 显示订阅窗口的提示信息
        /// </summary>
        private void showExperienceFrm()
        {
            // The three conditions below do not overlap, so at most one of them runs. A null
            // followinfo or relationInfo skips all of them.
            BringToFront();
            if (followinfo == null || relationInfo == null) return;

            //逻辑1，如果无订阅，无与老师的关系
            if (followinfo.id == null && relationInfo.Count == 0)
            {
                // Asks the server, because a missing local follow id alone does not show whether a
                // trial request was already sent.
                bool isSubscribe = SubscribeHelper.checkIsSubscribed();
                if (!isSubscribe)
                {
                    SubscribeHomePage subscribehomepage = new SubscribeHomePage();

                    // When the trial form reports a submitted request, a hint overlay is placed on
                    // top that shows the submitted state.
                    subscribehomepage.finishSubmitAppointment += new SubscribeHomePage.FinishSubmitAppointment(() =>
                    {
                        SubscribeHomePageHint subscribehint = new SubscribeHomePageHint();
                        subscribehint.Parent = this;
                        subscribehint.Dock = DockStyle.Fill;
                        subscribehint.BringToFront();
                        subscribehint.ShowSubscribeSubmitted();
                    });

                    // Docked to fill this control, so it covers the whole booking UI until
                    // something else is brought to front.
                    subscribehomepage.Parent = this;         // 体验订阅FRM
                    subscribehomepage.Dock = DockStyle.Fill;
                    subscribehomepage.BringToFront();
                }
                else
                {
                    // Already subscribed but with no local record: only the submitted hint is
                    // shown.
                    SubscribeHomePageHint subscribehint = new SubscribeHomePageHint();
                    subscribehint.Parent = this;
                    subscribehint.Dock = DockStyle.Fill;
                    subscribehint.BringToFront();
                    subscribehint.ShowSubscribeSubmitted();
                }
            }


            //逻辑2，如果有订阅，无与老师的关系
            if (followinfo.id != null && relationInfo.Count == 0)
            {
                // Subscribed with no bound teacher: the hint shows the no-teacher message built
                // from followinfo.
                SubscribeHomePageHint subscribehint = new SubscribeHomePageHint();
                subscribehint.Parent = this;
                subscribehint.Dock = DockStyle.Fill;
                subscribehint.BringToFront();
                subscribehint.ShowNoTeacherBind(followinfo);
            }

            //逻辑3，有与老师的关系
            if (relationInfo.Count != 0)
            {
                // Runs the chain guide, then rules, then teacher choice. When the guide closes,
                // closeGuideFrmCallback goes on to the rule and teacher steps itself.
                if (isNeedShowGuideFrm)
                {
                    ShowUserGuide();
                    isNeedShowGuideFrm = false;
                }
                else
                {
                    if (isNeedShowRuleFrm)
                    {
                        // ShowRuleFrm clears isNeedShowRuleFrm only when the dialog returns OK.
                        ShowRuleFrm();
                    }
                    else
                    {
                        CheckShowTeaSelectFrm();
                    }
                }
            }
        }

        /// <summary>
        /// 检查显示逻辑，该方法应该延迟调用或根据具体需求调用
        /// </summary>
        public void CheckShowFrmHint()
        {
            showExperienceFrm();
            // Turns merging back on for picks made after the hint check.
            isWantToMerge = true;

            // Hides a rule panel left open from an earlier visit behind the other overlays.
            if (RuleFrm != null) RuleFrm.SendToBack();
        }
        #endregion

        #region.....约课说明部分，该部分依赖约课配置数据

        /// <summary>
        /// 检查显示约课说明窗口
        /// </summary>
        /// <returns></returns>
        public bool CheckShowRuleFrm()
        {
            // Makes a blocking network call. It runs on the load task's thread and also on the UI
            // thread from closeGuideFrmCallback. A failed request returns false.
            bool isNeedShowRuleFrm_ = false;

            BasicInfo_Be basicinfo_b = new BasicInfo_Be();
            HttpResponseResult httprstBasicInfo = FudaoBeApi.GetBasicInfo();
            if (httprstBasicInfo.CurrentErrorType == ErrorCode.SUCCESS && httprstBasicInfo.finaleObj != null)
            {
                basicinfo_b = (BasicInfo_Be)httprstBasicInfo.finaleObj;

                // A cast that yields null means there is nothing to decide on, so the rule window
                // is not shown.
                if (basicinfo_b == null) return false;

                //如果日后还有别的通知类型，则要加判断
                if (basicinfo_b.notify.Count == 0) return true;
                else
                {
                    // The first CLASS_APPOINTMENT_RULE entry decides: isNeed true shows the rules
                    // and false hides them. Later entries of that type are ignored.
                    for (int i = 0; i < basicinfo_b.notify.Count; i++)
                    {
                        if (basicinfo_b.notify[i].type == OneTimeNotifyType.CLASS_APPOINTMENT_RULE)
                        {
                            if (basicinfo_b.notify[i].isNeed == true)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    // Notifications exist but none is of the rule type, so the rules are treated
                    // as not yet acknowledged.
                    return true;
                }
            }

            return isNeedShowRuleFrm_;
        }

        /// <summary>
        /// 显示约课规则窗口，这是初次进入约课窗口时显示的约课规则窗口
        /// </summary>
        public void ShowRuleFrm()
        {
            BringToFront();
            SubscribeInfoFrm SubscribeInfo = new SubscribeInfoFrm();
            SubscribeInfo.ShowSubsrcibeRule(subcribeConfig);
            // Modal with this control as owner. Execution continues only after the dialog closes.
            SubscribeInfo.ShowDialog(this);

            if (SubscribeInfo.DialogResult == DialogResult.OK)
            {
                // Records that the rules were read. The teacher-choice step and the statistics
                // event follow only if this request succeeds.
                HttpResponseResult httpRst = FudaoBeApi.PutNotify();
                if (httpRst.CurrentErrorType == ErrorCode.SUCCESS)
                {
                    CheckShowTeaSelectFrm();
                    StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.aEventClick, ((int)TalveLix.Log.StaticsEvent.ReadSubscribergl).ToString());
                }

                // Cleared on OK even if the request failed, so the rules are not shown again in
                // this session.
                isNeedShowRuleFrm = false;
            }
            else if (SubscribeInfo.DialogResult == DialogResult.No)//如果弹窗出来了点击返回
            {
                //跳转到日历界面
                Global.g_frmMain.ShowTargetForm(ShowFrmType.Calendar);
                StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.aEventClick, ((int)TalveLix.Log.StaticsEvent.ReadSubscribergl_cancel).ToString());
            }
        }

        /// <summary>
        /// 检查显示选择老师窗口
        /// </summary>
        public void CheckShowTeaSelectFrm()
        {
            BringToFront();

            // With no bound teacher there is nothing to choose, so the grid stays as it is.
            if (teaDic.Count == 0)
            {

            }
            else if (teaDic.Count == 1)
            {
                // With exactly one teacher, the list's current label is passed as if the user had
                // picked it. This resolves curSelectTeaID and starts the teacher fetch worker.
                teacherList_ItemSelectedCallBack(teacherList1.lbl_SeletedItemName.Text);
                BringToFront();
                // Redraws right away from the data already held. The fetch worker's completion
                // calls GoToFirstDay, which redraws again with the teacher's data.
                RefreshTimeTable();
            }
            else
            {
                // With several teachers, the choice dialog runs through the worker. IsBusy skips a
                // second start while a dialog is still pending, and the overlay is hidden by the
                // worker's completion.
                if (!bgShowSelectTeaFrm.IsBusy) bgShowSelectTeaFrm.RunWorkerAsync();
                opCmd.ShowOpaqueLayer(this, 200, true, "正在获取数据...");
            }
        }

        /// <summary>
        /// Invoke reruns this handler on the UI thread so the modal dialog has this control as
        /// owner. The worker thread blocks until the dialog closes, and the result is written to
        /// the same event args.
        /// </summary>
        private void bgShowSelectTeaFrm_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new System.Windows.Forms.MethodInvoker(() => { bgShowSelectTeaFrm_DoWork(sender, e); }));
            }
            else
            {
                //当只有一个老师时，不显示，那么需要在OndoWord中做了统一操作，这里为多老师
                SubscribeInfoFrm SubscribeInfo = new SubscribeInfoFrm();
                SubscribeInfo.ShowSelectTea(teaDic);
                SubscribeInfo.ShowDialog(this);

                if (SubscribeInfo.DialogResult == DialogResult.OK)
                {
                    // Encodes the choice as "OK_" followed by the name. The completion handler
                    // splits on '_' and requires exactly two parts.
                    string rstString = "OK_" + SubscribeInfo.selectTeaName.ToString();
                    e.Result = rstString;
                }
                else
                {
                    // Any result other than OK means cancel. The completion handler then leaves
                    // for the calendar.
                    string rstString = "NO_X";
                    e.Result = rstString;
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread once the dialog has closed.
        /// </summary>
        private void bgShowSelectTeaFrm_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            opCmd.HideOpaqueLayer(null);
            // With a name such as "Wang", the split gives ["OK", "Wang"]. A name containing '_'
            // gives three parts and matches neither branch below.
            string rstString = (string)e.Result;
            List<string> rstlist = new List<string>(rstString.Split('_'));
            if (rstlist[0] == "OK" && rstlist.Count == 2)
            {
                if (rstlist[1] != "")
                {
                    // Sets the label first, then resolves the name to an id and starts the teacher
                    // fetch.
                    teacherList1.lbl_SeletedItemName.Text = rstlist[1];
                    teacherList_ItemSelectedCallBack(rstlist[1]);
                }
                BringToFront();
                StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.aEventClick, ((int)TalveLix.Log.StaticsEvent.ReadSubscribergl).ToString());
            }
            else if (rstlist[0] == "NO")
            {
                //跳转到日历界面
                Global.g_frmMain.ShowTargetForm(ShowFrmType.Calendar);
                if (Global.g_frmMain._CanlendarCtrl != null)
                {
                    Global.g_frmMain._CanlendarCtrl.SelectDate = DateTime.Now;
                    Global.g_frmMain._CanlendarCtrl.RefreshStartAndEndTimeByAnchorTime();
                }
                StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.aEventClick, ((int)TalveLix.Log.StaticsEvent.SelectTeacher_cancel).ToString());
            }
        }
        #endregion

        #region.....约课日期块部分
        /// <summary>
        /// 初始化日期块
        /// </summary>
        private void InitDateTlp()
        {
            // The first date is today's date shifted forward by the lead time. For example, at
            // 23:00 with after = 120, the strip starts on the day after tomorrow.
            if (subcribeConfig != null && subcribeConfig.alConfig != null)
                curSelectDate = DateTime.Now.AddMinutes(subcribeConfig.alConfig.after).Date;

            // Seven consecutive days fill the seven columns of tlp_DateFLow, and the first day
            // starts selected.
            for (int i = 0; i < 7; i++)
            {
                DateItem dateitem = new DateItem(curSelectDate.AddDays(i));
                if (i == 0)
                {
                    dateitem.isSelected = true;
                }

                dateitem.Name = string.Format("dateitem_{0}", i);
                dateitem.Anchor = AnchorStyles.None;
                dateitem.DateSelectedCallBack += dateitem_DateSelectedCallBack;
                // Placed in column i, row 0. Later code reads them back as Controls[0..6].
                tlp_DateFLow.Controls.Add(dateitem, i, 0);
            }
        }

        /// <summary>
        /// 显示下一周
        /// </summary>
        private void btn_nextweek_Click(object sender, EventArgs e)
        {
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.aEventClick, ((int)TalveLix.Log.StaticsEvent.AppointmentWeeknext).ToString());
            // weekCount runs from 0 up to 13. Once it passes 12 the button hides, so the strip can
            // start at most 13 × 7 = 91 days after the first date.
            if (weekCount > 12) { }
            else
            {
                for (int i = 0; i < 7; i++)
                {
                    DateItem item = tlp_DateFLow.Controls[i] as DateItem;
                    // Shifts all seven items by a week. curSelectDate does not change, so the grid
                    // still shows the previously chosen day.
                    item.CurDate = item.CurDate.AddDays(7);

                    // Items that do not equal curSelectDate lose their highlight. An item that
                    // does match keeps its current flags.
                    if (item.CurDate != curSelectDate)
                    {
                        item.isSelected = false;
                        item.isMouseIn = false;
                    }

                    // Redraws the item after its date or flags have changed.
                    item.RefreshDateItemTime(0);
                }
                ++weekCount;
                // After any forward move there is an earlier week to go back to.
                btn_lastweek.Visible = true;

                if (weekCount > 12)
                {
                    btn_nextweek.Visible = false;
                }
            }
        }

        private void btn_nextweek_MouseEnter(object sender, EventArgs e)
        {
            // Guards against a handler call with no sender. The image swap is the only effect.
            if (sender == null) return;
            btn_nextweek.Image = YxFudao_PC.Properties.Resources.约课右箭头悬停;
        }

        private void btn_nextweek_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null) return;
            btn_nextweek.Image = YxFudao_PC.Properties.Resources.约课右箭头常态;
        }

        /// <summary>
        /// 显示上一周
        /// </summary>
        private void btn_lastweek_Click(object sender, EventArgs e)
        {
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.aEventClick, ((int)TalveLix.Log.StaticsEvent.AppointmentWeeklast).ToString());
            // At the first week there is nothing earlier to show, so the click is ignored apart
            // from the statistics event.
            if (weekCount == 0) { }
            else
            {
                for (int i = 0; i < 7; i++)
                {
                    DateItem item = tlp_DateFLow.Controls[i] as DateItem;
                    item.CurDate = item.CurDate.AddDays(-7);

                    // Unlike the next-week handler, this one also marks the item that equals
                    // curSelectDate as selected again.
                    if (item.CurDate != curSelectDate)
                    {
                        item.isSelected = false;
                        item.isMouseIn = false;
                    }
                    else
                    {
                        item.isSelected = true;
                    }

                    item.RefreshDateItemTime(0);
                }
                --weekCount;
                btn_nextweek.Visible = true;

                // At the first week the back button hides. The next-week button was made visible
                // above, because moving back always leaves room to move forward.
                if (weekCount == 0)
                {
                    btn_lastweek.Visible = false;
                }
            }
        }

        private void btn_lastweek_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null) return;
            btn_lastweek.Image = YxFudao_PC.Properties.Resources.约课左箭头悬停;
        }

        private void btn_lastweek_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null) return;
            btn_lastweek.Image = YxFudao_PC.Properties.Resources.约课左箭头常态;
        }

        /// <summary>
        /// 用户选择，回调时间块的改变事件
        /// </summary>
        /// <param name="dateSelected"></param>
        private void dateitem_DateSelectedCallBack(DateTime dateSelected)
        {
            // The clicked item's own flags are not changed here. Every other item is cleared and
            // redrawn.
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.aEventClick, ((int)TalveLix.Log.StaticsEvent.Appointmentrq).ToString());
            for (int i = 0; i < 7; i++)
            {
                DateItem item = tlp_DateFLow.Controls[i] as DateItem;

                if (item.CurDate != dateSelected)
                {
                    item.isSelected = false;
                    item.isMouseIn = false;
                }

                item.RefreshDateItemTime(0);
            }
            // Updates the date before copying the three per-date lists, because RefreshTimeTable
            // reads those lists and the date together.
            curSelectDate = dateSelected;
            getCurDatetStuTableTime(curSelectDate);   //获取当前日期的学生课表时间
            getCurDateTeaTableTime(curSelectDate);    //获取当前日期的老师课表时间
            getCurDateTeaFreeTime(curSelectDate);     //获取当前日期

            RefreshTimeTable();
        }

        private void GoToFirstDay()
        {
            // Defaults to tomorrow when there is no config, and otherwise uses the same lead-time
            // rule as InitDateTlp.
            curSelectDate = DateTime.Now.Date.AddDays(1);
            if (subcribeConfig != null && subcribeConfig.alConfig != null)
                curSelectDate = DateTime.Now.AddMinutes(subcribeConfig.alConfig.after).Date;

            // Returns the strip to the first week, so the back arrow hides and weekCount is 0
            // again.
            weekCount = 0;
            btn_lastweek.Visible = false;

            // The lists are copied even if the strip is not built yet, so a later RefreshTimeTable
            // still has them.
            getCurDatetStuTableTime(curSelectDate);   //获取当前日期的学生课表时间
            getCurDateTeaTableTime(curSelectDate);    //获取当前日期的老师课表时间
            getCurDateTeaFreeTime(curSelectDate);     //获取当前日期

            // Returns before redrawing when the strip has no items, because the loop below indexes
            // seven controls.
            if (tlp_DateFLow.Controls.Count == 0) return;

            for (int i = 0; i < 7; i++)
            {
                DateItem item = tlp_DateFLow.Controls[i] as DateItem;

                // Rebuilds all seven dates from the first day, which undoes any week navigation.
                item.CurDate = curSelectDate.AddDays(i);
                if (item.CurDate != curSelectDate)
                {
                    item.isSelected = false;
                    item.isMouseIn = false;
                }

                if (i == 0)
                {
                    item.isSelected = true;
                }

                item.RefreshDateItemTime(0);
            }
            // Redraws the grid for the first day with the newly copied lists and lesson length.
            RefreshTimeTable();
        }
        #endregion

        #region.....约课时间块部分
        /// <summary>
        /// 初始化时间块
        /// </summary>
        private void InitTimeTlp()
        {
            // Cells are built for tomorrow from 05:00. RefreshCourseItemTimePeriod later moves
            // them to the selected date.
            DateTime curDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day).AddDays(1);
            DateTime beginDayTime = curDate.AddHours(5);

            for (int i = 0; i < tableTimes.ColumnCount; i++)
            {
                for (int j = 0; j < tableTimes.RowCount; j++)
                {
                    // A cell's start is 05:00 plus (5 × row + column) hours. With the designer's 5
                    // columns and 4 rows, this gives 20 starts from 05:00 up to 00:00 of the
                    // following day.
                    DateTime start = beginDayTime.AddHours(j * tableTimes.ColumnCount + i);
                    // Built with the lesson length current when InitUi runs. The length is reset
                    // on each refresh.
                    CourseItem courseitem = new CourseItem(start, (int)curClassHours, true);
                    // The name is built from beginDayTime, not start, so all cells share one name.
                    // Cells are reached by Controls index instead.
                    courseitem.Name = string.Format("c{0}", beginDayTime.Hour);
                    courseitem.Anchor = AnchorStyles.None;
                    courseitem.CourseTimeSelectedCallback += courseitem_CourseTimeSelectedCallback;

                    tableTimes.Controls.Add(courseitem, i, j);
                }
            }
            // The on-the-hour grid starts in front, matching RBtn_Integer, which the designer sets
            // as checked.
            tableTimes.BringToFront();
        }
        private void InitHalfTimeTlp()
        {
            DateTime curDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day).AddDays(1);
            DateTime beginDayTime = curDate.AddHours(5);
            // The same layout as the hourly grid, shifted by 30 minutes, so starts run from 05:30
            // to 00:30 of the next day.
            DateTime halfDayTime = beginDayTime.AddMinutes(30);
            for (int i = 0; i < HalfTableTimes.ColumnCount; i++)
            {
                for (int j = 0; j < HalfTableTimes.RowCount; j++)
                {
                    DateTime start = halfDayTime.AddHours(j * HalfTableTimes.ColumnCount + i);
                    CourseItem courseitem = new CourseItem(start, (int)curClassHours, true);
                    courseitem.Name = string.Format("c{0}", halfDayTime.Hour);
                    courseitem.Anchor = AnchorStyles.None;
                    courseitem.CourseTimeSelectedCallback += courseitem_CourseTimeSelectedCallback;

                    HalfTableTimes.Controls.Add(courseitem, i, j);
                }
            }
            // Sent behind the hourly grid until the half-hour radio button brings it forward.
            HalfTableTimes.SendToBack();
        }

        /// <summary>
        /// 添加合并时间块，这里设计很复杂，辨别你点击的是否是一个整段时间的45分钟时间块
        /// 以及检查是否与要合并的时间块重合上
        /// </summary>
        /// <param name="dtp"></param>
        private void courseitem_CourseTimeSelectedCallback(dateTimePeriod dtp, bool isCourseTimeSelect)
        {
            // True means a cell was picked and false means it was unpicked. An unpick goes to
            // removeInCourseItemTable, which works out what to remove from the pending periods.
            if (isCourseTimeSelect)
            {
                //该结构仅仅记录选中时间块的变化信息
                dateTimePeriod selecttimepos = new dateTimePeriod();
                // The raw pick is recorded even if it is merged below, so RefreshTimeTable can
                // re-mark that cell later.
                selecttimepos.beginTime = dtp.beginTime;
                selecttimepos.endTime = dtp.endTime;
                saveSelectedTimeLsit.Add(selecttimepos);


                bool isResetSubcribleList = false;

                //检查是否能合并，以及检查重合的时间块，这样在重新加载课表时，不会被清除掉选择的时间块
                List<dateTimePeriod> mergelist = new List<dateTimePeriod>();
                // Merging applies only to one-hour lessons while merging is enabled. In every
                // other case the branch further down adds the pick on its own.
                if (isWantToMerge && curClassHours == YxFudao_PC.SynerelApi.ClassHours.HOUR_ONE)
                {
                    // Returns the new pick together with any same-day, single-lesson pending
                    // periods one hour before or after it, sorted by start. A count of 1 means
                    // there are no neighbours.
                    mergelist = mergeCourseTime(dtp);

                    if (mergelist != null && mergelist.Count > 1)
                    {
                        // For example, with 09:00 pending, picking 10:00 gives [09:00, 10:00]. On
                        // OK, both become one two-lesson period starting at 09:00.
                        if (mergelist.Count == 2)
                        {
                            SubscribeInfoFrm SubscribeInfo = new SubscribeInfoFrm();
                            SubscribeInfo.ShowMerge2Course(mergelist[0], mergelist[1]);
                            SubscribeInfo.ShowDialog(this);

                            if (SubscribeInfo.DialogResult == DialogResult.OK)
                            {
                                mergeCourseTimeInFlp(mergelist);
                                isResetSubcribleList = true;
                            }
                            else
                            {
                                //没做操作，为了在后面加入新的TimeCourse
                            }
                        }
                        else if (mergelist.Count == 3)
                        {
                            // For example, with 09:00 and 11:00 pending, picking 10:00 gives
                            // [09:00, 10:00, 11:00], which can become one three-lesson period
                            // starting at 09:00.
                            SubscribeInfoFrm SubscribeInfo = new SubscribeInfoFrm();
                            SubscribeInfo.ShowMerge3Course(mergelist[0], mergelist[1], mergelist[2]);
                            SubscribeInfo.ShowDialog(this);

                            if (SubscribeInfo.DialogResult == DialogResult.OK)
                            {
                                mergeCourseTimeInFlp(mergelist);
                                isResetSubcribleList = true;
                            }
                            else
                            {
                                //没做操作，为了在后面加入新的TimeCourse
                            }
                        }
                    }

                    // Runs when the merge was declined or there were no neighbours: the pick
                    // becomes its own pending period.
                    if (!isResetSubcribleList && isWantToMerge) //如果isWantToMerge==false，那么会呈独立状态
                    {
                        dateTimePeriod dt = new dateTimePeriod();
                        dt.beginTime = dtp.beginTime;
                        dt.endTime = dtp.endTime;
                        // The grid mode decides which save list holds the period, and removal and
                        // upload read both lists.
                        if (isIntegerTime)
                        {
                            saveIntergeTimeList.Add(dt);
                        }
                        else
                        {
                            saveHalfTimeList.Add(dt);
                        }

                        TimeCourse tc = new TimeCourse(dt);
                        tc.Margin = new Padding(40, 5, 5, 5);
                        // The panel item's close button removes it from the panel and from all
                        // save lists by overlap.
                        tc.RemoveTimeCourseItemCallBack += removeInFlp;
                        flp_TimeCourseFlow.Controls.Add(tc);
                    }
                }


                // The complement of the merge condition above, so each pick passes through exactly
                // one of the two add paths.
                if (!isWantToMerge || curClassHours != YxFudao_PC.SynerelApi.ClassHours.HOUR_ONE)
                {
                    dateTimePeriod dt = new dateTimePeriod();
                    dt.beginTime = dtp.beginTime;
                    dt.endTime = dtp.endTime;
                    if (isIntegerTime)
                    {
                        saveIntergeTimeList.Add(dt);
                    }
                    else
                    {
                        saveHalfTimeList.Add(dt);
                    }

                    TimeCourse tc = new TimeCourse(dt);
                    tc.Margin = new Padding(40, 5, 5, 5);
                    tc.RemoveTimeCourseItemCallBack += removeInFlp;
                    flp_TimeCourseFlow.Controls.Add(tc);
                }

            }
            else
            {
                removeInCourseItemTable(dtp);
            }

            // Redraws so that the new or removed pending periods change which cells show as
            // available.
            RefreshTimeTable();
        }

        /// <summary>
        /// 刷新时间表，课时表，课框表, id标明是哪一个控件
        /// </summary>
        public void RefreshTimeTable()
        {
            // Only the grid in front is refreshed. The other grid is refreshed when the radio
            // buttons switch the mode.
            if (isIntegerTime)
            {
                for (int i = 0; i < tableTimes.ColumnCount; i++)
                {
                    for (int j = 0; j < tableTimes.RowCount; j++)
                    {
                        // j * 5 + i visits each of the 20 controls exactly once. The 5 matches the
                        // designer's ColumnCount.
                        CourseItem crsItem = tableTimes.Controls[j * 5 + i] as CourseItem;
                        // Moves the cell to curSelectDate with the current lesson count and
                        // package flag before its time is read.
                        crsItem.RefreshCourseItemTimePeriod(curSelectDate, (int)curClassHours, isCurTeaExist45Periods);

                        bool isAppropriateTime = false;
                        bool isSelected = false;

                        //1，课时可约性检查
                        int time2cur = (int)(crsItem.CourseItemTime.beginTime - DateTime.Now).TotalMinutes;
                        if (time2cur > subcribeConfig.alConfig.after)
                        {
                            // Checks the cell against the student timetable, the teacher
                            // timetable, the teacher's free time and both save lists for the
                            // current date.
                            isAppropriateTime = SubscribeHelper.isAppropriateTime(crsItem.CourseItemTime, stuTimeTableList, teaTableTimeList, teaFreeTimeList, saveIntergeTimeList, saveHalfTimeList);
                            // Every cell starts unselected here. Pending picks are marked again in
                            // the loop after the grids.
                            isSelected = false;
                        }

                        crsItem.RefreshCourseItemStatus(isAppropriateTime, isSelected);
                    }
                }
            }
            else
            {
                for (int i = 0; i < HalfTableTimes.ColumnCount; i++)
                {
                    for (int j = 0; j < HalfTableTimes.RowCount; j++)
                    {
                        // The same index rule applied to the half-hour grid, which has the same
                        // 5×4 layout.
                        CourseItem crsItem = HalfTableTimes.Controls[j * 5 + i] as CourseItem;
                        crsItem.RefreshCourseItemTimePeriod(curSelectDate, (int)curClassHours, isCurTeaExist45Periods);

                        bool isAppropriateTime = false;
                        bool isSelected = false;

                        //1，课时可约性检查
                        int time2cur = (int)(crsItem.CourseItemTime.beginTime - DateTime.Now).TotalMinutes;
                        if (time2cur > subcribeConfig.alConfig.after)
                        {
                            isAppropriateTime = SubscribeHelper.isAppropriateTime(crsItem.CourseItemTime, stuTimeTableList, teaTableTimeList, teaFreeTimeList, saveIntergeTimeList, saveHalfTimeList);
                            isSelected = false;
                        }

                        crsItem.RefreshCourseItemStatus(isAppropriateTime, isSelected);
                    }
                }
            }

            //检查是否有前一天晚上合并的课程
            for (int i = 0; i < saveSelectedTimeLsit.Count; i++)
            {
                if (saveSelectedTimeLsit[i].beginTime.Date == curSelectDate.Date && saveSelectedTimeLsit[i].beginTime.Hour != 0
                    ||
                    saveSelectedTimeLsit[i].beginTime.Hour == 0 && saveSelectedTimeLsit[i].beginTime.Date == curSelectDate.AddDays(1))
                {
                    // The minute filters keep on-the-hour picks out of the half-hour grid and
                    // half-hour picks out of the hourly grid.
                    if (isIntegerTime && saveSelectedTimeLsit[i].beginTime.Minute != 0) continue;
                    if (!isIntegerTime && saveSelectedTimeLsit[i].beginTime.Minute != 30) continue;
                    // A pick whose length does not match the current lesson count ends the whole
                    // pass, so any picks after it in the list are not re-marked in this call.
                    if (!SubscribeHelper.checkTimePeriodMatchWithNums((int)curClassHours, saveSelectedTimeLsit[i])) return;         //如果是两节课选中的，那么当课程种类变成3时，就会导致合并的时间出现问题

                    // Turns the pick's start time into a Controls index in the grid that is in
                    // front.
                    int tablepos = SubscribeHelper.getTablePosFromDateTimePeriod(saveSelectedTimeLsit[i]);
                    CourseItem crsItem;
                    if (isIntegerTime) crsItem = tableTimes.Controls[tablepos] as CourseItem;
                    else crsItem = HalfTableTimes.Controls[tablepos] as CourseItem;

                    crsItem.RefreshCourseItemTimePeriod(curSelectDate, (int)curClassHours, isCurTeaExist45Periods);
                    // Marks the cell as available and selected, overriding the availability result
                    // from the first pass.
                    crsItem.RefreshCourseItemStatus(true, true);

                }
            }
        }

        /// <summary>
        /// Both radio buttons share this handler and each change fires it twice, once for the
        /// button losing its check and once for the one gaining it. Only the button becoming
        /// checked acts.
        /// </summary>
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == null) return;

            SkinRadioButton rbtn = sender as SkinRadioButton;
            if (rbtn.Name == "RBtn_Integer" && rbtn.Checked)
            {
                StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.aEventClick, ((int)TalveLix.Log.StaticsEvent.Appointmentzd).ToString());
                isIntegerTime = true;
                // Switching mode does not clear the save lists. Picks from the other mode stay
                // pending and still count in isAppropriateTime.
                tableTimes.BringToFront();
                RefreshTimeTable();
            }
            else if (rbtn.Name == "RBtn_Half" && rbtn.Checked)
            {
                StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.aEventClick, ((int)TalveLix.Log.StaticsEvent.Appointmentbd).ToString());
                isIntegerTime = false;
                HalfTableTimes.BringToFront();
                RefreshTimeTable();
            }
        }
        #endregion

        #region.....右上角的约课规则，面对顾问
        /// <summary>
        /// 显示约课规则部分的面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbl_ShowRuleFrm_Click(object sender, EventArgs e)
        {
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.aEventClick, ((int)TalveLix.Log.StaticsEvent.Subscribergl).ToString());

            // Created once and kept as a child docked over the control. Later clicks only bring it
            // to front.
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

        /// <summary>
        /// 显示联系顾问部分的面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lb_consultant_Click(object sender, EventArgs e)
        {
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.aEventClick, ((int)TalveLix.Log.StaticsEvent.SubscriberAdviser).ToString());


            // A fresh modal dialog on every click. Nothing is read back from it.
            SubscribeInfoFrm SubscribeInfo = new SubscribeInfoFrm();
            SubscribeInfo.ShowConnectConsultant();

            SubscribeInfo.ShowDialog(this);
        }
        #endregion

        #region.....底部的上课时间面板，以及“提交订阅”按钮的逻辑
        /// <summary>
        /// 点击“约课上传按钮”时触发自动检查上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_upload_Click(object sender, EventArgs e)
        {
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.aEventClick, ((int)TalveLix.Log.StaticsEvent.Appointmentsubmit).ToString());

            // Combines both save lists into one upload list. If nothing is pending, the click logs
            // its statistics event and stops.
            List<dateTimePeriod> uploadlist = SubscribeHelper.getUploadDateTimeList(saveIntergeTimeList, saveHalfTimeList);                       //获取本地需要提交的所有时间
            if (uploadlist == null || uploadlist.Count == 0) return;

            // Only teachers with package data get the upload list adjusted. Without an entry, the
            // list is sent as picked.
            if (teaAvailablePeriodsDic.ContainsKey(curSelectTeaID))
            {
                SubscribeHelper.modifyUploadDateTimeListAfterCheck(ref uploadlist, teaAvailablePeriodsDic[curSelectTeaID]);    //转换上传列表
            }

            // Brings the panel items in line with any periods the adjustment changed, so the panel
            // matches what the dialog confirms.
            modifyInFlp(uploadlist);

            SubscribeInfoFrm SubscribeInfo = new SubscribeInfoFrm();
            string teaname = teacherList1.lbl_SeletedItemName.Text;
            // Confirms using the label text as the teacher name and the adjusted list.
            SubscribeInfo.ShowInfoComfirm(teaname, uploadlist);
            SubscribeInfo.ShowDialog(this);

            if (SubscribeInfo.DialogResult == DialogResult.OK)
            {
                StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.aEventClick, ((int)TalveLix.Log.StaticsEvent.Appointmentsubmit_confirm).ToString());

                // A new worker is made for each submit. DoWork reads curSelectTeaID when it runs,
                // not when the button was clicked.
                System.ComponentModel.BackgroundWorker bgPostAppointment = new System.ComponentModel.BackgroundWorker();
                bgPostAppointment.DoWork += (s, r) =>
                {
                    SubscribeClass submittedSubscribeClass = SubscribeHelper.getSubscribeClass(uploadlist, curSelectTeaID);
                    HttpResponseResult httpRst = FudaoBeApi.PostNormalSubscribeclass(submittedSubscribeClass);
                    r.Result = httpRst;
                };
                bgPostAppointment.RunWorkerCompleted += (s, r) =>
                {
                    // Runs on the UI thread, so dialogs and control changes here need no Invoke.
                    HttpResponseResult rst = new HttpResponseResult();
                    rst = (HttpResponseResult)r.Result;
                    // A null result stops here with nothing shown.
                    if (rst == null) return;
                    if (rst.CurrentErrorType == ErrorCode.SUCCESS)
                    {
                        TalveLix.Log.LogManager.WriteInfo(string.Format("【约课】提交对老师id={0} 的约课成功", curSelectTeaID));
                        SubscribeResHintFrm SubscribeHint = new SubscribeResHintFrm();
                        SubscribeHint.BSubscribeSuccess = true;
                        SubscribeHint.SubscribeResultImg = YxFudao_PC.Properties.Resources.约课成功;
                        SubscribeHint.SubscribeResultTxt = string.Format("约课成功");
                        SubscribeHint.ShowDialog(this);

                        // The refetch runs in the background while the grid is redrawn straight
                        // away from the data already held; once it is in, the shown date's lists
                        // are taken from it and the grid is redrawn again on the UI thread.
                        Task.Run(() =>
                        {
                            getStuTableTimeDictionary();                        //重新获取学生的课程表
                            getTeaTableTimeDictionary(curSelectTeaID);          //重新获取老师的课程表
                            getTeaFreeTimeDictionary(curSelectTeaID);           //重新获取老师的空闲时间表
                            // Invoke is needed because the refetch runs on a thread-pool thread,
                            // while the list copies and grid cells belong to the UI thread.
                            Invoke(new System.Windows.Forms.MethodInvoker(() =>
                            {
                                getCurDatetStuTableTime(curSelectDate);
                                getCurDateTeaTableTime(curSelectDate);
                                getCurDateTeaFreeTime(curSelectDate);
                                RefreshTimeTable();
                            }));
                        });

                        // Pending picks are cleared before the immediate redraw, so submitted
                        // times no longer show as selected.
                        ResetList();
                        RefreshTimeTable();

                        //提交成功跳转到日历界面
                        Global.g_frmMain.ShowTargetForm(ShowFrmType.Calendar);
                        if (Global.g_frmMain._CanlendarCtrl != null)
                        { 
                            // Anchors the calendar on the first submitted start. uploadlist was
                            // checked to be non-empty before the dialog.
                            Global.g_frmMain._CanlendarCtrl.SelectDate = uploadlist[0].beginTime;
                            Global.g_frmMain._CanlendarCtrl.RefreshStartAndEndTimeByAnchorTime();
                        }
                        if (refreshSubcribeFreezeCallBack != null)
                        {
                            refreshSubcribeFreezeCallBack();
                        }

                    }
                    else if (rst.code != 0 && rst.msg != "")
                    {
                        SubscribeInfoFrm SubscribeFail = new SubscribeInfoFrm();
                        SubscribeFail.ShowSubsrcibeFial(rst.msg);
                        SubscribeFail.ShowDialog(this);
                        subcribeFailTime++;
                        if (subcribeFailTime >= 5)
                        {
                            SubscribeInfoFrm SubscribeFailFreezetip = new SubscribeInfoFrm();
                            string str = "";
                            // Uses the adviser's phone number from followinfo when one is present,
                            // and otherwise a fixed operations text.
                            if (followinfo != null && followinfo.phone != null)
                            { str = string.Format("请联系您的学习顾问，人工约课，联系电话:{0}", followinfo.phone); }
                            else
                            {
                                str = "请联系运营，人工约课，联系电话:4000000000"; 
                            }

                            SubscribeFailFreezetip.ShowSubsrcibeFial(str);
                            // Shown without an owner, unlike the other dialogs in this handler.
                            SubscribeFailFreezetip.ShowDialog();
                            TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.aEventClick, ((int)TalveLix.Log.StaticsEvent.OverSubmit).ToString());
                            TalveLix.Log.LogManager.WriteInfo(string.Format("【约课】提交对老师id={0} 的约课失败，msg={1}", curSelectTeaID, rst.msg));
                        }
                    }
                };
                bgPostAppointment.RunWorkerAsync();


            }
            else
            {
                StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.aEventClick, ((int)TalveLix.Log.StaticsEvent.Appointmentsubmit_cancel).ToString());
            }
        }//end


        /// <summary>
        /// 显示新手引导
        /// </summary>
        public void ShowUserGuide()
        {

            BringToFront();
            // Sizes and places the guide from the grandparent control. Parent.Parent must be a
            // Form, because the next lines cast it and set TopMost on it.
            guidefrm = new SubcribeGuideParent(Parent.Parent.Size, Parent.Parent.Location);
            guidefrm.Owner = Parent.Parent as System.Windows.Forms.Form;
            guidefrm.closeGuideFrmCallback += new SubcribeGuideParent.CloseGuideFrmHandler(closeGuideFrmCallback);

            (Parent.Parent as System.Windows.Forms.Form).TopMost = true;
            guidefrm.TopMost = true;
            guidefrm.guideFrm.TopMost = true;
            guidefrm.Show();
        }
        #region...........Cancel方法
        /// <summary>
        /// 关闭新手引导
        /// </summary>
        public void closeGuideFrmCallback()
        {
            // TopMost is cleared on the guide layers before they close. The main form's TopMost is
            // not changed here.
            if (guidefrm != null)
            {
                guidefrm.guideFrm.TopMost = false;
                guidefrm.TopMost = false;
                guidefrm.guideFrm.Close();
                guidefrm.Close();
            }
            // The local variable hides the field of the same name, so the field keeps its old
            // value. The check is a blocking request on the UI thread.
            bool isNeedShowRuleFrm = CheckShowRuleFrm();     //检查是否显示约课说明窗口
            if (isNeedShowRuleFrm)
            {
                ShowRuleFrm();
            }
            else
            {
                CheckShowTeaSelectFrm();
            }
           
            // Creates an empty marker file under the data root if none exists. File.Create returns
            // an open stream, which is disposed at once to release the handle.
            string file = System.IO.Path.Combine(Global.g_PelrozoDataRootPath, "userGuide.file");
            if (!System.IO.File.Exists(file))
            {
                System.IO.File.Create(file).Dispose();
            }
        }

        /// <summary>
        /// 释放使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard designer dispose: the container is released before the base class disposes
            // the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Designer-owned container. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private YxFudao_PC.Component.PanelEx panelEx1;
        private YxFudao_PC.Component.PanelEx panel_top;
        private System.Windows.Forms.Label lb_content;
        private CCWin.SkinControl.SkinLine skinLine1;
        private System.Windows.Forms.Label lb_consultant;
        private YxFudao_PC.Component.PanelEx panelEx2;
        private YxFudao_PC.Component.PanelEx panelEx4;
        private YxFudao_PC.Component.PanelEx panelTimes;
        private System.Windows.Forms.Label label1;
        private YxFudao_PC.Component.PanelEx pal_Times;
        private YxFudao_PC.Component.PanelEx panelEx5;
        private System.Windows.Forms.TableLayoutPanel tableTimes;
        private CCWin.SkinControl.SkinRadioButton RBtn_Half;
        private CCWin.SkinControl.SkinRadioButton RBtn_Integer;
        private YxFudao_PC.Component.PanelEx panelEx6;
        private System.Windows.Forms.Button btn_lastweek;
        private System.Windows.Forms.Panel panel_right;
        private System.Windows.Forms.Button btn_nextweek;
        private System.Windows.Forms.Panel panel_left;
        private CCWin.SkinControl.SkinLine skinLine3;
        private CCWin.SkinControl.SkinButton bt_upload;
        private System.Windows.Forms.TableLayoutPanel tlp_DateFLow;
        private System.Windows.Forms.FlowLayoutPanel flp_TimeCourseFlow;
        private System.Windows.Forms.TableLayoutPanel HalfTableTimes;
        private System.Windows.Forms.Label lbl_showRuleFrm;
        private ComboBoxList teacherList1;
        private ComboBoxList timeList1;

        /// <summary>
        /// Designer layout. Panels dock from top to bottom: title bar, teacher and length
        /// selectors, date strip, grid area and the selected panel, with the submit bar at the
        /// bottom. Both grids sit stacked in panelTimes with 5 columns and 4 rows, which the
        /// hard-coded 5 in RefreshTimeTable depends on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelEx1 = new YxFudao_PC.Component.PanelEx();
            this.panelEx5 = new YxFudao_PC.Component.PanelEx();
            this.bt_upload = new CCWin.SkinControl.SkinButton();
            this.pal_Times = new YxFudao_PC.Component.PanelEx();
            this.flp_TimeCourseFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEx4 = new YxFudao_PC.Component.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.panelTimes = new YxFudao_PC.Component.PanelEx();
            this.HalfTableTimes = new System.Windows.Forms.TableLayoutPanel();
            this.tableTimes = new System.Windows.Forms.TableLayoutPanel();
            this.panelEx6 = new YxFudao_PC.Component.PanelEx();
            this.tlp_DateFLow = new System.Windows.Forms.TableLayoutPanel();
            this.btn_lastweek = new System.Windows.Forms.Button();
            this.panel_right = new System.Windows.Forms.Panel();
            this.btn_nextweek = new System.Windows.Forms.Button();
            this.panel_left = new System.Windows.Forms.Panel();
            this.panelEx2 = new YxFudao_PC.Component.PanelEx();
            this.timeList1 = new ComboBoxList();
            this.teacherList1 = new ComboBoxList();
            this.skinLine3 = new CCWin.SkinControl.SkinLine();
            this.RBtn_Half = new CCWin.SkinControl.SkinRadioButton();
            this.RBtn_Integer = new CCWin.SkinControl.SkinRadioButton();
            this.panel_top = new YxFudao_PC.Component.PanelEx();
            this.lbl_showRuleFrm = new System.Windows.Forms.Label();
            this.lb_consultant = new System.Windows.Forms.Label();
            this.lb_content = new System.Windows.Forms.Label();
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.panelEx1.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.pal_Times.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelTimes.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panel_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BorderColor = System.Drawing.Color.Black;
            this.panelEx1.BorderNoneColor = System.Drawing.Color.Black;
            this.panelEx1.BorderSideVisual = ((YxFudao_PC.Component.PanelEx.BorderSideStyle)((((YxFudao_PC.Component.PanelEx.BorderSideStyle.LeftTopVisual | YxFudao_PC.Component.PanelEx.BorderSideStyle.RightTopVisual)
                        | YxFudao_PC.Component.PanelEx.BorderSideStyle.LeftBottuomVisual)
                        | YxFudao_PC.Component.PanelEx.BorderSideStyle.RightBottomVisual)));
            this.panelEx1.BorderWidth = 1;
            this.panelEx1.Controls.Add(this.panelEx5);
            this.panelEx1.Controls.Add(this.pal_Times);
            this.panelEx1.Controls.Add(this.panelEx4);
            this.panelEx1.Controls.Add(this.panelTimes);
            this.panelEx1.Controls.Add(this.panelEx6);
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Controls.Add(this.panel_top);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.IsRedrawBorder = true;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(945, 704);
            this.panelEx1.TabIndex = 0;
            // 
            // panelEx5
            // 
            this.panelEx5.BorderColor = System.Drawing.Color.Black;
            this.panelEx5.BorderNoneColor = System.Drawing.Color.Black;
            this.panelEx5.BorderSideVisual = ((YxFudao_PC.Component.PanelEx.BorderSideStyle)((((YxFudao_PC.Component.PanelEx.BorderSideStyle.LeftTopVisual | YxFudao_PC.Component.PanelEx.BorderSideStyle.RightTopVisual)
                        | YxFudao_PC.Component.PanelEx.BorderSideStyle.LeftBottuomVisual)
                        | YxFudao_PC.Component.PanelEx.BorderSideStyle.RightBottomVisual)));
            this.panelEx5.BorderWidth = 1;
            this.panelEx5.Controls.Add(this.bt_upload);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx5.IsRedrawBorder = true;
            this.panelEx5.Location = new System.Drawing.Point(0, 657);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(945, 47);
            this.panelEx5.TabIndex = 6;
            // 
            // bt_upload
            // 
            this.bt_upload.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_upload.BackColor = System.Drawing.Color.Transparent;
            this.bt_upload.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.bt_upload.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.bt_upload.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.bt_upload.DownBack = null;
            this.bt_upload.DownBaseColor = System.Drawing.Color.DarkOrange;
            this.bt_upload.FadeGlow = false;
            this.bt_upload.ForeColor = System.Drawing.Color.White;
            this.bt_upload.GlowColor = System.Drawing.Color.Transparent;
            this.bt_upload.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.bt_upload.IsDrawGlass = false;
            this.bt_upload.Location = new System.Drawing.Point(805, 8);
            this.bt_upload.MouseBack = null;
            this.bt_upload.MouseBaseColor = System.Drawing.Color.OrangeRed;
            this.bt_upload.Name = "bt_upload";
            this.bt_upload.NormlBack = null;
            this.bt_upload.Radius = 4;
            this.bt_upload.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.bt_upload.Size = new System.Drawing.Size(120, 32);
            this.bt_upload.TabIndex = 68;
            this.bt_upload.Text = "提交";
            this.bt_upload.UseVisualStyleBackColor = false;
            this.bt_upload.Click += new System.EventHandler(this.bt_upload_Click);
            // 
            // pal_Times
            // 
            this.pal_Times.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pal_Times.AutoScroll = true;
            this.pal_Times.BorderColor = System.Drawing.Color.Black;
            this.pal_Times.BorderNoneColor = System.Drawing.Color.Black;
            this.pal_Times.BorderSideVisual = ((YxFudao_PC.Component.PanelEx.BorderSideStyle)((((YxFudao_PC.Component.PanelEx.BorderSideStyle.LeftTopVisual | YxFudao_PC.Component.PanelEx.BorderSideStyle.RightTopVisual)
                        | YxFudao_PC.Component.PanelEx.BorderSideStyle.LeftBottuomVisual)
                        | YxFudao_PC.Component.PanelEx.BorderSideStyle.RightBottomVisual)));
            this.pal_Times.BorderWidth = 1;
            this.pal_Times.Controls.Add(this.flp_TimeCourseFlow);
            this.pal_Times.IsRedrawBorder = true;
            this.pal_Times.Location = new System.Drawing.Point(0, 500);
            this.pal_Times.Name = "pal_Times";
            this.pal_Times.Size = new System.Drawing.Size(945, 150);
            this.pal_Times.TabIndex = 5;
            // 
            // flp_TimeCourseFlow
            // 
            this.flp_TimeCourseFlow.AutoScroll = true;
            this.flp_TimeCourseFlow.AutoSize = true;
            this.flp_TimeCourseFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_TimeCourseFlow.Location = new System.Drawing.Point(0, 0);
            this.flp_TimeCourseFlow.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.flp_TimeCourseFlow.Name = "flp_TimeCourseFlow";
            this.flp_TimeCourseFlow.Size = new System.Drawing.Size(945, 150);
            this.flp_TimeCourseFlow.TabIndex = 0;
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = System.Drawing.Color.White;
            this.panelEx4.BorderColor = System.Drawing.Color.Black;
            this.panelEx4.BorderNoneColor = System.Drawing.Color.Black;
            this.panelEx4.BorderSideVisual = ((YxFudao_PC.Component.PanelEx.BorderSideStyle)((((YxFudao_PC.Component.PanelEx.BorderSideStyle.LeftTopVisual | YxFudao_PC.Component.PanelEx.BorderSideStyle.RightTopVisual)
                        | YxFudao_PC.Component.PanelEx.BorderSideStyle.LeftBottuomVisual)
                        | YxFudao_PC.Component.PanelEx.BorderSideStyle.RightBottomVisual)));
            this.panelEx4.BorderWidth = 1;
            this.panelEx4.Controls.Add(this.label1);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.IsRedrawBorder = true;
            this.panelEx4.Location = new System.Drawing.Point(0, 463);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(945, 36);
            this.panelEx4.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(41, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "已选";
            // 
            // panelTimes
            // 
            this.panelTimes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.panelTimes.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.panelTimes.BorderNoneColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.panelTimes.BorderSideVisual = ((YxFudao_PC.Component.PanelEx.BorderSideStyle)((((YxFudao_PC.Component.PanelEx.BorderSideStyle.LeftTopVisual | YxFudao_PC.Component.PanelEx.BorderSideStyle.RightTopVisual)
                        | YxFudao_PC.Component.PanelEx.BorderSideStyle.LeftBottuomVisual)
                        | YxFudao_PC.Component.PanelEx.BorderSideStyle.RightBottomVisual)));
            this.panelTimes.BorderWidth = 1;
            this.panelTimes.Controls.Add(this.HalfTableTimes);
            this.panelTimes.Controls.Add(this.tableTimes);
            this.panelTimes.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTimes.IsRedrawBorder = true;
            this.panelTimes.Location = new System.Drawing.Point(0, 152);
            this.panelTimes.Name = "panelTimes";
            this.panelTimes.Size = new System.Drawing.Size(945, 311);
            this.panelTimes.TabIndex = 3;
            // 
            // HalfTableTimes
            // 
            this.HalfTableTimes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.HalfTableTimes.ColumnCount = 5;
            this.HalfTableTimes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.HalfTableTimes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.HalfTableTimes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.HalfTableTimes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.HalfTableTimes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.HalfTableTimes.Location = new System.Drawing.Point(0, 0);
            this.HalfTableTimes.Name = "HalfTableTimes";
            this.HalfTableTimes.RowCount = 4;
            this.HalfTableTimes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.HalfTableTimes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.HalfTableTimes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.HalfTableTimes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.HalfTableTimes.Size = new System.Drawing.Size(945, 311);
            this.HalfTableTimes.TabIndex = 1;
            // 
            // tableTimes
            // 
            this.tableTimes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableTimes.ColumnCount = 5;
            this.tableTimes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableTimes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableTimes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableTimes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableTimes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableTimes.Location = new System.Drawing.Point(0, 0);
            this.tableTimes.Name = "tableTimes";
            this.tableTimes.RowCount = 4;
            this.tableTimes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableTimes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableTimes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableTimes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableTimes.Size = new System.Drawing.Size(945, 311);
            this.tableTimes.TabIndex = 0;
            // 
            // panelEx6
            // 
            this.panelEx6.BorderColor = System.Drawing.Color.Black;
            this.panelEx6.BorderNoneColor = System.Drawing.Color.Black;
            this.panelEx6.BorderSideVisual = ((YxFudao_PC.Component.PanelEx.BorderSideStyle)((((YxFudao_PC.Component.PanelEx.BorderSideStyle.LeftTopVisual | YxFudao_PC.Component.PanelEx.BorderSideStyle.RightTopVisual)
                        | YxFudao_PC.Component.PanelEx.BorderSideStyle.LeftBottuomVisual)
                        | YxFudao_PC.Component.PanelEx.BorderSideStyle.RightBottomVisual)));
            this.panelEx6.BorderWidth = 1;
            this.panelEx6.Controls.Add(this.tlp_DateFLow);
            this.panelEx6.Controls.Add(this.btn_lastweek);
            this.panelEx6.Controls.Add(this.panel_right);
            this.panelEx6.Controls.Add(this.btn_nextweek);
            this.panelEx6.Controls.Add(this.panel_left);
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx6.IsRedrawBorder = true;
            this.panelEx6.Location = new System.Drawing.Point(0, 84);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(945, 68);
            this.panelEx6.TabIndex = 8;
            // 
            // tlp_DateFLow
            // 
            this.tlp_DateFLow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlp_DateFLow.BackColor = System.Drawing.Color.White;
            this.tlp_DateFLow.ColumnCount = 7;
            this.tlp_DateFLow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tlp_DateFLow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tlp_DateFLow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlp_DateFLow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tlp_DateFLow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlp_DateFLow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tlp_DateFLow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tlp_DateFLow.Location = new System.Drawing.Point(101, 0);
            this.tlp_DateFLow.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_DateFLow.Name = "tlp_DateFLow";
            this.tlp_DateFLow.RowCount = 1;
            this.tlp_DateFLow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_DateFLow.Size = new System.Drawing.Size(743, 64);
            this.tlp_DateFLow.TabIndex = 5;
            // 
            // btn_lastweek
            // 
            this.btn_lastweek.BackColor = System.Drawing.Color.White;
            this.btn_lastweek.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_lastweek.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_lastweek.ForeColor = System.Drawing.Color.White;
            this.btn_lastweek.Image = global::YxFudao_PC.Properties.Resources.约课左箭头常态;
            this.btn_lastweek.Location = new System.Drawing.Point(20, 0);
            this.btn_lastweek.Name = "btn_lastweek";
            this.btn_lastweek.Size = new System.Drawing.Size(75, 68);
            this.btn_lastweek.TabIndex = 1;
            this.btn_lastweek.UseVisualStyleBackColor = true;
            this.btn_lastweek.Click += new System.EventHandler(this.btn_lastweek_Click);
            this.btn_lastweek.MouseEnter += new System.EventHandler(this.btn_lastweek_MouseEnter);
            this.btn_lastweek.MouseLeave += new System.EventHandler(this.btn_lastweek_MouseLeave);
            // 
            // panel_right
            // 
            this.panel_right.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_right.Location = new System.Drawing.Point(925, 0);
            this.panel_right.Name = "panel_right";
            this.panel_right.Size = new System.Drawing.Size(20, 64);
            this.panel_right.TabIndex = 3;
            // 
            // btn_nextweek
            // 
            this.btn_nextweek.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_nextweek.BackColor = System.Drawing.Color.White;
            this.btn_nextweek.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_nextweek.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_nextweek.ForeColor = System.Drawing.Color.White;
            this.btn_nextweek.Image = global::YxFudao_PC.Properties.Resources.约课右箭头常态;
            this.btn_nextweek.Location = new System.Drawing.Point(850, 0);
            this.btn_nextweek.Name = "btn_nextweek";
            this.btn_nextweek.Size = new System.Drawing.Size(75, 68);
            this.btn_nextweek.TabIndex = 0;
            this.btn_nextweek.UseVisualStyleBackColor = false;
            this.btn_nextweek.Click += new System.EventHandler(this.btn_nextweek_Click);
            this.btn_nextweek.MouseEnter += new System.EventHandler(this.btn_nextweek_MouseEnter);
            this.btn_nextweek.MouseLeave += new System.EventHandler(this.btn_nextweek_MouseLeave);
            // 
            // panel_left
            // 
            this.panel_left.Location = new System.Drawing.Point(0, 0);
            this.panel_left.Name = "panel_left";
            this.panel_left.Size = new System.Drawing.Size(20, 64);
            this.panel_left.TabIndex = 2;
            // 
            // panelEx2
            // 
            this.panelEx2.BorderColor = System.Drawing.Color.Black;
            this.panelEx2.BorderNoneColor = System.Drawing.Color.Black;
            this.panelEx2.BorderSideVisual = ((YxFudao_PC.Component.PanelEx.BorderSideStyle)((((YxFudao_PC.Component.PanelEx.BorderSideStyle.LeftTopVisual | YxFudao_PC.Component.PanelEx.BorderSideStyle.RightTopVisual)
                        | YxFudao_PC.Component.PanelEx.BorderSideStyle.LeftBottuomVisual)
                        | YxFudao_PC.Component.PanelEx.BorderSideStyle.RightBottomVisual)));
            this.panelEx2.BorderWidth = 1;
            this.panelEx2.Controls.Add(this.timeList1);
            this.panelEx2.Controls.Add(this.teacherList1);
            this.panelEx2.Controls.Add(this.skinLine3);
            this.panelEx2.Controls.Add(this.RBtn_Half);
            this.panelEx2.Controls.Add(this.RBtn_Integer);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.IsRedrawBorder = true;
            this.panelEx2.Location = new System.Drawing.Point(0, 40);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(945, 44);
            this.panelEx2.TabIndex = 2;
            // 
            // timeList1
            // 
            this.timeList1.BorderColor = System.Drawing.Color.Black;
            this.timeList1.BorderNoneColor = System.Drawing.Color.Black;
            this.timeList1.BorderSideVisual = ((YxFudao_PC.Component.PanelEx.BorderSideStyle)((((YxFudao_PC.Component.PanelEx.BorderSideStyle.LeftTopVisual | YxFudao_PC.Component.PanelEx.BorderSideStyle.RightTopVisual)
                        | YxFudao_PC.Component.PanelEx.BorderSideStyle.LeftBottuomVisual)
                        | YxFudao_PC.Component.PanelEx.BorderSideStyle.RightBottomVisual)));
            this.timeList1.BorderWidth = 1;
            this.timeList1.ControlBoderColor = System.Drawing.Color.White;
            this.timeList1.IsRedrawBorder = true;
            this.timeList1.ItemFont = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.timeList1.ItemForeColor = System.Drawing.Color.FromArgb(39, 36, 35);
            this.timeList1.ItemHeight = 36;
            this.timeList1.ItemOverColor = System.Drawing.Color.FromArgb(255, 238, 231);
            this.timeList1.ItemOverForeColor = System.Drawing.Color.FromArgb(244, 102, 75);
            this.timeList1.Location = new System.Drawing.Point(158, 0);
            this.timeList1.Margin = new System.Windows.Forms.Padding(0);
            this.timeList1.Name = "timeList1";
            this.timeList1.Size = new System.Drawing.Size(124, 36);
            this.timeList1.TabIndex = 13;
            // 
            // teacherList1
            // 
            this.teacherList1.BorderColor = System.Drawing.Color.Black;
            this.teacherList1.BorderNoneColor = System.Drawing.Color.Black;
            this.teacherList1.BorderSideVisual = ((YxFudao_PC.Component.PanelEx.BorderSideStyle)((((YxFudao_PC.Component.PanelEx.BorderSideStyle.LeftTopVisual | YxFudao_PC.Component.PanelEx.BorderSideStyle.RightTopVisual)
                        | YxFudao_PC.Component.PanelEx.BorderSideStyle.LeftBottuomVisual)
                        | YxFudao_PC.Component.PanelEx.BorderSideStyle.RightBottomVisual)));
            this.teacherList1.BorderWidth = 1;
            this.teacherList1.ControlBoderColor = System.Drawing.Color.White;
            this.teacherList1.IsRedrawBorder = true;
            this.teacherList1.ItemFont = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.teacherList1.ItemForeColor = System.Drawing.Color.FromArgb(39, 36, 35);
            this.teacherList1.ItemHeight = 36;
            this.teacherList1.ItemOverColor = System.Drawing.Color.FromArgb(255, 238, 231);
            this.teacherList1.ItemOverForeColor = System.Drawing.Color.FromArgb(244, 102, 75);
            this.teacherList1.Location = new System.Drawing.Point(20, 0);
            this.teacherList1.Margin = new System.Windows.Forms.Padding(0);
            this.teacherList1.Name = "teacherList1";
            this.teacherList1.Size = new System.Drawing.Size(116, 36);
            this.teacherList1.TabIndex = 12;
            // 
            // skinLine3
            // 
            this.skinLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.skinLine3.BackColor = System.Drawing.Color.Transparent;
            this.skinLine3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.skinLine3.LineHeight = 5;
            this.skinLine3.Location = new System.Drawing.Point(3, 36);
            this.skinLine3.Name = "skinLine3";
            this.skinLine3.Size = new System.Drawing.Size(945, 5);
            this.skinLine3.TabIndex = 11;
            this.skinLine3.Text = "skinLine3";
            // 
            // RBtn_Half
            // 
            this.RBtn_Half.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.RBtn_Half.AutoSize = true;
            this.RBtn_Half.BackColor = System.Drawing.Color.Transparent;
            this.RBtn_Half.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(105)))), ((int)(((byte)(100)))));
            this.RBtn_Half.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.RBtn_Half.DownBack = null;
            this.RBtn_Half.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.RBtn_Half.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(105)))), ((int)(((byte)(100)))));
            this.RBtn_Half.Location = new System.Drawing.Point(828, 8);
            this.RBtn_Half.MouseBack = null;
            this.RBtn_Half.Name = "RBtn_Half";
            this.RBtn_Half.NormlBack = null;
            this.RBtn_Half.SelectedDownBack = null;
            this.RBtn_Half.SelectedMouseBack = null;
            this.RBtn_Half.SelectedNormlBack = null;
            this.RBtn_Half.Size = new System.Drawing.Size(83, 24);
            this.RBtn_Half.TabIndex = 10;
            this.RBtn_Half.TabStop = true;
            this.RBtn_Half.Text = "半点上课";
            this.RBtn_Half.UseVisualStyleBackColor = false;
            this.RBtn_Half.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // RBtn_Integer
            // 
            this.RBtn_Integer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.RBtn_Integer.AutoSize = true;
            this.RBtn_Integer.BackColor = System.Drawing.Color.Transparent;
            this.RBtn_Integer.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(76)))));
            this.RBtn_Integer.Checked = true;
            this.RBtn_Integer.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.RBtn_Integer.DownBack = null;
            this.RBtn_Integer.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.RBtn_Integer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(76)))));
            this.RBtn_Integer.Location = new System.Drawing.Point(722, 8);
            this.RBtn_Integer.MouseBack = null;
            this.RBtn_Integer.Name = "RBtn_Integer";
            this.RBtn_Integer.NormlBack = null;
            this.RBtn_Integer.SelectedDownBack = null;
            this.RBtn_Integer.SelectedMouseBack = null;
            this.RBtn_Integer.SelectedNormlBack = null;
            this.RBtn_Integer.Size = new System.Drawing.Size(83, 24);
            this.RBtn_Integer.TabIndex = 9;
            this.RBtn_Integer.TabStop = true;
            this.RBtn_Integer.Text = "整点上课";
            this.RBtn_Integer.UseVisualStyleBackColor = false;
            this.RBtn_Integer.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // panel_top
            // 
            this.panel_top.BorderColor = System.Drawing.Color.Black;
            this.panel_top.BorderNoneColor = System.Drawing.Color.Black;
            this.panel_top.BorderSideVisual = ((YxFudao_PC.Component.PanelEx.BorderSideStyle)((((YxFudao_PC.Component.PanelEx.BorderSideStyle.LeftTopVisual | YxFudao_PC.Component.PanelEx.BorderSideStyle.RightTopVisual)
                        | YxFudao_PC.Component.PanelEx.BorderSideStyle.LeftBottuomVisual)
                        | YxFudao_PC.Component.PanelEx.BorderSideStyle.RightBottomVisual)));
            this.panel_top.BorderWidth = 1;
            this.panel_top.Controls.Add(this.lbl_showRuleFrm);
            this.panel_top.Controls.Add(this.lb_consultant);
            this.panel_top.Controls.Add(this.lb_content);
            this.panel_top.Controls.Add(this.skinLine1);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.IsRedrawBorder = false;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(945, 40);
            this.panel_top.TabIndex = 1;
            // 
            // lbl_showRuleFrm
            // 
            this.lbl_showRuleFrm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_showRuleFrm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_showRuleFrm.ForeColor = System.Drawing.SystemColors.Control;
            this.lbl_showRuleFrm.Image = global::YxFudao_PC.Properties.Resources.约课说明图标;
            this.lbl_showRuleFrm.Location = new System.Drawing.Point(826, 8);
            this.lbl_showRuleFrm.Name = "lbl_showRuleFrm";
            this.lbl_showRuleFrm.Size = new System.Drawing.Size(24, 24);
            this.lbl_showRuleFrm.TabIndex = 6;
            this.lbl_showRuleFrm.Click += new System.EventHandler(this.lbl_ShowRuleFrm_Click);
            // 
            // lb_consultant
            // 
            this.lb_consultant.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_consultant.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_consultant.ForeColor = System.Drawing.SystemColors.Control;
            this.lb_consultant.Image = global::YxFudao_PC.Properties.Resources.约课顾问图标;
            this.lb_consultant.Location = new System.Drawing.Point(887, 6);
            this.lb_consultant.Name = "lb_consultant";
            this.lb_consultant.Size = new System.Drawing.Size(24, 27);
            this.lb_consultant.TabIndex = 5;
            this.lb_consultant.Click += new System.EventHandler(this.lb_consultant_Click);
            // 
            // lb_content
            // 
            this.lb_content.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lb_content.AutoSize = true;
            this.lb_content.Font = new System.Drawing.Font("Microsoft YaHei UI", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_content.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(63)))), ((int)(((byte)(60)))));
            this.lb_content.Location = new System.Drawing.Point(427, 9);
            this.lb_content.Name = "lb_content";
            this.lb_content.Size = new System.Drawing.Size(82, 24);
            this.lb_content.TabIndex = 2;
            this.lb_content.Text = "在线约课";
            this.lb_content.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skinLine1
            // 
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.skinLine1.LineColor = System.Drawing.Color.Gainsboro;
            this.skinLine1.LineHeight = 2;
            this.skinLine1.Location = new System.Drawing.Point(0, 39);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(945, 1);
            this.skinLine1.TabIndex = 3;
            this.skinLine1.Text = "skinLine1";
            // 
            // SubscribeFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelEx1);
            this.Name = "SubscribeFrm";
            this.Size = new System.Drawing.Size(945, 704);
            this.Load += new System.EventHandler(this.SubscribeFrm_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            this.pal_Times.ResumeLayout(false);
            this.pal_Times.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.panelTimes.ResumeLayout(false);
            this.panelEx6.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
        #endregion
        #region.....下拉列表框的响应事件

        /// <summary>
        /// 改变当前要选择的老师的回调方法
        /// </summary>
        /// <param name="item"></param>
        private void teacherList_ItemSelectedCallBack(object item)
        {
            // Changing teacher discards pending picks (the fetch completion calls ResetList), so
            // the user confirms first if the panel has any.
            if (item == null) return;
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.aEventClick, ((int)TalveLix.Log.StaticsEvent.Appointmentja).ToString());
            if (flp_TimeCourseFlow.Controls.Count != 0)
            {
                SubscribeInfoFrm SubscribeInfo = new SubscribeInfoFrm();
                SubscribeInfo.ShowChangeClassHourOrTea(true);
                SubscribeInfo.ShowDialog(this);

                KeyValuePair<string, string> kvp;
                if (SubscribeInfo.DialogResult == DialogResult.OK)
                {
                    string itemstring = item.ToString();
                    // Finds the id by display name. curSelectTeaID is not cleared first, so if no
                    // name matches, the previous id is kept and fetched again.
                    foreach (KeyValuePair<string, string> kv in teaDic)
                    {
                        kvp = kv;
                        if (kvp.Value == itemstring)
                        {
                            curSelectTeaID = kvp.Key;
                            break;
                        }
                    }
                    // Still empty only if no teacher has ever been matched. Then nothing is
                    // fetched.
                    if (curSelectTeaID == "") return;
                    opCmd.ShowOpaqueLayer(this, 200, true, "正在获取数据...");
                    // If a fetch is already running, this request is skipped. The running fetch's
                    // completion hides the overlay.
                    if (!bgGetTeaDicWorker.IsBusy) bgGetTeaDicWorker.RunWorkerAsync(curSelectTeaID);

                }
                else
                {
                    string oldname;
                    // On cancel, the label goes back to the current teacher's name. TryGetValue
                    // leaves the name null if no teacher was chosen yet.
                    teaDic.TryGetValue(curSelectTeaID, out oldname);
                    teacherList1.lbl_SeletedItemName.Text = oldname;
                    opCmd.HideOpaqueLayer(null);
                }
            }
            else
            {
                string itemstring = item.ToString();
                foreach (KeyValuePair<string, string> kv in teaDic)
                {
                    KeyValuePair<string, string> kvp = kv;
                    if (kvp.Value == itemstring)
                    {
                        curSelectTeaID = kvp.Key;
                        break;
                    }
                }
                if (curSelectTeaID == "") return;
                opCmd.ShowOpaqueLayer(this, 200, true, "正在获取数据...");
                if (!bgGetTeaDicWorker.IsBusy) bgGetTeaDicWorker.RunWorkerAsync(curSelectTeaID);
            }
        }

        /// <summary>
        /// 改变当前要选择的老师课时长的回调方法
        /// </summary>
        /// <param name="item"></param>
        private void timeList_ItemSelectedCallBack(object item)
        {
            // Like a teacher change, a length change confirms first when picks are pending,
            // because their lengths would no longer match.
            if (item == null) return;

            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.aEventClick, ((int)TalveLix.Log.StaticsEvent.Appointmentsk).ToString());
            if (flp_TimeCourseFlow.Controls.Count != 0)
            {
                SubscribeInfoFrm SubscribeInfo = new SubscribeInfoFrm();
                SubscribeInfo.ShowChangeClassHourOrTea(false);
                SubscribeInfo.ShowDialog(this);

                if (SubscribeInfo.DialogResult == DialogResult.OK)
                {
                    // Maps the shown description back to the enum by string equality. If nothing
                    // matches, curClassHours keeps its value.
                    foreach (object obj in Enum.GetValues(typeof(YxFudao_PC.SynerelApi.ClassHours)))
                    {
                        YxFudao_PC.SynerelApi.ClassHours itemCls = (YxFudao_PC.SynerelApi.ClassHours)obj;
                        if (EnumHelper.GetDescription(itemCls, true) == item.ToString())
                        {
                            curClassHours = itemCls;
                            break;
                        }
                    }
                    // Clears the picks before rebasing to the first day, so GoToFirstDay's redraw
                    // shows no stale selections.
                    ResetList();
                    GoToFirstDay();
                }
                else
                {
                    // On cancel, the label goes back to the description of the length still in
                    // effect.
                    string oldclshous = EnumHelper.GetDescription(curClassHours, true);
                    timeList1.lbl_SeletedItemName.Text = oldclshous;
                }
            }
            else
            {
                foreach (object obj in Enum.GetValues(typeof(YxFudao_PC.SynerelApi.ClassHours)))
                {
                    YxFudao_PC.SynerelApi.ClassHours itemCls = (YxFudao_PC.SynerelApi.ClassHours)obj;
                    if (EnumHelper.GetDescription(itemCls, true) == item.ToString())
                    {
                        curClassHours = itemCls;
                        break;
                    }
                }

                // The panel is empty on this path, so no reset is needed before rebasing and
                // redrawing.
                GoToFirstDay();
            }
        }

        /// <summary>
        /// 重置面板
        /// </summary>
        private void ResetList()
        {
            // Clears the panel and the three save lists together. RefreshTimeTable and
            // isAppropriateTime read the lists, so clearing only the panel would leave cells
            // marked.
            flp_TimeCourseFlow.Controls.Clear();
            saveSelectedTimeLsit.Clear();
            saveIntergeTimeList.Clear();
            saveHalfTimeList.Clear();
        }
        #endregion

        #region.....初始获取数据的部分,跨线程
        /// <summary>
        /// Runs teacher fetches off the UI thread. It is created in the load handler and started by
        /// teacher selection with the teacher id as its argument.
        /// </summary>
        System.ComponentModel.BackgroundWorker bgGetTeaDicWorker;
        /// <summary>
        /// Fills TeaTimeTableDic, TeaFreeTimeDic, teaAvailablePeriodsDic and isCurTeaExist45Periods
        /// on the worker thread. None of these touch controls.
        /// </summary>
        private void bgGetTeaDicWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            string id = (string)e.Argument;
            getTeaTableTimeDictionary(id);         //获取当前老师的课程表
            getTeaFreeTimeDictionary(id);          //获取当前老师的空闲时间
            getTeaAvailablePeriods(id);            //获取当前老师的45分钟包时间
        }

        /// <summary>
        /// Runs on the UI thread after the fetch. It drops picks made for the previous teacher and
        /// rebases to the first day, which copies the new data and redraws.
        /// </summary>
        private void bgGetTeaDicWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            ResetList();
            GoToFirstDay();
            opCmd.HideOpaqueLayer(null);
        }

        //获取学生时间表时间
        private void getStuTableTimeDictionary()
        {
            // The request window runs from today's midnight to midnight 89 days later, as
            // millisecond timestamps.
            DateTime fristday = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            DateTime lastDay = fristday.AddDays(89);                                       //从当天日期开始算起的约三个月后的最后一天
            long timestampFristDay = TimeHelper.GetTimeStampMs(fristday);                 //获取首日时间戳
            long timestampLastDay = TimeHelper.GetTimeStampMs(lastDay);                   //获取最后一天的时间戳
            HttpResponseResult httpRst = null;
            httpRst = FudaoBeApi.GetTimetable(timestampFristDay, timestampLastDay);                    //查询时间表

            if (httpRst != null && httpRst.CurrentErrorType == ErrorCode.SUCCESS && httpRst.finaleObj != null)
            {
                List<TimeTableMeta> listTablemeta = new List<TimeTableMeta>();
                listTablemeta = (List<TimeTableMeta>)httpRst.finaleObj;           //获得时间表
                // An empty or missing result returns before Clear, so the previous student data is
                // kept.
                if (listTablemeta == null || listTablemeta.Count <= 0) return;

                stuTimeTableDic.Clear();
                // Groups runs of entries that share a start date. Entries must arrive ordered by
                // start time: a date that comes back after a different date would hit
                // Dictionary.Add with an existing key, which throws.
                DateTime tableday = listTablemeta[0].StartTime;                   //时间表的第一天日期 
                List<timePeriod> listtime = new List<timePeriod>();
                for (int i = 0; i < listTablemeta.Count; i++)
                {
                    if (listTablemeta[i].StartTime.Date == tableday.Date)
                    {
                        timePeriod t = new timePeriod();
                        // The raw startTime and endTime values are stored as long. StartTime is
                        // used only for grouping by date.
                        t.beginTime = (long)listTablemeta[i].startTime;
                        t.endTime = (long)listTablemeta[i].endTime;
                        listtime.Add(t);
                    }
                    else
                    {
                        // listtime is reused for the next date, so its items are copied before the
                        // list is stored.
                        List<timePeriod> listInDic = new List<timePeriod>();
                        listtime.ForEach(a => listInDic.Add(new timePeriod() { beginTime = a.beginTime, endTime = a.endTime }));
                        stuTimeTableDic.Add(tableday.Date, listInDic);

                        listtime.RemoveRange(0, listtime.Count);
                        tableday = listTablemeta[i].StartTime;
                        timePeriod t = new timePeriod();
                        t.beginTime = (long)listTablemeta[i].startTime;
                        t.endTime = (long)listTablemeta[i].endTime;
                        listtime.Add(t);
                    }
                }
                // The last date's run is stored without a copy, because listtime is not used after
                // the loop.
                stuTimeTableDic.Add(tableday.Date, listtime);
            }
        }

        //获取老师时间表时间
        private void getTeaTableTimeDictionary(string teaId)
        {
            DateTime fristday = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            DateTime lastDay = fristday.AddDays(89);                                       //从当天日期开始算起的约三个月后的最后一天

            long timestampFristDay = TimeHelper.GetTimeStampMs(fristday);                 //获取首日时间戳
            long timestampLastDay = TimeHelper.GetTimeStampMs(lastDay);                   //获取最后一天的时间戳

            HttpResponseResult httpRst = null;
            httpRst = FudaoBeApi.GetTeaTimeTable(teaId, timestampFristDay, timestampLastDay);                    //查询老师的时间表

            if (httpRst != null && httpRst.CurrentErrorType == ErrorCode.SUCCESS && httpRst.finaleObj != null)
            {
                List<TeaTimeTable> listTablemeta = new List<TeaTimeTable>();
                listTablemeta = (List<TeaTimeTable>)httpRst.finaleObj;           //获得时间表
                // Unlike the student version, this clears before the empty check, so an empty
                // response for a newly chosen teacher removes the previous teacher's data.
                TeaTimeTableDic.Clear();
                if (listTablemeta == null || listTablemeta.Count <= 0) return;
                // Times arrive as long values, so each is converted with TimeHelper to find its
                // date for grouping.
                DateTime tableday = TimeHelper.ConvertLongToDateTime(listTablemeta[0].startTime);                   //时间表的第一天日期 
                List<timePeriod> listtime = new List<timePeriod>();
                for (int i = 0; i < listTablemeta.Count; i++)
                {
                    if (TimeHelper.ConvertLongToDateTime(listTablemeta[i].startTime).Date == tableday.Date)
                    {
                        timePeriod t = new timePeriod();
                        t.beginTime = listTablemeta[i].startTime;
                        t.endTime = listTablemeta[i].endTime;
                        listtime.Add(t);
                    }
                    else
                    {
                        List<timePeriod> listInDic = new List<timePeriod>();
                        listtime.ForEach(a => listInDic.Add(new timePeriod() { beginTime = a.beginTime, endTime = a.endTime }));
                        TeaTimeTableDic.Add(tableday.Date, listInDic);

                        listtime.RemoveRange(0, listtime.Count);
                        tableday = TimeHelper.ConvertLongToDateTime(listTablemeta[i].startTime);
                        timePeriod t = new timePeriod();
                        t.beginTime = listTablemeta[i].startTime;
                        t.endTime = listTablemeta[i].endTime;
                        listtime.Add(t);
                    }
                }
                // The last run is stored as it is, with the same ordering rule as the student
                // timetable.
                TeaTimeTableDic.Add(tableday.Date, listtime);
            }
        }

        //获取老师空闲时间
        private void getTeaFreeTimeDictionary(string teaId)
        {
            HttpResponseResult httpRst = FudaoBeApi.GetTeacherFreeperiod(teaId);
            if (httpRst.CurrentErrorType == ErrorCode.SUCCESS && httpRst.finaleObj != null)
            {
                // A result of another type becomes null through the as cast and returns after the
                // clear.
                Dictionary<string, List<TeaFreeTime>> dicTeaFreeTime = httpRst.finaleObj as Dictionary<string, List<TeaFreeTime>>;
                TeaFreeTimeDic.Clear();
                if (dicTeaFreeTime == null || dicTeaFreeTime.Count <= 0) return;
                foreach (KeyValuePair<string, List<TeaFreeTime>> itemDic in dicTeaFreeTime)
                {
                    List<TeaFreeTime> tt = new List<TeaFreeTime>();
                    tt = itemDic.Value;

                    List<timePeriod> listInDic = new List<timePeriod>();

                    // Each key is split on '_' into three integers used as year, month and day.
                    // Keys in any other form make int.Parse or the index throw.
                    string[] str = itemDic.Key.Split('_');
                    DateTime timepoint = new DateTime(int.Parse(str[0]), int.Parse(str[1]), int.Parse(str[2]));

                    for (int i = 0; i < tt.Count; i++)
                    {
                        timePeriod t = new timePeriod();
                        // Absolute time is the day start plus the offset. For example, an offset
                        // of 3,600,000 ms gives one hour after that day's start.
                        t.beginTime = tt[i].startOffsetMilliseconds + tt[i].startOfDay;
                        t.endTime = tt[i].endOffsetMilliseconds + tt[i].startOfDay;
                        listInDic.Add(t);
                    }

                    TeaFreeTimeDic.Add(timepoint, listInDic);
                }
            }
        }

        //获取老师45分钟包时间
        private void getTeaAvailablePeriods(string teaId)
        {
            // The helper fills or updates the dictionary entry for this teacher by ref.
            SubscribeHelper.SetTeaAvailablePeriods(teaId, ref teaAvailablePeriodsDic);

            // A teacher with no entry is treated as having no 45-minute package.
            if (teaAvailablePeriodsDic != null && teaAvailablePeriodsDic.ContainsKey(teaId))
            {
                isCurTeaExist45Periods = teaAvailablePeriodsDic[teaId].IsExist45periods;
            }
            else
            {
                isCurTeaExist45Periods = false;
            }
        }

        //将包装在字典内的学生课表拷贝到listtime
        private void getCurDatetStuTableTime(DateTime dt)
        {
            // Cleared first so that a missing date leaves the list empty. dt must be a midnight
            // value to match the keys.
            if (stuTimeTableList != null) stuTimeTableList.Clear();

            if (stuTimeTableDic == null || stuTimeTableDic.Count == 0) return; //如果没有登录客户端，包含没有后台，则返回
            if (stuTimeTableDic.ContainsKey(dt))
            {
                List<timePeriod> curlist = stuTimeTableDic[dt];

                for (int i = 0; i < curlist.Count; i++)
                {
                    timePeriod t = new timePeriod();
                    t.beginTime = curlist[i].beginTime;
                    t.endTime = curlist[i].endTime;
                    stuTimeTableList.Add(t);
                }
            }
            else
            {
                // Reached when the date has no entry. The list was already cleared above.
                if (stuTimeTableList != null) stuTimeTableList.Clear();
            }
        }

        //将包装在字典内的老师课表拷贝到listtime
        private void getCurDateTeaTableTime(DateTime dt)
        {
            // Cleared first so that a missing date leaves the list empty, same as the student
            // copy.
            if (teaTableTimeList != null) teaTableTimeList.Clear();

            if (TeaTimeTableDic == null || TeaTimeTableDic.Count == 0) return;
            if (TeaTimeTableDic.ContainsKey(dt))
            {
                List<timePeriod> curlist = TeaTimeTableDic[dt];
                for (int i = 0; i < curlist.Count; i++)
                {
                    timePeriod t = new timePeriod();
                    t.beginTime = curlist[i].beginTime;
                    t.endTime = curlist[i].endTime;
                    teaTableTimeList.Add(t);
                }
            }
            else
            {
                if (teaTableTimeList != null) teaTableTimeList.Clear();
            }
        }

        //将包装在字典内的老师空闲表拷贝到listtime
        private void getCurDateTeaFreeTime(DateTime dt)
        {
            // If no free-time data is loaded at all, the list is left empty.
            if (teaFreeTimeList != null) teaFreeTimeList.Clear();
            // With no free time loaded for any date, the next-day merge below is skipped as well.
            if (TeaFreeTimeDic == null || TeaFreeTimeDic.Count == 0) return;

            if (TeaFreeTimeDic.ContainsKey(dt))
            {
                List<timePeriod> curlist = TeaFreeTimeDic[dt];    //数据范围00:00到18：00，但可能是多段时间，需要检查时间是否重叠
                for (int i = 0; i < curlist.Count; i++)
                {
                    timePeriod t = new timePeriod();
                    t.beginTime = curlist[i].beginTime;
                    t.endTime = curlist[i].endTime;
                    teaFreeTimeList.Add(t);
                }

                // Sorted by start so that the last item is the latest window of the day, which the
                // next-day merge compares against.
                teaFreeTimeList.Sort((p1, p2) => p1.beginTime.CompareTo(p2.beginTime));
            }


            // -1 when the day has no windows. Then every next-day window is simply appended.
            int lastFreeItemPos = teaFreeTimeList.Count - 1;               //检查是否可能是延申到第二天的空闲区域
            // The grid runs to midnight, so the next day's windows are added to let late cells see
            // free time that continues past midnight.
            if (TeaFreeTimeDic.ContainsKey(dt.AddDays(1)))
            {
                List<timePeriod> nextday = TeaFreeTimeDic[dt.AddDays(1)];   //数据范围00:00:00到06:00
                for (int i = 0; i < nextday.Count; i++)
                {
                    timePeriod t = new timePeriod();
                    t.beginTime = nextday[i].beginTime;
                    t.endTime = nextday[i].endTime;

                    // A next-day window that starts at or before the latest window's end and runs
                    // past it extends that window. For example, 20:00–24:00 and 00:00–02:00 become
                    // 20:00–02:00.
                    if (lastFreeItemPos != -1 && t.beginTime <= teaFreeTimeList[lastFreeItemPos].endTime && t.endTime > teaFreeTimeList[lastFreeItemPos].endTime)
                    {
                        //如果第二天早上的最早空闲区域与当天最后的空闲区域重叠
                        teaFreeTimeList[teaFreeTimeList.Count - 1].endTime = t.endTime;
                    }
                    else
                    {
                        // A window that does not join is appended as a separate free period.
                        teaFreeTimeList.Add(t);
                    }
                }
            }
        }

        //检查要选择的时间是否与前一个合并
        private List<dateTimePeriod> mergeCourseTime(dateTimePeriod dtp)
        {
            /*
            课时数量的合并有4种，自身加上前后较高的方式，一共3种
            此部分只是逻辑判断，是否符合条件，具体的合并放到下一步去操作。
            1，自身 前 和 后：
                1，自身
                2，自身加前1
                3，自身加后1
                4，自身加前置后连在一起的时间
             */

            List<dateTimePeriod> mergelist = new List<dateTimePeriod>();

            //1，检查整点时间
            if (isIntegerTime && saveIntergeTimeList != null && saveIntergeTimeList.Count > 0)
            {
                for (int i = 0; i < saveIntergeTimeList.Count; i++)
                {
                    // Only pending periods on the same calendar date as the pick can merge with
                    // it.
                    if (saveIntergeTimeList[i].beginTime.Date != dtp.beginTime.Date) continue;

                    // Periods that are already merged (more than one lesson) are never merged
                    // again.
                    if (saveIntergeTimeList[i].PeriodNums == 1)//如果这个时间的课时值为1，那么才有合并的价值
                    {
                        // Compares hours only: a pick at 10:00 matches pending 09:00 or 11:00. In
                        // half-hour mode, 10:30 likewise matches 09:30 or 11:30.
                        if (dtp.beginTime.Hour == saveIntergeTimeList[i].beginTime.Hour + 1 || dtp.beginTime.Hour == saveIntergeTimeList[i].beginTime.Hour - 1)  //选择的时间与保存时间有连续
                        {
                            dateTimePeriod dt = new dateTimePeriod();
                            dt.beginTime = saveIntergeTimeList[i].beginTime;
                            dt.endTime = saveIntergeTimeList[i].endTime;
                            mergelist.Add(dt);
                        }
                    }
                }
            }
            else if (!isIntegerTime && saveHalfTimeList != null && saveHalfTimeList.Count > 0)
            {
                for (int i = 0; i < saveHalfTimeList.Count; i++)
                {
                    if (saveHalfTimeList[i].beginTime.Date != dtp.beginTime.Date) continue;

                    if (saveHalfTimeList[i].PeriodNums == 1)//如果这个时间的课时值为1，那么才有合并的价值
                    {
                        // The same hour-only neighbour test as the on-the-hour branch, applied to
                        // half-hour periods.
                        if (dtp.beginTime.Hour == saveHalfTimeList[i].beginTime.Hour + 1 || dtp.beginTime.Hour == saveHalfTimeList[i].beginTime.Hour - 1)  //选择的时间与保存时间有连续
                        {
                            dateTimePeriod dt = new dateTimePeriod();
                            dt.beginTime = saveHalfTimeList[i].beginTime;
                            dt.endTime = saveHalfTimeList[i].endTime;
                            mergelist.Add(dt);
                        }
                    }
                }
            }

            // The pick is added to the result, so any caller finds at least one element.
            mergelist.Add(dtp);               //将要选择窗口的数据暂时添加到最后

            //3，检查更早时间或之前连接的时间，排序为连接的时间是从低到高
            mergelist.Sort((p1, p2) => p1.beginTime.CompareTo(p2.beginTime));   //如果连在一起的话，mergelist的数据可能是3个或4个，这是可能的值合并值为3个课时，当然也只是可能的数量，需要进

            // Ascending by start, so element 0 is the earliest and becomes the merged period's
            // start.
            return mergelist;
        }

        /// <summary>
        /// 这个方法的调用之后需要在保存到List
        /// </summary>
        /// <param name="mergelist"></param>
        private void mergeCourseTimeInFlp(List<dateTimePeriod> mergelist)
        {
            // Collects panel items whose begin and end exactly match a merge entry. The new pick
            // has no panel item yet, so it never matches.
            List<int> removeIndex = new List<int>();
            for (int i = 0; i < flp_TimeCourseFlow.Controls.Count; i++)
            {
                TimeCourse tc = flp_TimeCourseFlow.Controls[i] as TimeCourse;
                for (int j = 0; j < mergelist.Count; j++)
                {
                    if (tc.TimeCoursePeriod.beginTime == mergelist[j].beginTime && tc.TimeCoursePeriod.endTime == mergelist[j].endTime)
                    {
                        removeIndex.Add(i);
                    }
                }
            }
            // Removes from the highest index down, so earlier removals do not shift the indices
            // still to be removed.
            for (int i = removeIndex.Count - 1; i >= 0; i--)
            {
                flp_TimeCourseFlow.Controls.RemoveAt(removeIndex[i]);
            }

            //移除saveTime
            removeInSaveList(mergelist);

            //添加到Flp
            TimeCourse tc_Mege = new TimeCourse(new dateTimePeriod() { beginTime = mergelist[0].beginTime, endTime = mergelist[0].beginTime.AddMinutes(SubscribeHelper.getDurationByClassNums(mergelist.Count, isCurTeaExist45Periods)) });
            tc_Mege.Margin = new Padding(40, 5, 5, 5);
            tc_Mege.RemoveTimeCourseItemCallBack += removeInFlp;
            flp_TimeCourseFlow.Controls.Add(tc_Mege);
        }

        /// <summary>
        /// 将合并的时间从saveList中移除
        /// </summary>
        /// <param name="mergelist"></param>
        private void removeInSaveList(List<dateTimePeriod> mergelist)
        {
            //检查要移除的在List中的位置
            for (int i = 0; i < mergelist.Count; i++)
            {
                // Removes the first pending period with a matching start. The new pick is not in
                // the list yet, so Find returns null and Remove(null) changes nothing.
                if (isIntegerTime)
                {
                    saveIntergeTimeList.Remove(saveIntergeTimeList.Find(p => p.beginTime == mergelist[i].beginTime));
                }
                else
                {
                    saveHalfTimeList.Remove(saveHalfTimeList.Find(p => p.beginTime == mergelist[i].beginTime));
                }
            }


            //添加新的合并时间
            dateTimePeriod dt = new dateTimePeriod();
            // Stores the merged period with the same start and duration as the panel item made in
            // mergeCourseTimeInFlp.
            dt.beginTime = mergelist[0].beginTime;
            dt.endTime = mergelist[0].beginTime.AddMinutes(SubscribeHelper.getDurationByClassNums(mergelist.Count, isCurTeaExist45Periods));
            if (isIntegerTime) saveIntergeTimeList.Add(dt);
            else saveHalfTimeList.Add(dt);
        }

        /// <summary>
        /// flp中点叉叉 从Flp中移除 以及saveList，参数tp用于移除savelist中的某一项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="tp"></param>
        private void removeInFlp(object sender, dateTimePeriod tp)
        {
            // Everything overlapping the removed period is taken out of all three lists. Removing
            // a merged 09:00–10:30 therefore also drops the raw picks at 09:00 and 10:00.
            timePeriod t0 = new timePeriod();
            t0 = SubscribeHelper.getTimePeriodFromDate(tp);

            saveIntergeTimeList.RemoveAll(dtItem => SubscribeHelper.isTimeAcross(t0, SubscribeHelper.getTimePeriodFromDate(dtItem)));
            saveHalfTimeList.RemoveAll(dtItem => SubscribeHelper.isTimeAcross(t0, SubscribeHelper.getTimePeriodFromDate(dtItem)));
            saveSelectedTimeLsit.RemoveAll(dtItem => SubscribeHelper.isTimeAcross(t0, SubscribeHelper.getTimePeriodFromDate(dtItem)));

            //移除Flp的发送端
            if (sender != null)
            {
                // Removes the panel item that raised the close event, or the item passed in by
                // removeInCourseItemTable.
                flp_TimeCourseFlow.Controls.Remove(sender as TimeCourse);
            }

            // Redraws so that freed cells become available again.
            RefreshTimeTable();
        }

        /// <summary>
        /// 移除时间表中的某一项时，检查是否是合并的时间，如果是需要将四台TimeCourse重新显示为课框
        /// </summary>
        /// <param name="removeDtp"></param>
        private void removeInCourseItemTable(dateTimePeriod removeDtp)
        {
            // Finds the panel item overlapping the unpicked cell. The loop runs downward and keeps
            // the last hit, so the lowest overlapping index wins.
            timePeriod t0 = new timePeriod();
            t0 = SubscribeHelper.getTimePeriodFromDate(removeDtp);

            int flpPos = -1;
            for (int i = flp_TimeCourseFlow.Controls.Count - 1; i >= 0; i--)
            {
                TimeCourse tc = flp_TimeCourseFlow.Controls[i] as TimeCourse;
                timePeriod t1 = new timePeriod();
                t1 = SubscribeHelper.getTimePeriodFromDate(tc.TimeCoursePeriod);
                if (SubscribeHelper.isTimeAcross(t0, t1))
                {
                    flpPos = i;
                }
            }
            // If no panel item overlaps, the unpick changes nothing.
            if (flpPos == -1) return;

            TimeCourse tc_Remvoed = flp_TimeCourseFlow.Controls[flpPos] as TimeCourse;
            // In two- or three-lesson mode, pending periods are never merged, so the overlapping
            // item is removed whole.
            if (curClassHours != YxFudao_PC.SynerelApi.ClassHours.HOUR_ONE)//如果课时数量是2或3，那么清储存列表保存的scourse直接移除
            {
                removeInFlp(tc_Remvoed, removeDtp);
            }
            else
            {
                // A 45- or 40-minute item is a single lesson and is removed whole.
                if (tc_Remvoed.TimeCoursePeriod.beginTime.AddMinutes(45) == tc_Remvoed.TimeCoursePeriod.endTime || tc_Remvoed.TimeCoursePeriod.beginTime.AddMinutes(40) == tc_Remvoed.TimeCoursePeriod.endTime)
                {
                    //课时数为1就直接移除
                    removeInFlp(tc_Remvoed, removeDtp);
                }
                else
                {
                    //1，移除现有cousItem块
                    if (tc_Remvoed.TimeCoursePeriod.beginTime.AddMinutes(90) == tc_Remvoed.TimeCoursePeriod.endTime)
                    {
                        // Two merged lessons of 90 minutes: unpicking the first hour keeps a
                        // lesson starting one hour later (+1), and otherwise one hour earlier
                        // (-1). For example, unpicking 10:00 in 09:00–10:30 re-adds 09:00.
                        int preaOrNext = removeDtp.beginTime == tc_Remvoed.TimeCoursePeriod.beginTime ? 1 : -1;       //-1在前,1在后
                        removeInFlp(tc_Remvoed, removeDtp);
                        addSplitTimePeriod(removeDtp, preaOrNext, 1);
                    }
                    else if (tc_Remvoed.TimeCoursePeriod.beginTime.AddMinutes(135) == tc_Remvoed.TimeCoursePeriod.endTime || tc_Remvoed.TimeCoursePeriod.beginTime.AddMinutes(140) == tc_Remvoed.TimeCoursePeriod.endTime)
                    {
                        // Unpicking the middle hour splits the item into single lessons one hour
                        // before and one hour after. For example, unpicking 10:00 in 09:00–11:15
                        // re-adds 09:00 and 11:00.
                        if (removeDtp.beginTime == tc_Remvoed.TimeCoursePeriod.beginTime.AddHours(1))
                        {
                            removeInFlp(tc_Remvoed, removeDtp);
                            addSplitTimePeriod(removeDtp, -1, 1);
                            addSplitTimePeriod(removeDtp, 1, 1);
                        }
                        else
                        {
                            int preaOrNext = 0;
                            // Unpicking the first hour keeps two lessons starting one hour later.
                            // Unpicking the last hour keeps two lessons starting two hours
                            // earlier. For example, unpicking 11:00 re-adds 09:00 as two lessons.
                            preaOrNext = removeDtp.beginTime == tc_Remvoed.TimeCoursePeriod.beginTime ? 1 : -2;       //-2在前,1在后
                            removeInFlp(tc_Remvoed, removeDtp);
                            addSplitTimePeriod(removeDtp, preaOrNext, 2);
                        }
                    }
                }
            }
        }

        //这个方法在创建新的TimeCourse时就已经添加到了savelist中，因此不需要再次添加到savelist，这个方法在removeInCourseItemTable
        private void addSplitTimePeriod(dateTimePeriod dt, int beginTimeHourDiff, int classNums)
        {
            //添加到savedList
            dateTimePeriod newdt = new dateTimePeriod();
            // The new start is the unpicked start shifted by whole hours, and its length comes
            // from the helper for the given lesson count and package flag.
            newdt.beginTime = dt.beginTime.AddHours(beginTimeHourDiff);
            newdt.endTime = newdt.beginTime.AddMinutes(SubscribeHelper.getDurationByClassNums(classNums, isCurTeaExist45Periods));
            // Goes into the save list of the current mode. saveSelectedTimeLsit is not updated
            // here.
            if (isIntegerTime) saveIntergeTimeList.Add(newdt);
            else saveHalfTimeList.Add(newdt);
            //添加到flp
            TimeCourse tc = new TimeCourse(newdt);
            tc.Margin = new Padding(40, 5, 5, 5);
            tc.RemoveTimeCourseItemCallBack += removeInFlp;
            flp_TimeCourseFlow.Controls.Add(tc);
        }

        /// <summary>
        /// 当点击约课按钮时，需要查询要上传的时间是否与现有的TimeItem冲突，如果冲突需要将FlpTimeCourseItem重新设置到以前的现状
        /// </summary>
        /// <param name="midifyList"></param>
        private void modifyInFlp(List<dateTimePeriod> midifyList)
        {
            // For each panel item, the first upload entry with the same start and lesson count
            // replaces its period, picking up any times the upload adjustment changed.
            for (int i = 0; i < flp_TimeCourseFlow.Controls.Count; i++)
            {
                TimeCourse tc = flp_TimeCourseFlow.Controls[i] as TimeCourse;
                for (int j = 0; j < midifyList.Count; j++)
                {
                    if (tc.TimeCoursePeriod.beginTime == midifyList[j].beginTime && tc.TimeCoursePeriod.PeriodNums == midifyList[j].PeriodNums)
                    {
                        tc.RefreshTimeCoursePeriod(midifyList[j]);
                        break;
                    }
                }
            }
        }

        #endregion
    }
}
