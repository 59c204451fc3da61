/*
 * Shows a scrollable grid of lesson playback items, fetched in pages on a BackgroundWorker and
 * filtered by course type through the dropdown control. Load fills the dropdown from the
 * CourseType enum, and the dropdown's automatic first selection starts the first search at offset
 * 0. The worker's completion handler renders the returned list and keeps requesting more while
 * fewer than loadNumAtOneTime items are shown. Items past the render cap wait in remainlist and
 * are added when the mouse wheel nears the bottom; otherwise the next server page is requested
 * from the current item count. Clicking an item opens a player over this control and starts a
 * one-minute timer thread that reports a task and may show a reward toast.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using sellaVio.Class.TeacherFlat;
using sellaVio.View.TeacherListDisplay;
using System.Threading;
using sellaVio.AndroidExpand;
using sellaVio.Utility;
using sellaVio.UtilityHelper;
using sellaVio.View.PlayBackList;
using DSAPI;
using sellaVio.Class.Statics;

namespace sellaVio.View.PlayBack
{
    /// <summary>
    /// 视频回放
    /// </summary>
    public class PlayBackFrm : UserControl
    {
        #region 参数
        private Panel panelForm;
        private Panel panel_top;
        private Panel panel_playSum;
        private Label playSumNum;
        private Label label1;
        private bool bShowToast = true;
        private FlowLayoutPanel fpanel_dataBody;
        private PlayBackList.PlayBackList playBackListSelect;

        /// <summary>
        /// Page size sent in each request; searchPlayBack asks for 13 items starting at offset 0.
        /// </summary>
        private int MaxPerRequestPage = 13;
        /// <summary>
        /// Single worker shared by every load path; RunGetPlayBackWork drops a request while it is
        /// busy rather than queueing it.
        /// </summary>
        public BackgroundWorker GetPlayBackListWorker = new BackgroundWorker();

        /// <summary>
        /// Minimum count of rendered items: the completion handler keeps fetching until the panel
        /// holds at least this many or the request reports everything is loaded. It is also the
        /// index cap in AddPlayBackVidioToList and the remainlist threshold in the scroll check.
        /// </summary>
        private int loadNumAtOneTime = 15;
        //当前获取的PlayBackList请求参数
        PlayBackDataRequestParam curRequestParam;

        /// <summary>
        /// Items from the last render call that went past the index cap; replaced on every
        /// AddPlayBackVidioToList call, including a call fed from this list itself.
        /// </summary>
        List<PlayBackResultData> remainlist = new List<PlayBackResultData>();

        /// <summary>
        /// Text of the last selected course type, set after the matching search has been started.
        /// </summary>
        public string _curSearchType = "全部";

        private FrmHint.NoInfoHint noInfoHint;
        #endregion

        #region 构造函数
        public PlayBackFrm()
        {

            InitializeComponent();
            // DoWork runs off the UI thread and only fetches; RunWorkerCompleted runs on the UI
            // thread and is where controls are changed.
            this.GetPlayBackListWorker.DoWork += GetPlayBackListWorker_DoWork;
            this.GetPlayBackListWorker.RunWorkerCompleted += GetPlayBackListWorker_RunWorkerCompleted;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
            ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor |
            ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            // Wheel events are routed to the scroll check, so loading more items is driven by
            // wheel movement.
            fpanel_dataBody.MouseWheel += fpanel_dataBody_MouseWheel;

            // The dropdown raises this on every selection, including the automatic first one made
            // in AddPlayBackTypeToList, which starts the initial search.
            playBackListSelect.ItemSelectedCallBack += playBackListSelect_ItemSelectedCallBack;
            noInfoHint.SetShowImg(global::sellaVio.Properties.Resources.playback_icon_empty);
        }
        #endregion

        #region GetPlayBackListWorker_DoWork获取 渲染数据
        private void GetPlayBackListWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The request object arrives through RunWorkerAsync; its total field is what the
                // count label shows.
                var param = e.Argument as PlayBackDataRequestParam;
                HttpResponseResult response = FudaoBeApi.GetPlayBackList(param);

                //记录回放总数
                if (param.total != null && param.total != "0")
                {
                    // This runs on the worker thread, so the label is written on the UI thread
                    // through Invoke. It reads param.total, not the response.
                    this.Invoke(new MethodInvoker(() => this.playSumNum.Text = param.total));
                }
                else
                {
                    this.Invoke(new MethodInvoker(() => this.playSumNum.Text = "0"));
                }

                // Result stays null on an error reply, on an empty reply and after an exception
                // caught below; the completion handler treats null as a failed load.
                if (response.CurrentErrorType == EnumHttpResponseError.Ok && response.finaleObj != null)
                {
                    e.Result = response.finaleObj;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError("GetPlayBackListWorker_DoWork" + ex.Message, ex);
            }
        }
        #endregion

        #region GetPlayBackListWorker_RunWorkerCompleted 完成工作
        void GetPlayBackListWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The control may have been disposed while the request was in flight, so nothing
                // is rendered then.
                if (this.IsDisposed) return;
                if (e.Result == null)
                {
                    LogManager.WriteError("Get Play Back Vidio Fail");
                    return;
                }
                // The worker result is read as the request param whose PlayBackResult carries the
                // new page; a result of any other type skips rendering.
                var param = e.Result as PlayBackDataRequestParam;
                if (param != null && param.PlayBackResult != null)
                {
                    curRequestParam = param;//记录请求参数
                    var list = param.PlayBackResult;//每次请求的新列表
                    Boolean isAppend = false;
                    // A start of 0 means a new search, which clears the panel; any later offset
                    // appends to what is shown.
                    if (param.start != 0)
                    {
                        isAppend = true;
                    }
                    AddPlayBackVidioToList(list, isAppend);
                }
                // Bringing the list forward puts it above the empty hint, which is raised only
                // when the panel holds no items.
                this.fpanel_dataBody.BringToFront();
                //判断视频回放是否为空
                if (this.fpanel_dataBody.Controls.Count == 0)
                {
                    this.noInfoHint.Visible = true;
                    this.noInfoHint.BringToFront();
                }


                // Chains requests until the panel holds loadNumAtOneTime items: with a page size
                // of 13, a first page of 13 leaves 13 < 15, so a second request starts at offset
                // 13.
                if (this.fpanel_dataBody.Controls.Count < loadNumAtOneTime && !param.HasQueryAll)
                {
                    param.PlayBackResult = null;
                    // The next offset is the count already shown, so pages already rendered are
                    // not asked for again.
                    param.start = this.fpanel_dataBody.Controls.Count;
                    RunGetPlayBackWork(param);
                }


            }
            catch (Exception ex)
            {
                LogManager.WriteError("GetTeacherList_RunWorkerCompleted fail", ex);
            }
        }
        #endregion

        #region AddPlayBackVidioToList 渲染
        private void AddPlayBackVidioToList(List<PlayBackResultData> plyInfoList, bool isAppend = false)
        {

            List<PlayBackResultData> controllist = new List<PlayBackResultData>();//备用缓存数据list
            // A fresh search replaces every existing item; an append keeps them.
            if (!isAppend)
            {
                fpanel_dataBody.Controls.Clear();
            }
            if (plyInfoList != null)
            {
                // Layout is suspended while items are added so the flow panel arranges them once
                // at ResumeLayout.
                this.fpanel_dataBody.SuspendLayout();

                for (int i = 0; i < plyInfoList.Count; i++)
                {


                    // Indexes 0 through loadNumAtOneTime render, so up to 16 items per call: with
                    // a list of 20, items 0 to 15 become PlayItems and 16 to 19 go to remainlist.
                    if (i <= loadNumAtOneTime)
                    {

                        PlayItem play = new PlayItem(plyInfoList[i]);
                        play.OnClickEvent += new PlayItem.EventPlayHandler(tr_OnClickEvent);
                        fpanel_dataBody.Controls.Add(play);

                    }
                    else
                    {
                        controllist.Add(plyInfoList[i]);
                    }
                }
                this.fpanel_dataBody.ResumeLayout();
            }
            else
            {
                // A null list shows a message box and returns before remainlist is touched, so
                // earlier leftovers stay cached.
                MessageBox.Show("没有找到指定老师");
                return;
            }

            // Leftovers replace whatever was cached; controllist is a separate list, so when
            // remainlist itself was passed in it has already been read in full before this clear.
            remainlist.Clear();
            remainlist.AddRange(controllist);//缓存数据给controllist

        }
        #endregion

        #region 鼠标操作,点击播放回放视频
        void tr_OnClickEvent(PlayBackResultData data, DateTime playStartTime)
        {
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_sphf_Bbfan.ToString());
            List<PlayBackResultData> playInfoList = new List<PlayBackResultData>();
            // Builds the player's playlist from every displayed item of the same lesson, in panel
            // order.
            for (int i = 0; i < fpanel_dataBody.Controls.Count; i++)
            {
                if (data.lessonId == ((PlayItem)fpanel_dataBody.Controls[i]).lessonId)
                {
                    playInfoList.Add(((PlayItem)fpanel_dataBody.Controls[i]).playInfo);
                }
            }
            playInfoList.Reverse(0, playInfoList.Count);//因为fpanel_dataBody里面显示的顺序和视频的时间顺序是反着的，所以这里需要反转一下，保证播放列表里面视频的前后顺序是正确的
            // If the clicked session is not found in the playlist, playback starts at the first
            // entry.
            int curIndex = 0;
            for (int i = 0; i < playInfoList.Count; i++)
            {
                if (data.sessionId == playInfoList[i].sessionId)
                {
                    curIndex = i;
                    Console.WriteLine("sessionId={0}", data.sessionId);
                    break;
                }
            }
            // The player fills this control and is brought to the front, covering the list while
            // it plays.
            PlayBackVideo pbv = new PlayBackVideo(this, playInfoList, curIndex, playStartTime);
            pbv.Dock = DockStyle.Fill;
            pbv.Parent = this;
            pbv.BringToFront();
            pbv.Show();
            // The timer starts on each click, so each opened player gets its own countdown thread.
            this.CalcPlayTimeThreadPrepare();
        } 
        #endregion


        #region 计算时间的方法
        /// <summary>
        /// 一分钟奖励学分线程
        /// </summary>
        private void CalcPlayTimeThreadPrepare()
        {
            // Background thread, so a running countdown does not keep the process alive at exit.
            this.thrMain = new Thread(new ThreadStart(this.RunThreadCalcPlayTime));
            this.thrMain.IsBackground = true;
            this.thrMain.Start();
        }
        Thread thrMain;
        private void RunThreadCalcPlayTime()
        {
            //CheckForIllegalCrossThreadCalls 不检查跨线程的调用是否合法
            Control.CheckForIllegalCrossThreadCalls = false;

            try
            {
                // Starting values of 1 minute and 0 seconds, which Judge turns into about 60
                // one-second sleeps.
                int minutes = 1;
                int seconds = 0;
                if (minutes != 0|| seconds != 0||minutes >= 0 && seconds > 0)
                {
                    // Blocks this thread for the whole countdown before reporting the task. Trace:
                    // Judge sees minutes 1 and seconds 0 and calls CountDown_Mintues, which drops
                    // minutes to 0, sets seconds to 59 and sleeps 60 times until seconds is -1;
                    // minutes then becomes -1 and both loops exit.
                    this.Judge(ref minutes, ref seconds);
                    var response = FudaoBeApi.PostQUAVIRIXTaskOperation(2007);
                    List<TakeOperatioResult> a_PlayBack1M_list = (List<TakeOperatioResult>)response.finaleObj;
                    try
                    {
                        // The toast shows only for a successful reply with at least one entry
                        // whose rewardNum is at most 5.
                        if (response.CurrentErrorType == EnumHttpResponseError.Ok && response.finaleObj != null && a_PlayBack1M_list.Count!=0 && a_PlayBack1M_list[0].rewardNum <= 5)
                        {
                            EventHandler eventHandler = new EventHandler((object sender, EventArgs e) =>  
                            { 
                                string text = string.Format("已观看1分钟，奖励2学分！");
                                // The message is measured so the toast is sized to fit its text.
                                Graphics g = this.CreateGraphics();
                                Font font = new Font("Microsoft YaHei UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
                                SizeF size = g.MeasureString(text, font);
                                ToastShowControl.ShowToast(ToastType.None, text, size,Color.FromArgb(125, 0, 0, 0), Color.White, null, ShowLocation.CenterParent, 2);

                            });
                            // The toast is built on the UI thread through Invoke, since this
                            // method runs on the timer thread.
                            this.Invoke(eventHandler);
                        }
                        bShowToast = true;
                    }
                    catch (Exception ex)
                    {
                        LogManager.WriteError("RunThreadCalcPlayTimes时间错误" + ex.Message, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError("FudaoBeApi.PostQUAVIRIXTaskOperation:REVIEW_PLAYBACK" + ex.Message, ex);
                return;
            }
        }
        /// <summary>
        /// 判断进程
        /// </summary>
        private void Judge(ref int minutes,ref int seconds)
        {
            try
            {
                // Loops until the countdown helpers drive a value below zero; each branch blocks
                // in one-second sleeps.
                while (minutes >= 0 && seconds >= 0)
                {
                    if (minutes == 0)//如果倒计时的分钟=0
                    {
                        this.CountDown_Seconds(ref minutes, ref seconds);//跳转至sencond倒计时
                    }
                    else//如果倒计时的分钟!=0
                    {
                        if (seconds <= 0)//如果秒数=0
                        {
                            this.CountDown_Mintues(ref minutes, ref seconds);//直接跳转至分钟倒计时
                        }
                        else//如果秒数!=0的话
                        {
                            this.CountDown_Seconds(ref minutes, ref seconds);//倒计时秒
                        }
                    }  
                }
            }
            catch (Exception e)
            {
                LogManager.WriteError("回放倒计时1分钟，时间格式不对" + e.Message, e);
            }
        }
        /// <summary>
        /// 倒计时分
        /// </summary>
        /// <param name="minutes"></param>
        /// <param name="seconds"></param>
        private void CountDown_Mintues(ref int minutes, ref int seconds)
        {
            // One minute is taken off before seconds are refilled to 59, so each counted minute is
            // 60 sleeps in CountDown_Seconds.
            minutes = minutes - 1;
            while (minutes >= 0)
            { 
                seconds = 59;//先将秒设置为59
                CountDown_Seconds(ref minutes, ref seconds);//调用倒计时方法
                minutes = minutes - 1;//完成倒计时方法后，分钟减一
            }  
        }
        /// <summary>
        /// 倒计时秒
        /// </summary>
        /// <param name="minutes"></param>
        /// <param name="seconds"></param>
        private void CountDown_Seconds(ref int minutes, ref int seconds)
        {
            // Counts from the current seconds down to -1, so a start of 59 sleeps 60 times.
            while (seconds >= 0)
            {
                Thread.Sleep(1000);//计数过程中减一
                seconds = seconds - 1;//因为只只有当秒=0的这一刻跳出循环，显示分减一，所以on减一并不显示，而秒依旧显示
            }
            // Recurses into the minute countdown while minutes remain; with one starting minute
            // this is not reached, because minutes is already 0 here.
            if (minutes > 0)
            {
                CountDown_Mintues(ref minutes, ref seconds);//直接跳转至分钟倒计时
            }
        } 
        #endregion

        #region 切换下拉菜单，搜索指定类型的回放列表
        public void playBackListSelect_ItemSelectedCallBack(object item)
        {
            //如果loaddata工作者正在工作，就提示【正在搜索，请稍后】
            if (GetPlayBackListWorker.IsBusy)
            {
                Global.ShowAlertForm(this, AlertType.Toast, "温馨提示", "正在获取回放视频列表，请稍后操作", "", "");
                return;
            }
            // Each known label maps to a type list for the request: 全部 asks for 1,2,3, 正式课 for 2,
            // 试听课 for 1 and 答疑课 for 3; any other text does nothing.
            if (item.ToString() == "全部")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_sphf_Bqb.ToString());//切换回放类型
                // The panel is cleared first so old results disappear while the new search runs.
                this.fpanel_dataBody.Controls.Clear();
                this.searchPlayBack("1,2,3");
                _curSearchType = "全部";
            }
            else if (item.ToString() == "正式课")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_sphf_Bzsk.ToString());//切换回放类型
                this.fpanel_dataBody.Controls.Clear();
                this.searchPlayBack("2");
                _curSearchType = "正式课";
            }
            else if (item.ToString() == "试听课")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_sphf_Bstk.ToString());//切换回放类型
                this.fpanel_dataBody.Controls.Clear();
                this.searchPlayBack("1");
                _curSearchType = "试听课";
            }
            else if (item.ToString() == "答疑课")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_sphf_Bdyk.ToString());//切换回放类型
                this.fpanel_dataBody.Controls.Clear();
                this.searchPlayBack("3"); 
                _curSearchType = "答疑课";
            }
        }
        /// <summary>
        /// Every search starts at offset 0, so the completion handler clears the panel instead of
        /// appending.
        /// </summary>
        public void searchPlayBack(string type)
        {
            //查询课程回放列表
            PlayBackDataRequestParam param = new PlayBackDataRequestParam(0, MaxPerRequestPage, type.ToString());
            RunGetPlayBackWork(param);
        }
        #endregion

        #region RunGetPlayBackWork，加载视频回放列表
        private void RunGetPlayBackWork(PlayBackDataRequestParam pram)
        {
            // A busy worker drops this request; the scroll check can ask again on the next wheel
            // event.
            if (GetPlayBackListWorker.IsBusy)
            {
                return;
            }
            GetPlayBackListWorker.RunWorkerAsync(pram);
        }
         #endregion

        #region  判断视频回放的检测机制：当滚轮滚动+拖动时，查询label中的list，直到没有 
        private void fpanel_dataBody_MouseWheel(object sender, MouseEventArgs e)
        {
            // Passes null event args; the check reads only the panel's scroll state and items.
            fpanel_dataBody_Scroll(fpanel_dataBody, null);
        }

        private void fpanel_dataBody_Scroll(object sender, ScrollEventArgs e)
        {
            if (this.fpanel_dataBody.Controls.Count == 0) return;

            // Resets any highlighted item to white before checking the scroll position.
            for (int i = 0; i < fpanel_dataBody.Controls.Count; i++)
            {
                if (fpanel_dataBody.Controls[i].BackColor != Color.White)
                {
                    fpanel_dataBody.Controls[i].BackColor = Color.White;
                    fpanel_dataBody.Controls[i].Invalidate();
                }
            }

            // Items per row, from panel width over the first item's width; for example 940 / 230
            // gives 4.
            int colCnt = fpanel_dataBody.Width / fpanel_dataBody.Controls[0].Width;

            // Near-bottom test: the visible bottom edge passes the height of the full rows. With
            // 16 items, 4 per row and item height 200, the threshold is 800.
            if (fpanel_dataBody.VerticalScroll.Value + fpanel_dataBody.VerticalScroll.LargeChange >
                (fpanel_dataBody.Controls.Count / colCnt) * fpanel_dataBody.Controls[0].Height)
            {
                // Cached leftovers are rendered first, but only when there are more than
                // loadNumAtOneTime of them; otherwise the next server page is requested.
                if (remainlist.Count > loadNumAtOneTime)
                {
                    AddPlayBackVidioToList(remainlist, true);
                    return;
                }
                if (curRequestParam == null) return;

                if (!curRequestParam.HasQueryAll)
                {
                    curRequestParam.PlayBackResult = null;
                    curRequestParam.start = fpanel_dataBody.Controls.Count;
                    RunGetPlayBackWork(curRequestParam);
                }
            }

        }
        #endregion

        #region 窗体初始化、加载
        private void InitializeComponent()
        {
            this.panelForm = new System.Windows.Forms.Panel();
            this.noInfoHint = new sellaVio.FrmHint.NoInfoHint();
            this.panel_top = new System.Windows.Forms.Panel();
            this.playBackListSelect = new sellaVio.View.PlayBackList.PlayBackList();
            this.panel_playSum = new System.Windows.Forms.Panel();
            this.playSumNum = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.fpanel_dataBody = new System.Windows.Forms.FlowLayoutPanel();
            this.panelForm.SuspendLayout();
            this.panel_top.SuspendLayout();
            this.panel_playSum.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelForm
            // 
            this.panelForm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelForm.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelForm.Controls.Add(this.noInfoHint);
            this.panelForm.Controls.Add(this.panel_top);
            this.panelForm.Controls.Add(this.fpanel_dataBody);
            this.panelForm.Location = new System.Drawing.Point(0, 0);
            this.panelForm.Name = "panelForm";
            this.panelForm.Size = new System.Drawing.Size(940, 640);
            this.panelForm.TabIndex = 1;
            // 
            // noInfoHint
            // 
            this.noInfoHint.BackColor = System.Drawing.Color.White;
            this.noInfoHint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.noInfoHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.noInfoHint.Location = new System.Drawing.Point(0, 82);
            this.noInfoHint.Margin = new System.Windows.Forms.Padding(4);
            this.noInfoHint.Name = "noInfoHint";
            this.noInfoHint.Size = new System.Drawing.Size(940, 558);
            this.noInfoHint.TabIndex = 0;
            // 
            // panel_top
            // 
            this.panel_top.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel_top.Controls.Add(this.playBackListSelect);
            this.panel_top.Controls.Add(this.panel_playSum);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(940, 82);
            this.panel_top.TabIndex = 0;
            // 
            // playBackListSelect
            // 
            this.playBackListSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.playBackListSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.playBackListSelect.Location = new System.Drawing.Point(791, 27);
            this.playBackListSelect.Name = "playBackListSelect";
            this.playBackListSelect.Size = new System.Drawing.Size(98, 39);
            this.playBackListSelect.TabIndex = 4;
            // 
            // panel_playSum
            // 
            this.panel_playSum.Controls.Add(this.playSumNum);
            this.panel_playSum.Controls.Add(this.label1);
            this.panel_playSum.Location = new System.Drawing.Point(17, 3);
            this.panel_playSum.Name = "panel_playSum";
            this.panel_playSum.Size = new System.Drawing.Size(272, 64);
            this.panel_playSum.TabIndex = 1;
            // 
            // playSumNum
            // 
            this.playSumNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.playSumNum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.playSumNum.Location = new System.Drawing.Point(144, 32);
            this.playSumNum.Name = "playSumNum";
            this.playSumNum.Size = new System.Drawing.Size(64, 23);
            this.playSumNum.TabIndex = 0;
            this.playSumNum.Text = "个数";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.Location = new System.Drawing.Point(3, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 31);
            this.label1.TabIndex = 0;
            this.label1.Text = "共有视频回放：";
            // 
            // fpanel_dataBody
            // 
            this.fpanel_dataBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fpanel_dataBody.AutoScroll = true;
            this.fpanel_dataBody.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.fpanel_dataBody.Location = new System.Drawing.Point(0, 70);
            this.fpanel_dataBody.Margin = new System.Windows.Forms.Padding(0);
            this.fpanel_dataBody.Name = "fpanel_dataBody";
            this.fpanel_dataBody.Size = new System.Drawing.Size(940, 570);
            this.fpanel_dataBody.TabIndex = 0;
            // 
            // PlayBackFrm
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.panelForm);
            this.Name = "PlayBackFrm";
            this.Size = new System.Drawing.Size(940, 640);
            this.Load += new System.EventHandler(this.PlayBackFrm_Load);
            this.panelForm.ResumeLayout(false);
            this.panel_top.ResumeLayout(false);
            this.panel_playSum.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private void PlayBackFrm_Load(object sender, EventArgs e)
        {
            // Builds the dropdown labels from the CourseType enum descriptions in enum order; the
            // first becomes the default selection and triggers the first search.
            List<object> itemlist = new List<object>();
            foreach (CourseType courseType in Enum.GetValues(typeof(CourseType)))
            {
                itemlist.Add(EnumHelper.GetDescription(courseType, true));
            }

            playBackListSelect.AddPlayBackTypeToList(itemlist);
        }
        #endregion

    }
}
