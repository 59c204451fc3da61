/*
 * Shows a paged list of playback records, filtered by course type (tab header) and subject (nine
 * buttons). Each page is fetched on a worker thread from PbProcessManager, cached by page number,
 * grouped by year-month and handed to the list control. A second worker fetches per-subject totals
 * and writes them into the button captions. Filter state (page, lesson type, subject) is changed
 * on the UI thread and copied before each fetch, and a version counter under bindLock drops
 * responses overtaken by a newer request. It also registers with UIMessageDisptcher so "PlayBack"
 * messages open a video overlay and "AllRefresh" messages reset the view.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.ProcessV2.Playback;
using YxFudao_PC.Model;
using YxFudao_PC.View;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.ProcessV2.Common;
using Constants = YxFudao_PC.ProcessV2.Common.Constants;
using TalveLix.Log;
using TalveLix.Component;
using YxFudao_PC.ProcessV2.Login;
using TalveLix;
using TalveLix.Http;

namespace YxFudao_PC.ComponentV2.Playback
{
    public partial class ucPlayBack : UserControl,IUIMessageHandler
    {
        /// <summary>
        /// Total record count from the last accepted page response. updateCount turns it into the
        /// page count and the total label.
        /// </summary>
        int currrentDataSrcTotal = 0;
        /// <summary>
        /// Page size. A fetch for page N starts at offset (N-1)*30, so page 3 starts at record 60.
        /// </summary>
        int maxPageCount = 30;
        /// <summary>
        /// Cached count summary. BindSubjectCount reuses it and only refetches on reset or while it
        /// is still null.
        /// </summary>
        PlayBackCount totalPlaybackCount;

        Subject currentSubject;
        CourseType currentLessonType;

        List<BaseViewList> pnls = new List<BaseViewList>();

        /// <summary>
        /// Keyed only by page number, so an entry holds whichever filter's results were last
        /// accepted for that page. Workers write it under bindLock and the UI thread reads the
        /// current page.
        /// </summary>
        Dictionary<int, List<PlayBackResultData>> currentDataslist = new Dictionary<int, List<PlayBackResultData>>();

        int currentPage = 1;

        /// <summary>
        /// Raised once per BindNextData call. A worker stores its response only if the version it
        /// captured still equals this value.
        /// </summary>
        int bindVersion = 0;
        readonly object bindLock = new object();

        /// <summary>
        /// Subject type (1 to 9) mapped to its playback count. BindSubjectCount refills it and
        /// updateSubjectCount reads it.
        /// </summary>
        Dictionary<int, int> subjectcount = new Dictionary<int, int>();
        public ucPlayBack()
        {
            // Controls must exist before init subscribes to their events and Reset touches them.
            InitializeComponent();
            init();
           
        }

        void init()
        {
            tabClassStyle.TabItemClickEvent += tabItemClickHandle;
            pageSelecter.SelectPageChangeEvent += selectPageChange;
            UIMessageDisptcher.Instance.RegisterMessageHandler(this);
            // The first load runs without the loading overlay.
            Reset(false);
        }

        /// <summary>
        /// Restores the default view: "all" tab, Chinese selected, page 1. It then refetches the
        /// page and the subject counts, forcing a fresh count summary.
        /// </summary>
        public void Reset(bool showloading = true)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker method = () =>
                {
                    Reset(showloading);
                };
                Invoke(method);
                return;
            }

            pnlSubject.Visible = true;
            hideSubject(false);
            tabClassStyle.SelectIndex = 0;
            currentLessonType = CourseType.AllLesson;
            currentSubject = Subject.CHINESE;
            currentPage = 1;
            // The cast assumes every child of pnlSubject is a BaseButton2; any other child would
            // give null here.
            for (int i = 0; i < pnlSubject.Controls.Count; i++)
            {
                BaseButton2 btnsubject = pnlSubject.Controls[i] as BaseButton2;
                btnsubject.IsSelectd = false;
            }
            btnChinese.IsSelectd = true;
            BindNextData(showloading);
            //更新科目数
            BindSubjectCount(true);
        }

        /// <summary>
        /// Recounts playbacks per subject for the current lesson type and updates the button
        /// captions. It returns at once for SOFTWARE_CHECK_LESSON, so the captions keep their
        /// previous counts.
        /// </summary>
        void BindSubjectCount(bool reset = false)
        {
            if (currentLessonType == CourseType.SOFTWARE_CHECK_LESSON)
            {                
                return;
            }
            Thread thread = new Thread(new ThreadStart(delegate
            {
                try
                {
                    // Counts are zeroed first so that a subject missing from the summary shows
                    // (0), not a stale number.
                    for (int i = 1; i <= 9; i++)
                    {
                        subjectcount[i] = 0;
                    }
                    if (reset || totalPlaybackCount == null)
                    {
                        //获取回放数量
                        ProcessResult processResult = PbProcessManager.Instance.GetPlaybackCount();
                        // On failure the previous summary, if any, is kept and used below.
                        if (processResult.Code == ResultCode.Sucess)
                        {
                            totalPlaybackCount = processResult.AttachData as PlayBackCount;
                        }
                    }
                    if (totalPlaybackCount != null)
                    {
                        // Lesson type values below 1 sum every lesson entry; any other value uses
                        // only the matching entry. For example, Chinese counts of 3 and 2 in two
                        // lessons give "语文(5)".
                        if ((int)currentLessonType < 1)
                        {
                            for (int i = 0; i < totalPlaybackCount.lessons.Count; i++)
                            {
                                for (int j = 0; j < totalPlaybackCount.lessons[i].subjects.Count; j++)
                                {
                                    PlayBackCountSubject cs = totalPlaybackCount.lessons[i].subjects[j];
                                    // Subject types above 9 have no button and are skipped.
                                    if (cs.type <= 9)
                                    {
                                        subjectcount[cs.type] = subjectcount[cs.type] + cs.count;
                                    }
                                }
                            }
                        }
                        else
                        {
                            PlayBackCountItem item = totalPlaybackCount.lessons.Find(p => p.type == (int)currentLessonType);
                            if (item != null)
                            {
                                for (int j = 0; j < item.subjects.Count; j++)
                                {
                                    PlayBackCountSubject cs = item.subjects[j];
                                    if (cs.type <= 9)
                                    {
                                        subjectcount[cs.type] = subjectcount[cs.type] + cs.count;
                                    }
                                }
                            }
                        }
                        // Runs on the worker, and updateSubjectCount marshals itself to the UI
                        // thread.
                        updateSubjectCount();
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }));
            thread.Start();
        }

        /// <summary>
        /// 更新科目数
        /// </summary>
        void updateSubjectCount()
        {
            // Invoke blocks the worker until the captions are written.
            if (this.InvokeRequired)
            {
                MethodInvoker method = () =>
                {
                    updateSubjectCount();
                };
                this.Invoke(method);
            }
            else
            {
                foreach (var item in subjectcount)
                {
                    if (item.Key == 1) btnChinese.ButtonText = "语文(" + item.Value.ToString() + ")";
                    else if (item.Key == 2) btnMath.ButtonText = "数学(" + item.Value.ToString() + ")";
                    else if (item.Key == 3) btnEnglish.ButtonText = "英语(" + item.Value.ToString() + ")";
                    else if (item.Key == 4) btnPhysics.ButtonText = "物理(" + item.Value.ToString() + ")";
                    else if (item.Key == 5) btnChemistry.ButtonText = "化学(" + item.Value.ToString() + ")";
                    else if (item.Key == 6) btnBiology.ButtonText = "生物(" + item.Value.ToString() + ")";
                    else if (item.Key == 7) btnPolitics.ButtonText = "政治(" + item.Value.ToString() + ")"; 
                    else if (item.Key == 8) btnHistory.ButtonText = "历史(" + item.Value.ToString() + ")"; 
                    else if (item.Key == 9) btnGeography.ButtonText = "地理(" + item.Value.ToString() + ")";
                }
            }
        }

        /// <summary>
        /// Takes a version and copies page, lesson type and subject before starting the worker, so
        /// later clicks cannot change what this request asks for. On success it caches the page and
        /// then refreshes the list and the paging controls on the UI thread.
        /// </summary>
        void BindNextData(bool showloading = true)
        {
            int version;
            lock (bindLock) { version = ++bindVersion; }
            int page = currentPage;
            CourseType lessonType = currentLessonType;
            Subject subject = currentSubject;
            Thread thread = new Thread(new ThreadStart(delegate
            {
                try
                {
                    // Converts the 1-based page into a record offset, e.g. page 2 gives 30.
                    int start = (page - 1) * maxPageCount;

                    if (showloading)
                        FrmLoading.Instance.ShowLoading(this, true);
                    ProcessResult procResult = PbProcessManager.Instance.GetPlaybacklist(lessonType, subject, start, maxPageCount);

                    if (showloading)
                        FrmLoading.Instance.CloseLoading();
                    if (procResult.Code == ResultCode.Sucess)
                    {
                        PlayBackDataRequestParam param = procResult.AttachData as PlayBackDataRequestParam;

                        lock (bindLock)
                        {
                            // If the user clicks Math and then English quickly, Math's response
                            // carries version 1 while bindVersion is 2, so it is dropped.
                            if (version != bindVersion)
                                return;

                            // A non-numeric total throws here. The catch below absorbs it, and
                            // nothing is cached or shown.
                            currrentDataSrcTotal = int.Parse(param.total);

                            currentDataslist[page] = param.PlayBackResult;
                        }

                        // BindPageData displays currentPage as read on the UI thread; the page
                        // argument is only passed through.
                        BindPageData(page);

                        updateCount();


                    }
                    else
                    {
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
                finally
                {
                }
            }));

            thread.Start();
        }

        void selectPageChange(int page)
     
        {
            // Ignoring the current page avoids a redundant fetch when the selector reports its own
            // page again.
            if (currentPage == page)
                return;
            currentPage = page;
            txtPageNumber.Text = currentPage.ToString();
            FrmLoading.Instance.ShowLoading(this, true);
            BindNextData(true);
        }


        void tabItemClickHandle(int index)
        {
            // The tab index is cast straight to CourseType, so tab order must match the enum
            // values.
            CourseType newType = (CourseType)index;
            if (currentLessonType != newType)
            {
                currentLessonType = newType;
                currentPage = 1;
                FrmLoading.Instance.ShowLoading(this, true);
                // Counts are refreshed only when the type changes, using the cached summary.
                BindSubjectCount();
                BindNextData(true);
            }
            // Tab index 4 hides the subject row. This runs even when the same tab is clicked
            // again.
            if (index == 4) hideSubject(true);
            else hideSubject(false);
        }

        void updateCount()
        {
            if (this.InvokeRequired)
            {
                MethodInvoker method = () =>
                {
                    updateCount();
                };
                this.Invoke(method);
            }
            else
            {
                lblTotal.Text = "共有视频回放 " + currrentDataSrcTotal.ToString() + " 个";
                // Ceiling division: 61 records give 61/30 = 2 plus 1 for the remainder, so 3
                // pages; 60 records give exactly 2.
                pageSelecter.TotalCount = currrentDataSrcTotal / maxPageCount + (currrentDataSrcTotal % maxPageCount > 0 ? 1 : 0);
                pageSelecter.ReLayout();
                pageSelecter.SetCurrentPage(currentPage);
                txtPageNumber.Text = currentPage.ToString();
            }
        }


        /// <summary>
        /// Groups the current page's records by "yyyy年MM月" of their start time, in the order they
        /// are first met. It passes the groups to the list, or clears the list with null if the
        /// page is not cached.
        /// </summary>
        void BindPageData(int pageindex)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker method = () =>
                {
                    BindPageData(pageindex);
                };
                this.Invoke(method);
                return;
            }
            try
            {
                if (!currentDataslist.ContainsKey(currentPage))
                {
                    ucPlayBackList.RefreshData(null);
                    return;
                }

                Dictionary<string, List<PlayBackResultData>> data = new Dictionary<string, List<PlayBackResultData>>();


                List<PlayBackResultData> reviewList = currentDataslist[currentPage];


                for (int i = 0; i < reviewList.Count; i++)
                {
                    // startTime is divided by 1000 because the helper takes seconds.
                    DateTime time = YxFudao_PC.UtilityHelper.TimeHelper.ConvertLongToDateTimeOnSecond(reviewList[i].startTime / 1000);
                    string yearmonth = time.ToString("yyyy年MM月");
                    if (!data.ContainsKey(yearmonth))
                    {
                        data.Add(yearmonth, new List<PlayBackResultData>());
                    }

                    data[yearmonth].Add(reviewList[i]);
                }

                ucPlayBackList.RefreshData(data);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        public void TabItemClickEvent(int index)
        {
        }

        /// <summary>
        /// Collapses the subject row to 0 or restores 37 px. It then moves the list to just below
        /// the row and stretches it to 5 px above the bottom panel. With the row at top 52 and
        /// shown, the list starts at 89 with height 393-89-5 = 299.
        /// </summary>
        void hideSubject(bool hide)
        {
            if (hide)
            {
                pnlSubject.Height = 0;                
            }
            else
            {
                pnlSubject.Height = 37;
            }
            ucPlayBackList.Location = new System.Drawing.Point(ucPlayBackList.Left, pnlSubject.Bottom);
            ucPlayBackList.Height = pnlBottom.Top - pnlSubject.Bottom - 5;
        }

		private void txtPageNumber_TextChanged(object sender, EventArgs e)
		{
			
		}

        /// <summary>
        /// Centres the page selector in the bottom panel and lays the other paging controls out 3
        /// px apart around it. With widths 955 and 414, ox is 270.
        /// </summary>
        private void pageSelecter_SizeChanged(object sender, EventArgs e)
        {
            int ox = (pnlBottom.Width - pageSelecter.Width) / 2;
            pageSelecter.Location = new System.Drawing.Point(ox, pageSelecter.Top);
            lblTotal.Location = new System.Drawing.Point(ox - lblTotal.Width - 3, lblTotal.Top);
            lblGoto.Location = new System.Drawing.Point(pageSelecter.Right + 3, lblGoto.Top);
            txtPageNumber.Location = new System.Drawing.Point(lblGoto.Right + 3, txtPageNumber.Top);
            lblpage.Location = new System.Drawing.Point(txtPageNumber.Right + 3, lblpage.Top);
        }


    /// <summary>
    /// Shared Click handler for all nine subject buttons. The designer Tag "1" to "9" selects the
    /// Subject. Selecting the current subject again refetches nothing but is still recorded below.
    /// </summary>
    private void btnChinese_Click(object sender, EventArgs e)
    {
        BaseButton2 item = sender as BaseButton2;
        // Marks the clicked button selected and clears every other button, so exactly one stays
        // selected.
        item.IsSelectd = true;

        foreach (Control c in pnlSubject.Controls)
        {
            if (c is BaseButton2 && !c.Equals(item))
            {
                BaseButton2 btn = c as BaseButton2;
                btn.IsSelectd = false;
            }
        }
        Subject newSubject = (Subject)Convert.ToInt32(item.Tag);
        if (currentSubject != newSubject)
        {
            // A new subject always restarts at page 1, because the cached page numbers belonged to
            // the old filter.
            currentPage = 1;
            currentSubject = newSubject;
            BindNextData(true);
        }

        // Records a click statistic for the chosen subject; unmatched values record nothing.
        switch (newSubject)
        {
            case Subject.CHINESE:
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.FUNC, StaticsEvent.CLICK_CHINESE.ToString());
                break;
            case Subject.MATHEMATICS:
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.FUNC, StaticsEvent.CLICK_MATHEMATICS.ToString());
                break;
            case Subject.ENGLISH:
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.FUNC, StaticsEvent.CLICK_ENGLISH.ToString());
                break;
            case Subject.PHYSICS:
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.FUNC, StaticsEvent.CLICK_PHYSICS.ToString());
                break;
            case Subject.CHEMISTRY:
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.FUNC, StaticsEvent.CLICK_CHEMISTRY.ToString());
                break;
            case Subject.BIOLOGY:
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.FUNC, StaticsEvent.CLICK_BIOLOGY.ToString());
                break;
            case Subject.POLITICS:
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.FUNC, StaticsEvent.CLICK_POLITICS.ToString());
                break;
            case Subject.HISTORY:
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.FUNC, StaticsEvent.CLICK_HISTORY.ToString());
                break;
            case Subject.GEOGRAPHY:
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.FUNC, StaticsEvent.CLICK_GEOGRAPHY.ToString());
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Opens a playback overlay for the clicked record. It uses BeginInvoke, so the message
    /// dispatcher is not blocked.
    /// </summary>
    void gotoPlayVideo(PlayBackResultData playitem, DateTime playStartTime)
    {

        if (this.InvokeRequired)
        {
            MethodInvoker method = () =>
            {
                gotoPlayVideo(playitem, playStartTime);
            };
            BeginInvoke(method);
            return;
        }

            List<PlayBackResultData> playbacks = new List<PlayBackResultData>();
            playbacks.Add(playitem);
            // Throws if the current page is not cached. Other records with the same lessonId on
            // this page are appended after the clicked one, so playback starts at index 0 with it.
            List<PlayBackResultData> alist = currentDataslist[currentPage];
            List<PlayBackResultData> res = alist.FindAll(p => p.lessonId == playitem.lessonId && !p.Equals(playitem));

            if (res.Count > 0)
            {
                playbacks.AddRange(res); //防止有多天的同一课的回播 
            }

            PlayBackVideo playbackvideo = new PlayBackVideo(this, playbacks, 0, playStartTime);
            playbackvideo.Dock = DockStyle.Fill;
            // Parented to this control with Fill docking and brought to front, so it covers the
            // list until removed.
            playbackvideo.Parent = this;
            playbackvideo.BringToFront();
            playbackvideo.Show();
    }
         #region FOR BugTrace

        public bool IsInterestEvent(string eventname)
        {

            // Only these two message names reach HandleMessage.
            if (eventname == "PlayBack" || eventname == "AllRefresh")
            {
                return true;
            }
            return false;
        }

        public void HandleMessage(string eventname, object data = null, CallBackDlg callback = null)
        {
            switch (eventname)
            {
                case "PlayBack":
                    // "PlayBack" data must be an object[] holding a PlayBackResultData and then a
                    // DateTime start time.
                    object[] playitemArr = data as object[];
                    PlayBackResultData playitem = playitemArr[0] as PlayBackResultData;
                    DateTime playStartTime = (DateTime)playitemArr[1];
                    gotoPlayVideo(playitem,playStartTime);
                    break;
                case "AllRefresh":
                    // Only a refresh aimed at Constants.StudentPlayback resets the view.
                    if (data.ToString() == Constants.StudentPlayback)
                    {
                        Reset();
                    }
                    break;
               
            }
        }

        public string GetHandlerName()
        {
            // The instance hash code serves as the handler's name.
            return this.GetHashCode().ToString();
        }

        #endregion

        private void lblGoto_Click(object sender, EventArgs e)
        {
            int page;
            // Non-numeric text is ignored. Any parsed number goes to the selector, with no range
            // check here.
            if (int.TryParse(txtPageNumber.Text, out page))
            {
                pageSelecter.SetCurrentPage(page);
            }
        }

        private void txtPageNumber_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter works like the "前往" label click.
            if (e.KeyCode == Keys.Enter)
            {
                int page;
                if (int.TryParse(txtPageNumber.Text, out page))
                {
                    pageSelecter.SetCurrentPage(page);
                }
            }
        }
    }
}
