/*
 * Shows a list of playback videos fetched from the server, grouped under year-month headings, with
 * a course-type filter and incremental loading. Picking a type in playBackListSelect builds a
 * request with start 0 and hands it to GetPlayBackListWorker; the completion handler replaces or
 * appends month labels and PlayItem controls in fpanel_dataBody and chains more requests while the
 * panel is short. Scrolling either adds entries held back in remainlist or requests the next page
 * from curRequestParam. LabelNumber must always hold the Controls indices of the month labels,
 * because paging offsets, click handling and resizing all skip or find labels through it. Clicking
 * an item opens a PlayBackVideo over this control and starts a background thread that waits about
 * a minute, then posts a review task and may show a credit toast.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.Properties;
using TalveLix.Log;
using sellaVio.View.PlayBack;
using sellaVio.View.PlayBackList;

namespace YxFudao_PC.View
{
    using HfsfdApi = YxFudao_PC.SynerelApi;
    public partial class PlayBackFrm : UserControl
    {
        /// <summary>
        /// Wires the worker, wheel and filter-selection handlers once, and sets the empty-list hint
        /// image and text shown when a fetch leaves the panel empty.
        /// </summary>
        public PlayBackFrm()
        {
            InitializeComponent();

            // DoWork runs on a pool thread and only calls the API; RunWorkerCompleted runs back on
            // the UI thread, so every control change is made there.
            GetPlayBackListWorker.DoWork += new DoWorkEventHandler(GetPlayBackListWorker_DoWork);
            GetPlayBackListWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(GetPlayBackListWorker_RunWorkerCompleted);

            // Double buffering with AllPaintingInWmPaint cuts flicker when many item controls are
            // added or repainted.
            this.SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.Selectable
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);

            // The panel scroll logic runs from the wheel event, which reaches the panel only while
            // it has focus, hence the repeated SetFocus calls.
            fpanel_dataBody.MouseWheel += new MouseEventHandler(fpanel_dataBody_MouseWheel);
            playBackListSelect.ItemSelectedCallBack += new PlayBackList.ItemSelectedDelegate(playBackListSelect_ItemSelectedCallBack);

            noInfoHint.SetShowImg(YxFudao_PC.Properties.Resources.playback_icon_empty);
            noInfoHint.SetText("你还没有任何回放哦!");
        }

        #region 变量定义
        /// <summary>
        /// Last request object returned by the worker; scroll paging reuses it by resetting start,
        /// so it keeps the type filter of the current search.
        /// </summary>
        HfsfdApi.PlayBackDataRequestParam curRequestParam;
        /// <summary>
        /// Passed as the second constructor argument of every new request built in searchPlayBack.
        /// </summary>
        int MaxPerRequestPage = 13;
        /// <summary>
        /// Used two ways: the panel is topped up by further requests until it holds this many
        /// controls, and AddPlayBackVidioToList adds items at indices 0 through this value directly
        /// (16 items) and holds back the rest.
        /// </summary>
        int loadNumAtOneTime = 15;
        /// <summary>
        /// Entries from the last added batch that were beyond the direct-add cutoff; replaced on
        /// every successful AddPlayBackVidioToList call.
        /// </summary>
        List<HfsfdApi.PlayBackResultData> remainlist = new List<HfsfdApi.PlayBackResultData>();
        public string _curSearchType = "全部";
        private Thread thrMain;
        /// <summary>
        /// Year-month text of the last heading emitted; kept across appends so a page that
        /// continues the same month adds no duplicate heading.
        /// </summary>
        private string PlayBackVideoTime = "";
        /// <summary>
        /// Indices in fpanel_dataBody.Controls where month labels sit, recorded just before each
        /// label is added; cleared together with the panel on a type switch.
        /// </summary>
        private List<int> LabelNumber = new List<int>();
        #endregion

        #region 页面加载事件
        /// <summary>
        /// Fills the type selector with the description of each CourseType value, in enum
        /// declaration order; these texts are matched back in
        /// playBackListSelect_ItemSelectedCallBack.
        /// </summary>
        private void PlayBackFrm_Load(object sender, EventArgs e)
        {
            List<Object> dataNames = new List<object>();

            foreach (CourseType type in Enum.GetValues(typeof(CourseType)))
            {
                dataNames.Add(type.GetDescription(true));
            }

            playBackListSelect.AddPlayBackTypeToList(dataNames);
        }
        #endregion

        #region 后台任务　　 获取各种用户回放视频信息
        public BackgroundWorker GetPlayBackListWorker = new BackgroundWorker();

        void RunGetPlayBackWork(HfsfdApi.PlayBackDataRequestParam pram)
        {
            // A request made while a fetch is running is dropped without notice; the completion
            // handler can chain its own request because IsBusy is already false when
            // RunWorkerCompleted is raised.
            if (GetPlayBackListWorker.IsBusy) return;
            GetPlayBackListWorker.RunWorkerAsync(pram);
        }

        /// <summary>
        /// Leaves e.Result null on any API error or exception, which the completion handler treats
        /// as a failed fetch.
        /// </summary>
        void GetPlayBackListWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                HfsfdApi.PlayBackDataRequestParam param = e.Argument as HfsfdApi.PlayBackDataRequestParam;
                HfsfdApi.HttpResponseResult result = HfsfdApi.FudaoBeApi.GetPlayBackList(param);

                // finaleObj is later cast to PlayBackDataRequestParam, so the API hands back the
                // request object carrying PlayBackResult, total and HasQueryAll.
                if (result.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS && result.finaleObj != null)
                {
                    e.Result = result.finaleObj;
                }
            }
            catch (Exception ex)
            {
                TalveLix.Log.LogManager.WriteError("GetPlayBackListWorker_DoWork" + ex.Message, ex);
            }
        }

        void GetPlayBackListWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The worker can finish after this control has been closed; touching disposed
                // controls would throw.
                if (this.IsDisposed)
                {
                    return;
                }

                if (e.Result == null)
                {
                    TalveLix.Log.LogManager.WriteError("Get Play Back Vidio Fail");
                    return;
                }

                // A result of any other type skips the list update but still reaches the empty
                // check, top-up and total update below.
                HfsfdApi.PlayBackDataRequestParam pram = e.Result as HfsfdApi.PlayBackDataRequestParam;
                if (((pram) != null) && ((pram.PlayBackResult) != null))
                {
                    curRequestParam = pram;
                    List<HfsfdApi.PlayBackResultData> result = pram.PlayBackResult;
                    bool isAppend = false;

                    // start 0 marks a fresh search that replaces the panel contents; any other
                    // offset is a follow-up page that is appended.
                    if (pram.start != 0)
                    {
                        isAppend = true;
                    }

                    AddPlayBackVidioToList(result, isAppend);
                }

                // Keeps the item panel above the empty hint, which shares the same parent; the
                // hint is raised again only when no controls were added.
                fpanel_dataBody.BringToFront();

                if (fpanel_dataBody.Controls.Count == 0)
                {
                    noInfoHint.Visible = true;
                    noInfoHint.BringToFront();
                }

                // Keeps requesting pages until the panel holds loadNumAtOneTime controls or the
                // server reports everything fetched, so a short first page is topped up without
                // scrolling. Controls.Count includes month labels, so start leaves them out.
                if ((fpanel_dataBody.Controls.Count < loadNumAtOneTime) && (!pram.HasQueryAll))
                {
                    // Clearing the old results before reuse keeps the next completion from seeing
                    // stale data. Example: 10 items in one month leave 11 controls and 1 label, so
                    // the next request starts at 10.
                    pram.PlayBackResult = null;
                    pram.start = fpanel_dataBody.Controls.Count - LabelNumber.Count;
                    RunGetPlayBackWork(pram);
                }

                // total is shown as sent by the server, not the count of loaded items.
                updatePlaybackVideoNums(pram.total);
            }
            catch (Exception ex)
            {
                TalveLix.Log.LogManager.WriteError("GetTeacherList_RunWorkerCompleted fail", ex);
            }
        }
        #endregion
        #region 获取到回放视频后将信息添加到list中
        /// <summary>
        /// Adds a month label whenever an entry's year-month differs from the previous one, then
        /// the entry itself as a PlayItem unless it is past the direct-add cutoff. Example: 20
        /// entries put indices 0 to 15 in the panel and 16 to 19 in remainlist.
        /// </summary>
        void AddPlayBackVidioToList(List<HfsfdApi.PlayBackResultData> plyInfoList, bool isAppend = false)
        {
            List<HfsfdApi.PlayBackResultData> showLessThanFifteen = new List<HfsfdApi.PlayBackResultData>();

            // LabelNumber is not cleared here; callers that start a new list clear it themselves
            // before the request.
            if (!isAppend)
                fpanel_dataBody.Controls.Clear();

            if (plyInfoList != null)
            {
                // Layout is suspended for the whole batch so the flow panel arranges the new
                // controls once at ResumeLayout.
                fpanel_dataBody.SuspendLayout();

                for (int j = 0; j < plyInfoList.Count; j++)
                {
                    // Headings follow the order of the incoming list, so entries are expected to
                    // arrive grouped by month.
                    DateTime datetime = TimeHelper.ConvertStringToDateTime(plyInfoList[j].startTime.ToString());
                    int year = datetime.Year;
                    int month = datetime.Month;
                    String timestr = year.ToString() + "年" + month.ToString() + "月";
                    if (PlayBackVideoTime != timestr)
                    {
                        PlayBackVideoTime = timestr;
                        // The new label's index equals the current count because it is appended
                        // next.
                        LabelNumber.Add(fpanel_dataBody.Controls.Count);
                        Label label = new Label();
                        label.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        label.TextAlign = ContentAlignment.MiddleLeft;
                        // Full panel width forces each heading onto its own row in the flow
                        // layout; panel_top_Resize adjusts this width later.
                        label.Size = new Size(fpanel_dataBody.Width,25);
                        label.Dock = DockStyle.Top;
                        label.Text = PlayBackVideoTime;
                        label.Margin = new Padding(20, 15, 0, 10);
                        fpanel_dataBody.Controls.Add(label);
                    }

                    if (j <= loadNumAtOneTime)
                    {
                        PlayItem tr = new PlayItem(plyInfoList[j]);
                        tr.Margin = new Padding(15, 10, 0, 5);
                        tr.OnClickEvent += tr_OnClickEvent;
                        fpanel_dataBody.Controls.Add(tr);
                    }
                    else
                    {
                        showLessThanFifteen.Add(plyInfoList[j]);
                    }

                    // Keeps wheel input on the panel while items are being added.
                    SetFocus();
                }

                fpanel_dataBody.ResumeLayout();
            }
            else
            {
                // A null list returns before remainlist is touched, so previously held-back
                // entries survive.
                MessageBox.Show("没有找到指定老师");
                return;
            }

            // Reached even for an empty batch, so remainlist ends up empty in that case.
            remainlist.Clear();
            remainlist.AddRange(showLessThanFifteen);
        }
        #endregion
        #region 当选择某个课程回放后开启回放视频

        /// <summary>
        /// 当选择某个课程回放后开启回放视频  
        /// 收集同一课程的回放，并传到PlayBackVideo界面，PlayBackVideo界面实现初始化和开启视频
        /// </summary>
        /// <param name="data"></param>
        void tr_OnClickEvent(HfsfdApi.PlayBackResultData data, DateTime playStartTime)
        {
            //回放埋点

            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.StaticsMetaTypeClickPoint, StaticsEvent.RCK_CLICK_REVIEW_ITEM.ToString());

            // Collects every loaded session of the clicked entry's lesson in panel order, skipping
            // month-label indices so each remaining control can be cast to PlayItem.
            List<HfsfdApi.PlayBackResultData> showLessThanFifteen = new List<HfsfdApi.PlayBackResultData>();
            int ii = 0;
            for (; ii < fpanel_dataBody.Controls.Count; ii++)
            {
                if (!LabelNumber.Contains(ii))
                {
                    if (data.lessonId == (fpanel_dataBody.Controls[ii] as PlayItem).lessonId)
                    {
                        showLessThanFifteen.Add((fpanel_dataBody.Controls[ii] as PlayItem).playInfo);
                    }
                }
            }
            // Reverses the collected sessions before the player gets them. Example: panel order A,
            // B, C becomes C, B, A, and clicking B gives current 1.
            showLessThanFifteen.Reverse(0, showLessThanFifteen.Count);
            int current = 0;
            ii = 0;
            // If the clicked session is not found, current stays 0 and the player opens on the
            // first session.
            for (; ii < showLessThanFifteen.Count; ii++)
            {
                if (data.sessionId == showLessThanFifteen[ii].sessionId)
                {
                    current = ii;
                    break;
                }
            }
            try
            {
                // The player is parented to this control and docked to fill it, so it covers the
                // list until it is closed.
                PlayBackVideo playBackVideo = new PlayBackVideo(this, showLessThanFifteen, current, playStartTime);
                playBackVideo.Dock = DockStyle.Fill;
                playBackVideo.Parent = this;
                playBackVideo.BringToFront();
                playBackVideo.Show();
            }
            catch(Exception ex)
            {
                TalveLix.Log.LogManager.WriteError(string.Format("【视频回放】初始化视频回放界面异常：{0}",ex.ToString()));
            }

            //回放增加学分
            CalcPlayTimeThreadPrepare();
        }

        /// <summary>
        /// 准备启动线程，准备计算回放时间
        /// </summary>
        void CalcPlayTimeThreadPrepare()
        {
            // A new thread is started on every click and thrMain only keeps the latest;
            // IsBackground lets the process exit while a countdown is still running.
            thrMain = new Thread(new ThreadStart(RunThreadCalcPlayTime));
            thrMain.IsBackground = true;
            thrMain.Start();
        }

        /// <summary>
        /// 启动线程计算回放时间，准备+2学分
        /// </summary>
        void RunThreadCalcPlayTime()
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            try
            {
                //回放＋2
                int minutes = 1;
                // With minutes 1 and seconds 0 the guard is false, so Judge always runs and blocks
                // this thread for about 60 seconds before the task is posted.
                int seconds = 0;
                if ((minutes == 0) && (seconds == 0) || (minutes < 0) && (seconds < 0))
                {
                    return;
                }
                else
                {
                    Judge(ref minutes, ref seconds);
                    HttpResponseResult httpResult = FudaoBeApi.PostQUAVIRIXTaskOperation(TaskActionType.REVIEW_PLAYBACK);
                    List<TakeOperatioResult> takeList = (List<TakeOperatioResult>)httpResult.finaleObj;
                    try
                    {
                        if (httpResult.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS && httpResult.finaleObj != null)
                        {
                            // The toast is shown only when the server returns at least one
                            // operation result whose first rewardNum is at most 5; Invoke runs the
                            // drawing and toast on the UI thread.
                            if (((takeList.Count) != 0) && (takeList[0].rewardNum <= 5))
                            {
                                //方法体：执行代码块
                                EventHandler handler = (sender, args) =>
                                {
                                    string showText =
                                        string.Format("已观看1分钟，奖励2学分！");
                                    Graphics graphics = CreateGraphics();
                                    Font font = new Font("Microsoft YaHei UI", 14f,
                                        FontStyle.Regular, GraphicsUnit.Pixel);
                                    SizeF sizeF = graphics.MeasureString(showText, font);
                                    ToastShowControl.ShowToast(
                                        ToastType.None,
                                        showText,
                                        sizeF,
                                        Color.FromArgb(125, 0, 0, 0),
                                        Color.White,
                                        null,
                                        ShowLocation.CenterParent,
                                        2
                                    );
                                }; this.Invoke(handler);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        TalveLix.Log.LogManager.WriteError("RunThreadCalcPlayTimes时间错误" + ex.Message, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                TalveLix.Log.LogManager.WriteError("FudaoBeApi.PostQUAVIRIXTaskOperation:REVIEW_PLAYBACK" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Blocks the calling thread with one-second sleeps. Trace for 1 minute 0 seconds: seconds
        /// is not positive, so CountDown_Mintues drops minutes to 0, sets seconds to 59, and
        /// CountDown_Seconds sleeps 60 times leaving seconds at -1; minutes then goes to -1 and the
        /// loop ends.
        /// </summary>
        private void Judge(ref int minutes, ref int seconds)
        {
            try
            {
                // The loop exits once either value turns negative, which the countdown helpers
                // always leave behind.
                while (minutes >= 0 && seconds >= 0)
                {
                    if (minutes == 0)
                    {
                        //倒数60秒执行
                        this.CountDown_Seconds(ref minutes, ref seconds);
                    }
                    else if (!(seconds > 0))
                    {
                        //倒数1分钟，每分钟减1秒
                        this.CountDown_Mintues(ref minutes, ref seconds);
                    }
                    else
                    {
                        //倒数60秒执行
                        this.CountDown_Seconds(ref minutes, ref seconds);
                    }
                }
            }
            catch (Exception ex)
            {
                TalveLix.Log.LogManager.WriteError("回放倒计时1分钟，时间格式不对" + ex.Message, ex);
            }
        }
        /// <summary>
        /// Runs one 60-tick pass per remaining minute after taking one minute off, then leaves
        /// minutes at -1.
        /// </summary>
        private void CountDown_Mintues(ref int minutes,ref int seconds)
        {
            minutes--;
            while (minutes >= 0)
	        {
                seconds = 59;
                this.CountDown_Seconds(ref minutes, ref seconds);
                minutes--;
	        }
            
        }

        /// <summary>
        /// Sleeps seconds plus one times because the loop runs down to -1 inclusive; it only hands
        /// back to CountDown_Mintues while whole minutes remain.
        /// </summary>
        private void CountDown_Seconds(ref int minutes,ref int seconds)
        {
            while (seconds >= 0)
            {
                Thread.Sleep(1000);
                seconds--;
            }
            if(minutes > 0)
            {
                this.CountDown_Mintues(ref minutes, ref seconds);
            }
        }
        #endregion

        #region 课程类型选择
        /// <summary>
        /// Matches the selected text against CourseType descriptions; text that matches none
        /// requests nothing and only refocuses the panel.
        /// </summary>
        public void playBackListSelect_ItemSelectedCallBack(Object item)
        {
            //防止切换回放类型时回放文字部分显示错误
            PlayBackVideoTime = "";
            // Switching during a fetch is refused with a toast, because the request would be
            // dropped by RunGetPlayBackWork anyway.
            if (GetPlayBackListWorker.IsBusy)
            {
                FrmAlert alert = new FrmAlert(AlertType.Toast, "温馨提示", "正在获取回放视频列表，请稍后操作", "", "");
                alert.BringToFront();
                alert.Show();
            }
            else
            {
                if (item.ToString() == CourseType.AllLesson.GetDescription(true))
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.StaticsMetaTypeClickPoint, StaticsEvent.RCK_CLICK_REVIEW_INDEX_ALL.ToString());
                    fpanel_dataBody.Controls.Clear();
                    LabelNumber.Clear();
                    // The all-types request sends the four type codes used by the single-type
                    // branches as one comma-separated string.
                    searchPlayBack(string.Format("{0},{1},{2},{3}", 1.ToString(), 2.ToString(), 3.ToString(), 4.ToString()));
                    _curSearchType = CourseType.AllLesson.GetDescription(true);
                }
                 else if (item.ToString() == CourseType.NormalLesson.GetDescription(true))
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.StaticsMetaTypeClickPoint, StaticsEvent.RCK_CLICK_REVIEW_INDEX_REGULAR.ToString());
                    fpanel_dataBody.Controls.Clear();
                    LabelNumber.Clear();
                    searchPlayBack(2.ToString());
                    _curSearchType = CourseType.NormalLesson.GetDescription(true);
                 }
                 else if (item.ToString() == CourseType.TrailLesson.GetDescription(true))
                 {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.StaticsMetaTypeClickPoint, StaticsEvent.RCK_CLICK_REVIEW_INDEX_TRAIL.ToString());
                    fpanel_dataBody.Controls.Clear();
                    LabelNumber.Clear();
                    searchPlayBack(1.ToString());
                    _curSearchType = CourseType.TrailLesson.GetDescription(true);
                 }
                 else if (item.ToString() == CourseType.SOFTWARE_CHECK_LESSON.GetDescription(true))
                 {
                     // Clears the panel and label indices like the other branches but records no
                     // click statistic.
                     fpanel_dataBody.Controls.Clear();
                     LabelNumber.Clear();
                     searchPlayBack(4.ToString());
                     _curSearchType = "软测课";
                 }
                 else if (item.ToString() == CourseType.QALesson.GetDescription(true))
                 {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.StaticsMetaTypeClickPoint, StaticsEvent.RCK_CLICK_REVIEW_INDEX_QA.ToString());
                    fpanel_dataBody.Controls.Clear();
                    LabelNumber.Clear();
                    searchPlayBack(3.ToString());
                    _curSearchType = "答疑课";
                }
                SetFocus();
            }
        }
        /// <summary>
        /// 搜索类型发送到后台并获取数据
        /// </summary>
        /// <param name="type"></param>
        public void searchPlayBack(string type)
        {
            // start 0 makes the completion handler replace the list instead of appending.
            HfsfdApi.PlayBackDataRequestParam req = new HfsfdApi.PlayBackDataRequestParam(0, MaxPerRequestPage, type.ToString(), 100);
            RunGetPlayBackWork(req);
        }
        #endregion
        #region 上刷新和下刷新
        /// <summary>
        /// Wheel and scroll share one handler; the null event args are never read.
        /// </summary>
        void fpanel_dataBody_MouseWheel(object sender, MouseEventArgs e)
        {
            fpanel_dataBody_Scroll(fpanel_dataBody, null);
        }

        void fpanel_dataBody_Scroll(object sender, ScrollEventArgs e)
        {
            if (fpanel_dataBody.Controls.Count == 0)
                return;

            int i = 0;

            for (; i < fpanel_dataBody.Controls.Count; i++)
            {
                // Puts any control whose background was changed back to white before the bottom
                // check.
                if (fpanel_dataBody.Controls[i].BackColor != Color.White)
                {
                    fpanel_dataBody.Controls[i].BackColor = Color.White;
                    fpanel_dataBody.Controls[i].Invalidate();
                }
            }

            // Controls per row, taken from the first control's width; a month label spans the
            // panel, so with a label first this is 1.
            int controlSum = fpanel_dataBody.Width / fpanel_dataBody.Controls[0].Width;

            // Estimates content height as rows times the first control's height and compares it
            // with the bottom edge of the visible area. Example: 16 controls 25 px high give 400,
            // so a 586 px view at scroll 0 triggers loading.
            if (fpanel_dataBody.VerticalScroll.Value + fpanel_dataBody.VerticalScroll.LargeChange > fpanel_dataBody.Controls.Count / controlSum * fpanel_dataBody.Controls[0].Height)
            {
                // Held-back entries are added only when more than loadNumAtOneTime remain;
                // otherwise the next server page is requested.
                if (remainlist.Count > loadNumAtOneTime)
                {
                    AddPlayBackVidioToList(remainlist, true);
                }
                else
                {
                    if (curRequestParam != null && !curRequestParam.HasQueryAll)
                    {

                        curRequestParam.PlayBackResult = null;
                        // The offset counts items only, because month labels are not server
                        // records.
                        curRequestParam.start = fpanel_dataBody.Controls.Count - LabelNumber.Count;
                        RunGetPlayBackWork(curRequestParam);
                    }
                }
            }
        }
        #endregion
        #region 设置输入焦点
        /// <summary>
        /// Gives the item panel focus so wheel events reach it.
        /// </summary>
        public void SetFocus()
        { 
            fpanel_dataBody.Focus();
        }
#endregion

        #region 修改之后随着窗口大小的改变而动态的改变（Label作为信息提示使用，宽度随父控件的宽度变化而变化）
        /// <summary>
        /// 修改年月信息类型的Label随着父控件的宽度改变而改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_top_Resize(object sender, EventArgs e)
        {
            if (LabelNumber.Count() > 0)
            {
                for (int i = 0; i < LabelNumber.Count(); i++)
                {
                    // Assumes LabelNumber still matches the panel's current controls; each heading
                    // is resized to this control's width minus 150.
                    Label label = fpanel_dataBody.Controls[LabelNumber[i]] as Label;
                    label.Width = this.Width-150;
                }
            }
        }
        #endregion
        
        #region 回放视频个数回调
        /// <summary>
        /// 回放视频的个数
        /// </summary>
        /// <param name="nums">回放视频的总个数</param>
        void updatePlaybackVideoNums(string nums)
        {
            // Writes the server's total text into the count label next to the caption.
            playSumNum.Text = nums.ToString();
        }
        #endregion
    }
}
