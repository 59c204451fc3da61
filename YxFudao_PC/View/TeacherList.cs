/*
 * Shows a paged, lazily filled list of teachers that can be filtered by school stage or searched
 * by user name. A stage button or a search request calls RunGetTeacherListWork, which runs the API
 * call on a BackgroundWorker. GetTeacherList_RunWorkerCompleted then hands the returned teachers
 * to AddTeachersToList. That method puts at most loadNumAtOneTime + 1 rows on screen and parks the
 * rest in remainlist. Scrolling near the bottom first drains remainlist, then asks for the next
 * page from curRequestParam. Only one request can be in flight at a time, because every entry
 * point checks IsBusy first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.View
{
    using HfsfdApi = YxFudao_PC.SynerelApi;
    public partial class TeacherList : UserControl
    {
        /// <summary>
        /// The last request whose reply carried a teacher list; scrolling reuses it to fetch the
        /// next page.
        /// </summary>
        private YxFudao_PC.SynerelApi.TeacherDataRequestParam curRequestParam = null;
        /// <summary>
        /// Starts at 52 and is overwritten by the real height of each row added, so the scroll
        /// threshold follows the actual row size.
        /// </summary>
        private int rowHeight;
        private SendMessageHandler sendMessageInTeacherListCallback;
        /// <summary>
        /// Page size sent to the server; TeacherList_Load replaces it from configuration.
        /// </summary>
        private int MaxPerRequestPage = 10;
        /// <summary>
        /// Rows shown per batch; TeacherList_Load recomputes it from the main window height.
        /// </summary>
        private int loadNumAtOneTime = 15;
        #region 属性namespace
        public SearchTeachType CurSearchType { 
            get {
                return _curSearchType;
            }
        }
        #endregion
        public List<TeacherRow> _teachers = new List<TeacherRow>();
        public BackgroundWorker GetTeacherListWorker = new BackgroundWorker();//获取老师列表的异步執行对象
        public enum SearchTeachType { Primary = 1, Middle = 2, High = 3, Other = 100 };
        private SearchTeachType _curSearchType = SearchTeachType.Other;
        private List<String> relationshipTeacherList = new List<string>();//记录和我有授课关系的老师
        /// <summary>
        /// The designer stores the strings "1" to "4" in the button Tags. The constructor replaces
        /// them with enum values, which bt_School_Click casts directly, so those Tag assignments
        /// must stay after InitializeComponent. bt_other ends up as Other (100), not 4.
        /// </summary>
        public TeacherList()
        {
            InitializeComponent();
            rowHeight = 52;
            GetTeacherListWorker.DoWork += GetTeacherList_DoWork;
            GetTeacherListWorker.RunWorkerCompleted += GetTeacherList_RunWorkerCompleted;

            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            p_loading.Visible = true;
            p_databody.Visible = true;
            bt_primarySchool.Tag = SearchTeachType.Primary;
            bt_junjorHigh.Tag = SearchTeachType.Middle;
            bt_seniorHigh.Tag = SearchTeachType.High;
            bt_other.Tag = SearchTeachType.Other;
            p_databody.MouseWheel += p_databody_MouseWheel;
        }
        /// <summary>
        /// Mouse wheel movement raises no Scroll event, so it is routed into the same bottom check;
        /// the handler never reads its ScrollEventArgs, so null is fine.
        /// </summary>
        private void p_databody_MouseWheel(Object sender, MouseEventArgs e) {
            p_databody_Scroll(p_databody, null);
        }
        /// <summary>
        /// 鼠标滚动时，如果已经滚动到底部，那么自动加载更多的数据【实现没有分页滚动列表】
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void p_databody_Scroll(object sender, ScrollEventArgs e)
        {
            //下拉以后，bottomrow已经不是bottomRow了
            for (int i = 0; i < p_databody.Controls.Count; i++)
            {
                // Any row whose background was changed is repainted white whenever the list moves.
                if (p_databody.Controls[i].BackColor != Color.White)
                {
                    p_databody.Controls[i].BackColor = Color.White;
                    p_databody.Controls[i].Invalidate();
                }

            }
            // Near-bottom test. With rowHeight 52 and 20 rows, the threshold is 18 * 52 = 936. A
            // scroll Value of 300 plus a LargeChange of 709 gives 1009, which passes, so more data
            // is loaded.
            if (p_databody.VerticalScroll.Value + p_databody.VerticalScroll.LargeChange > (p_databody.Controls.Count - 2) * rowHeight)
            {

                // Locally held rows are used before the server is asked again. AddTeachersToList
                // copies its leftovers into a new list before clearing remainlist, so passing
                // remainlist itself is allowed.
                if (remainlist.Count > loadNumAtOneTime)
                {//继续加载数据
                    AddTeachersToList(remainlist, true);
                }
                else
                {//请求下一页数据
                    // HasQueryAll stops paging once the server has reported the end. The next page
                    // starts at the number of rows already displayed.
                    if (curRequestParam != null && !curRequestParam.HasQueryAll)
                    {
                        curRequestParam.teacherList = null;
                        curRequestParam.search = null;
                        curRequestParam.start = p_databody.Controls.Count;
                        RunGetTeacherListWork(curRequestParam);
                    }
                }
            }
        }
        private void TeacherList_Load(object sender, EventArgs e)
        {
            // For example, a main window 900 pixels high with 52-pixel rows gives 17 rows per
            // batch.
            loadNumAtOneTime = Global.g_frmMain.Height / rowHeight;
            // A missing or non-numeric setting falls back to 10.
            MaxPerRequestPage = StringUtility.ToInt32Default(ConfigurationHelper.getSetting("MaxPerRequestPageTeacher"), 10);
        }

        /// <summary>
        /// 获取老师列表
        /// </summary>
        private void RunGetTeacherListWork(YxFudao_PC.SynerelApi.TeacherDataRequestParam param)
        {
            // Calls made while a request is running, or with a null parameter, are silently
            // dropped.
            if (!GetTeacherListWorker.IsBusy && param != null)
            {
                // Only a first page covers the list with the loading control; appended pages load
                // behind the visible rows.
                if (param.start == 0)
                {
                    p_loading.Visible = true;
                    p_loading.BringToFront();
                }
                GetTeacherListWorker.RunWorkerAsync(param);
            }
        }
        //异步请求老师列表
        private void GetTeacherList_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread and must not touch controls. e.Result stays null on a failed
            // response or an exception, and the completed handler treats null as failure.
            try
            {
                YxFudao_PC.SynerelApi.TeacherDataRequestParam param = e.Argument as YxFudao_PC.SynerelApi.TeacherDataRequestParam;
                YxFudao_PC.SynerelApi.HttpResponseResult result = YxFudao_PC.SynerelApi.FudaoBeApi.GetTeacherDataList(param);
                if (result.CurrentErrorType == YxFudao_PC.SynerelApi.ErrorCode.SUCCESS && result.finaleObj != null)
                {//请求成功
                    e.Result = result.finaleObj;
                }
            }
            catch (Exception expp)
            {
                TalveLix.Log.LogManager.WriteError("GetTeacherList_DoWork" + expp.Message, expp);
            }
        }
        //异步请求老师列表的回调函数，并将对应的搜索获得的老师加入到teacher列表中
        private void GetTeacherList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The worker can finish after the control has been closed.
                if (this.IsDisposed)
                {
                    return;
                }
                if (e.Result == null)
                {
                    TalveLix.Log.LogManager.WriteError("GetTeacherList Fail");
                    // Bringing the data panel forward hides the loading control even when nothing
                    // arrived.
                    p_databody.BringToFront();
                    return;
                }
                // The API result is expected to be the request parameter object with its
                // teacherList filled in.
                YxFudao_PC.SynerelApi.TeacherDataRequestParam param = e.Result as YxFudao_PC.SynerelApi.TeacherDataRequestParam;
                if (param != null && param.teacherList != null)
                {
                    curRequestParam = param;
                    List<YxFudao_PC.SynerelApi.TeacherData> teacherList = param.teacherList;
                    bool isAppend = false;
                    // Any non-zero start means a later page, so rows are appended instead of
                    // replacing the list.
                    if (param.start != 0)
                    {
                        isAppend = true;
                    }
                    AddTeachersToList(teacherList, isAppend);
                }
                p_databody.BringToFront();
                // Automatically pages again until the screen holds a full batch. This only happens
                // for stage lists, because a non-empty search stops it.
                if (p_databody.Controls.Count < loadNumAtOneTime && !param.HasQueryAll && string.IsNullOrEmpty(param.search))
                {
                    param.teacherList = null;
                    param.search = null;
                    param.start = p_databody.Controls.Count;
                    RunGetTeacherListWork(param);
                }
            }
            catch (Exception expp)
            {
                TalveLix.Log.LogManager.WriteError("GetTeacherList_RunWorkerCompleted fail", expp);
            }
        }
        private List<YxFudao_PC.SynerelApi.TeacherData> remainlist = new List<HfsfdApi.TeacherData>();
        
        #region 将请求的老师信息添加到当前列表
        //将从服务端请求得到的老师添加到当前老师列表中。
        private void AddTeachersToList(List<YxFudao_PC.SynerelApi.TeacherData> teaInfoList,Boolean isAppend=false)
        {
            // An empty first page shows the no-data hint. An empty appended page leaves the
            // current rows alone.
            if ((teaInfoList == null || teaInfoList.Count == 0) && !isAppend) {
                doOnShowNoDataHint();
                return;
            }
            List<YxFudao_PC.SynerelApi.TeacherData> tempRemainList = new List<HfsfdApi.TeacherData>();

            if (!isAppend) p_databody.Controls.Clear();
            if (teaInfoList != null)
            {
                p_databody.SuspendLayout();
                for (int i = 0; i < teaInfoList.Count; i++)
                {
                    // The test uses <=, so with loadNumAtOneTime 15, indexes 0 to 15 (16 teachers)
                    // are shown and the rest go to remainlist.
                    if (i <= loadNumAtOneTime)
                    {//超出单次加载数量的对象不加载至界面上,这么做只是为了提高页面加载的速度，优化用户体验

                            // Teachers whose relationship is NORMAL are skipped, but they are
                            // still counted against the batch size.
                            if (teaInfoList[i].boundRelationship != YxFudao_PC.SynerelApi.BoundRelationship.NORMAL)
                            {//绑定关系为NORMAL的老师不加入到界面上
                                TeacherRow node = new TeacherRow(teaInfoList[i]);
                                node.Dock = DockStyle.Top;
                                p_databody.Controls.Add(node);
                                // Top-docked controls are laid out from the back of the z-order.
                                // BringToFront therefore places each new row below the existing
                                // ones, keeping them in arrival order.
                                node.BringToFront();
                                rowHeight = node.Height;
                                // The callback is handed over only when a row is created. Rows
                                // built before SetSendMessageInTeacherListCallback is called keep
                                // whatever value the field held then.
                                node.SetSendMessageInTeacherListCallback(sendMessageInTeacherListCallback);
                            }
                    }
                    else
                    {
                        tempRemainList.Add(teaInfoList[i]);
                    }
                }
                p_databody.ResumeLayout();
            }
            else
            {
                // A null list while appending shows a message and leaves remainlist unchanged.
                System.Windows.Forms.MessageBox.Show("没有找到指定老师");
                return;
            }
            // remainlist always holds only the overflow from the most recent call.
            remainlist.Clear();
            remainlist.AddRange(tempRemainList);
        }
        private void doOnShowNoDataHint() {
            // The hint replaces every row and is brought in front of the loading control.
            p_databody.Controls.Clear();
            String hintContent = "暂时没有数据哦~";
            NoInfoHint tempHint = new NoInfoHint(hintContent);
            tempHint.Dock = DockStyle.Fill;
            p_databody.Controls.Add(tempHint);
            p_databody.BringToFront();
        }
        #endregion
        #region 用户筛选老师列表
        /// <summary>
        /// 点击小学全部，初中，高中搜索老师
        /// </summary>
        //获取使用环境的老师
        private void bt_School_Click(object sender, EventArgs e)
        {
            // Any stage button clears the search box first, so the typed text is not left showing
            // over a stage list.
            if (sender == null) return;
            tb_search.Clear();
            Button btn = sender as Button;
            #region 统计功能择取老师列表等级
            if (btn.Name == "bt_primarySchool")
            {
                TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.ClickStart, TalveLix.Log.StaticsEvent.ClickLoadTeacherPrimaryButtonOnTechList.ToString());
            }
            else if (btn.Name == "bt_junjorHigh")
            {
                TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.ClickStart, TalveLix.Log.StaticsEvent.ClickLoadTeacherMiddleButtonOnTechList.ToString());
            }
            else if (btn.Name == "bt_seniorHigh")
            {
                TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.ClickStart, TalveLix.Log.StaticsEvent.ClickLoadTeacherHighButtonOnTechList.ToString());
            }
            else if (btn.Name == "bt_other")
            {
                TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.ClickStart, TalveLix.Log.StaticsEvent.ClickLoadTeacherOtherButtonOnTechList.ToString());
            }
            #endregion
            // While a request is running the click only shows a toast, and the stage selection is
            // not changed.
            if (GetTeacherListWorker.IsBusy)
            {
                FrmAlert alert = new FrmAlert(AlertType.Toast, "温馨提示", "正在获取回放视频列表，请稍后操作", "", "");
                alert.BringToFront();
                alert.Show();
            }
            else
            {
                if (sender == null)
                {
                    SetSearch(SearchTeachType.Other);
                }
                else {
                    Button btnsender = sender as Button;
                    if (btnsender.Tag == null)
                    {
                        SetSearch(SearchTeachType.Other);
                    }
                    else
                    {
                        // Relies on the enum values set in the constructor; the designer's string
                        // Tags would make this cast throw.
                        SearchTeachType t = (SearchTeachType)btnsender.Tag;
                        // Rows are cleared before the request starts, so the old stage's list is
                        // not shown under the new stage's highlight.
                        p_databody.Controls.Clear();
                        SetSearch(t);
                        /**<--最新界面调整。若用户点击搜索老师搜索框中的阶段选择，输入框输入焦点消失*/
                        SetFocus();
                    }
                }
            }
        }
        /**<--最新界面调整。若用户点击搜索老师搜索框中的阶段选择，输入框输入焦点消失*/
        public void SetFocus() {
            // Moving focus to the list takes the caret out of the search box.
            p_databody.Focus();
        }
        /// <summary>
        /// Resets the stage buttons to white with orange text and bordered panels. If a button is
        /// given, it is filled orange and its parent PanelEx loses its border, marking it as
        /// selected.
        /// </summary>
        private void SetButtonDefaultStyle(Button targetbtn = null)
        {
            Panel_PrimarySchool.BorderStyle = BorderStyle.FixedSingle;
            bt_primarySchool.BackColor = Color.White;
            bt_primarySchool.ForeColor = Color.FromArgb(244, 102, 75);
            bt_junjorHigh.BackColor = Color.White;
            bt_junjorHigh.ForeColor = Color.FromArgb(244, 102, 75);
            Panel_JunjorHigh.BorderStyle = BorderStyle.FixedSingle;
            bt_seniorHigh.BackColor = Color.White;
            bt_seniorHigh.ForeColor = Color.FromArgb(244, 102, 75);
            Panel_SeniorHigh.BorderStyle = BorderStyle.FixedSingle;
            bt_other.BackColor = Color.White;
            bt_other.ForeColor = Color.FromArgb(244, 102, 75);
            if (targetbtn != null)
            {
                targetbtn.BackColor = Color.FromArgb(244, 102, 75);
                targetbtn.ForeColor = Color.White;
                YxFudao_PC.Component.PanelEx ex = targetbtn.Parent as YxFudao_PC.Component.PanelEx;
                if (ex != null)
                {
                    ex.BorderStyle = BorderStyle.None;
                }
            }
        }
        /// <summary>
        /// Public entry point that also serves as initial load. The buttons are reset before the
        /// new selection is highlighted, and then a fresh request for the chosen stage is started.
        /// </summary>
        public void SetSearch(SearchTeachType typeval)
        {
            _curSearchType = typeval;
            SetButtonDefaultStyle();
            bool isNoFilterScholarGet = false;
            switch (typeval)
            {
                case SearchTeachType.Primary:
                    SetButtonDefaultStyle(bt_primarySchool);
                    TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.ClickStart, TalveLix.Log.StaticsEvent.ClickTeachListPrimary.ToString());

                    break;
                case SearchTeachType.Middle:
                    SetButtonDefaultStyle(bt_junjorHigh);
                    TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.ClickStart, TalveLix.Log.StaticsEvent.ClickTeachListMiddle.ToString());
                    break;
                case SearchTeachType.High:
                    SetButtonDefaultStyle(bt_seniorHigh);
                    TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.ClickStart, TalveLix.Log.StaticsEvent.ClickTeachListHigh.ToString());
                    break;
                case SearchTeachType.Other:
                    SetButtonDefaultStyle(bt_other);
                    // Only the Other stage sets the flag that the request constructor receives as
                    // its last argument.
                    isNoFilterScholarGet = true;
                    TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.ClickStart, TalveLix.Log.StaticsEvent.ClickTeachListExp.ToString());
                    break;
            }
            YxFudao_PC.SynerelApi.TeacherDataRequestParam param = new YxFudao_PC.SynerelApi.TeacherDataRequestParam((int)typeval, -1, 0, MaxPerRequestPage, isNoFilterScholarGet);
            RunGetTeacherListWork(param);
        }
        private void tb_search_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with an empty box is swallowed without searching. Otherwise it acts like
            // clicking the search icon. SuppressKeyPress stops the key from reaching the text box.
            if (e.KeyCode == Keys.Return)
            {
                if (tb_search.Text.Length == 0)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    return;
                }
                pb_search_Click(null, null);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }
        private void pb_search_Click(object sender, EventArgs e)
        {
            // Same busy guard as the stage buttons; the search text stays in the box for a retry.
            if (GetTeacherListWorker.IsBusy)
            {
                FrmAlert alert = new FrmAlert(AlertType.Toast, "温馨提示", "正在获取回放视频列表，请稍后操作", "", "");
                alert.BringToFront();
                alert.Show();
                return;
            }
            TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.ClickStart, TalveLix.Log.StaticsEvent.ClickSearchButtonOnTeachList.ToString());
            // Search text is trimmed, and being non-empty it turns off the automatic refill in the
            // completed handler.
            YxFudao_PC.SynerelApi.TeacherDataRequestParam param = new YxFudao_PC.SynerelApi.TeacherDataRequestParam(0, MaxPerRequestPage, tb_search.Text.Trim());
            RunGetTeacherListWork(param);
        }
        #endregion

        /// <summary>
        /// A null callback is ignored, so an earlier one is never cleared.
        /// </summary>
        public void SetSendMessageInTeacherListCallback(SendMessageHandler callback) {
            if (callback != null)
            {
                sendMessageInTeacherListCallback = callback;
            }
        }
    }
}
