/*
 * Lists teacher resources in five tabs: favorites, images, documents, online courseware, and the
 * courseware tied to the current peer user. Each tab button selects its tab through SetUI and
 * starts that tab's BackgroundWorker. The worker's DoWork calls TeacherFlatApi off the UI thread.
 * One shared RunWorkerCompleted handler maps the result's mode to its FlowLayoutPanel and
 * OpaqueCommand overlay, caches the items in _resDic and adds only enough ResourceItem controls to
 * fill the visible height. Scrolling near the bottom shows more cached items, or requests the next
 * page from an offset equal to the current control count. Picking an item is passed to subscribers
 * through the public events.
 */
using CCWin;
using CCWin.SkinControl;
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalveLix.Log;
using YxFudao_PC.Component;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.Properties;
using YxFudao_PC.UtilityHelper;
namespace YxFudao_PC.View
{
    public partial class ResourceMain : GuiMain
    {
        #region 委托
        /// <summary>
        /// The two image delegates carry a scale factor that defaults to 0.6, the same default used
        /// by SetCutAreaImage and SetChatCurAreaImage.
        /// </summary>
        public delegate void ChatCurAreaImageHandle(Image targetImage, double scalex = 0.6);
        public delegate void CurAreaImageHandle(Image targetImage, double scalex = 0.6);
        public delegate void LessonImgShowItemSelectedHandle(LessonImgShowItem item, object otherInfo);
        public delegate void ResourceSelectedHandle(TeacherResource res);
        #endregion
        #region 事件
        /// <summary>
        /// Raised only by SelectedLessonImgShowItem, which passes the item and its extra object
        /// through unchanged.
        /// </summary>
        public event LessonImgShowItemSelectedHandle LessonImgShowItemSelectedCallBack;
        /// <summary>
        /// Raised by SetSelectedResource after the form has hidden itself, so a handler always sees
        /// the form already invisible.
        /// </summary>
        public event ResourceSelectedHandle ResourceSelectedCallBack = null;

        /// <summary>
        /// Raised by SetCutAreaImage; SetChatCurAreaImage raises the chat variant below with the
        /// same arguments.
        /// </summary>
        public event CurAreaImageHandle CurAreaImageCallBack;
        public event ChatCurAreaImageHandle ChatCurAreaImageCallBack;

        /// <summary>
        /// A public delegate field rather than an event, so any holder can replace it outright.
        /// bt_close_Click invokes it before hiding the form.
        /// </summary>
        public EventHandler CloseHanlder = null;
        #endregion
        #region 异步
        /// <summary>
        /// There is one worker per tab, so different tabs can load at the same time, but each tab
        /// runs at most one request at once. The Run* methods check IsBusy and drop a request if
        /// the worker is busy. The mark, image and document workers share
        /// GetTeacherResourceWorker_DoWork, the two courseware workers share
        /// GetMyCoursewareWorker_DoWork, and all five share one completed handler.
        /// </summary>
        BackgroundWorker GetMarkResourceWorker = new BackgroundWorker();
        BackgroundWorker GetImageResourceWorker = new BackgroundWorker();
        BackgroundWorker GetDocResourceWorker = new BackgroundWorker();
        BackgroundWorker GetMyCoursewareWorker = new BackgroundWorker();
        BackgroundWorker GetSomeOneCourseWareWorker = new BackgroundWorker();
        
        #endregion
        #region 控件
        /// <summary>
        /// One loading overlay per tab. A Run* method shows it over the tab page,
        /// AddCertainNumResItemToflp hides it after a successful load, and the completed handler
        /// turns it into an error message on failure.
        /// </summary>
        OpaqueCommand opMarkCmd = new OpaqueCommand();
        OpaqueCommand opMyimgCmd = new OpaqueCommand();
        OpaqueCommand opMydocCmd = new OpaqueCommand();
        OpaqueCommand opCourseWareCmd = new OpaqueCommand();
        OpaqueCommand opCertainCourseWareCmd = new OpaqueCommand();
        #endregion
        #region 数据
        /// <summary>
        /// Holds every item fetched so far, per mode. The ResourceItem controls in a panel mirror
        /// the start of that mode's list in order, so control index i shows list item i. That is
        /// why the paging code uses Controls.Count as both the next list index and the next server
        /// offset.
        /// </summary>
        Dictionary<ResouceMode, List<ResItemData>> _resDic = new Dictionary<ResouceMode, List<ResItemData>>();
        /// <summary>
        /// Each flag is copied from HasQueryAll on every result for its tab. Once true,
        /// RunTeacherResouceWorker refuses further requests for that tab and AddMoreToflp skips the
        /// courseware request. Every button click, refresh and search resets the flag to false
        /// before asking again.
        /// </summary>
        bool hasQueryMarkEnd = false;
        bool hasQueryMydocEnd = false;
        bool hasQueryMyimgEnd = false;
        bool hasQueryPPTEnd = false;
        bool hasQueryCertainPPTEnd = false;
        /// <summary>
        /// Page size for fetches triggered by scrolling. First loads use their own literal limits:
        /// 15 for most tabs, 20 for online courseware and 30 for searches.
        /// </summary>
        int addResouceNumOneTime = 15;
        public OpResourceForm CurOpResourceFormType;//发送讲义窗体类型，用来区分v埋点用的
        #endregion
        #region UI方法 -窗口相关
        /// <summary>
        /// The form type is kept for the life of the form. It decides which buttons and bars are
        /// visible and which statistic names the click handlers record.
        /// </summary>
        public ResourceMain(OpResourceForm opfrmtype)
        {
            InitializeComponent();
            CurOpResourceFormType = opfrmtype;
            // The three teacher-resource workers share one DoWork. It tells favorites, documents
            // and pictures apart by the TeacherResourceListData it receives, not by which worker
            // runs it.
            GetMarkResourceWorker.DoWork += GetTeacherResourceWorker_DoWork;
            GetMarkResourceWorker.RunWorkerCompleted += GetTeacherResouceWorker_RunWorkerCompleted;
            GetImageResourceWorker.DoWork += GetTeacherResourceWorker_DoWork;
            GetImageResourceWorker.RunWorkerCompleted += GetTeacherResouceWorker_RunWorkerCompleted;
            GetDocResourceWorker.DoWork += GetTeacherResourceWorker_DoWork;
            GetDocResourceWorker.RunWorkerCompleted += GetTeacherResouceWorker_RunWorkerCompleted;

            // Both courseware workers share a DoWork that picks PPT or CertainPPT mode from
            // whether a student user name was supplied.
            GetMyCoursewareWorker.DoWork += GetMyCoursewareWorker_DoWork;
            GetMyCoursewareWorker.RunWorkerCompleted += GetTeacherResouceWorker_RunWorkerCompleted;
            GetSomeOneCourseWareWorker.DoWork += GetMyCoursewareWorker_DoWork;
            GetSomeOneCourseWareWorker.RunWorkerCompleted += GetTeacherResouceWorker_RunWorkerCompleted;
            
            // Wheel events are routed into flp_Scroll, so wheel scrolling runs the same
            // near-bottom check as dragging the scroll bar.
            this.flp_Mark.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.flp_MouseWheel);
            this.flp_Mydoc.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.flp_MouseWheel);
            this.flp_MyImg.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.flp_MouseWheel);
            this.flp_PPT.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.flp_MouseWheel);
            this.flp_CertainPPT.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.flp_MouseWheel);
            // With TopLevel false the form can be placed inside another control's Controls
            // collection. It stays hidden until the Load handler shows it.
            this.Visible = false;
            this.TopLevel = false;
            // Attaches a SubWindow to each panel that calls ShowScrollBar with bar 0 and show 0 on
            // every message. In Win32 these mean the horizontal bar and hide, so AutoScroll can
            // never bring the horizontal bar back.
            SetScrollBar(flp_Mark.Handle, 0, 0);
            SetScrollBar(flp_Mydoc.Handle, 0, 0);
            SetScrollBar(flp_MyImg.Handle, 0, 0);
            SetScrollBar(flp_PPT.Handle, 0, 0);
            SetScrollBar(flp_CertainPPT.Handle, 0, 0);
            // RefreshMarkHandleCallBack is accessed through the ResourceItem type, so it is a
            // static member. Every ResourceMain that subscribes reloads its selected tab when it
            // fires.
            ResourceItem.RefreshMarkHandleCallBack += ResourceItem_RefreshMarkHandleCallBack;
            // Preview hides the whole top bar with its title, refresh and close buttons. DrawBoard
            // keeps the bar but hides the upload button. Every other type shows both.
            if(opfrmtype==OpResourceForm.Preview)
            {
                p_topBar.Visible = false;
            }
            else
            {
                if (opfrmtype == OpResourceForm.DrawBoard)
                {
                    this.btn_upload.Visible = false;
                }
                p_topBar.Visible = true;
            }
        }

        /// <summary>
        /// Sizes the form to its parent, centres it and shows it. It then adjusts the tab buttons
        /// for the form type and finally loads the documents tab as the default view.
        /// </summary>
        private void ResourceMain_Load(object sender, EventArgs e)
        {
            this.ChangeSizeAccordingToParent();
            FrmManangerHelper.SetCenterScreen(this);
            this.Visible = true;
            flp_btn.Visible = true;
            // The peer-courseware button starts hidden in every form type. Only the asynchronous
            // name lookup below can reveal it.
            Panel_SomeOnePPT.Visible = false;
            btn_CertainPPT.Visible = false;
            if (this.CurOpResourceFormType == OpResourceForm.Chat)
            {
                btn_ppt.Visible = false;
                btn_CertainPPT.Visible = false;
                Panel_PPT.Visible = false;
                Panel_SomeOnePPT.Visible = false;
            }
            else if(this.CurOpResourceFormType == OpResourceForm.DrawBoard)
            {
                btn_ppt.Visible = true;
                btn_CertainPPT.Visible = false;
                if (!Global.IsLocalTest)
                {
                    // Runs only outside local test mode and when a peer user name is set. A
                    // one-off worker then resolves the peer's display name before the button is
                    // labelled.
                    if (!string.IsNullOrEmpty(Global.g_peerUserName))
                    {
                        BackgroundWorker GetConversionNameWorker = new BackgroundWorker();
                        GetConversionNameWorker.DoWork += (object s, DoWorkEventArgs args) =>
                        {
                            var result = TeacherFlatApi.GetUsernameConversion(Global.g_peerUserName);
                            if (result != null && result.CurrentErrorType == ErrorCode.SUCCESS && result.finaleObj != null)
                            {
                                MethodInvoker GetConversionNameMi = null;
                                // DoWork runs on a pool thread, so InvokeRequired is expected to
                                // be true. The label and visibility changes are marshalled to the
                                // UI thread with Invoke.
                                if (this.InvokeRequired)
                                {
                                    var info = (UsernameInfoConversion)result.finaleObj;
                                    GetConversionNameMi = delegate
                                    {
                                        // The peer-courseware button appears only for normal and
                                        // trial lessons. For other lesson types the looked-up name
                                        // is discarded.
                                        if (Global.g_lessonType == SchedulingLessonType.NORMALLESSON || Global.g_lessonType == SchedulingLessonType.TRIALLESSON)
                                        {
                                            Panel_SomeOnePPT.Visible = true;
                                            btn_CertainPPT.Visible = true;
                                            var nl = info.ShowName;
                                            // Names of seven or more characters are cut to their
                                            // first six plus an asterisk. An eight-character name
                                            // becomes seven characters, ending in "*". A
                                            // six-character name is kept whole.
                                            if (info.ShowName.Length >= 7)
                                            {
                                                nl = info.ShowName.Substring(0, 6) + "*";
                                            }
                                            this.btn_CertainPPT.Text = string.Format("{0}的讲义", nl);
                                            // The panel width is set to 1.2 times the measured
                                            // caption width in the button's font. A caption
                                            // measuring 90 px gives a 108 px panel.
                                            // RefreshFlpBtnWidth then re-lays out the strip and
                                            // the search box.
                                            var g = btn_CertainPPT.CreateGraphics();
                                            var si = g.MeasureString(this.btn_CertainPPT.Text, btn_CertainPPT.Font);
                                            Panel_SomeOnePPT.Width = (int) (si.Width * 1.2f);
                                            RefreshFlpBtnWidth();
                                        }
                                    }; 
                                    this.Invoke(GetConversionNameMi);
                                }
                            }
                        };
                        GetConversionNameWorker.RunWorkerAsync();
                    }
                }
            }
            else if (this.CurOpResourceFormType == OpResourceForm.Preview)
            {
                btn_ppt.Visible = true;
                btn_CertainPPT.Visible = false;
            }
            // Must run after every visibility change above, because it sums only the panels whose
            // single child button is visible.
            RefreshFlpBtnWidth();
            // Passing null EventArgs makes the handler skip its click statistic, so this default
            // load is not counted as a user click.
            bt_myDoc_Click(bt_myDoc, null);//默认查询文档的数据
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public void RefreshData()
        {
            // Refreshes only the currently selected tab. Because the EventArgs is null,
            // bt_fresh_Click records no statistic.
            bt_fresh_Click(bt_fresh, null);//触发刷新当前页面数据
        }
        /// <summary>
        /// The wheel arguments are not converted. flp_Scroll receives null, which it accepts
        /// because it reads only the scroll bar state.
        /// </summary>
        private void flp_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            flp_Scroll(sender , null);
        }

        private void flp_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            if (sender == null) return;
            // An exact type comparison, so only plain FlowLayoutPanel senders pass. All five
            // panels are declared as plain FlowLayoutPanel.
            if (sender.GetType() != typeof(FlowLayoutPanel)) return;
            FlowLayoutPanel flp = sender as FlowLayoutPanel;
            // Loads more when the visible window ends within 10 units of the maximum. With Maximum
            // 1000 and LargeChange 540, a Value of 455 gives 995, which is above 990 and loads
            // more. A Value of 440 gives 980, which does not.
            if (flp.VerticalScroll.Value + flp.VerticalScroll.LargeChange > flp.VerticalScroll.Maximum - 10)
            {
                AddMoreToflp(flp.Name);
            }
        }

        #endregion
        #region 截图操作
        /// <summary>
        /// Forwards the image and scale only when there is a subscriber; otherwise the call does
        /// nothing.
        /// </summary>
        public void SetCutAreaImage(Image img,double scalex=0.6)
        {
      
            if (CurAreaImageCallBack != null)
            {
                CurAreaImageCallBack(img,scalex);
            }
           
        }
        /// <summary>
        /// Same forwarding as SetCutAreaImage, but for the chat subscriber list.
        /// </summary>
        public void SetChatCurAreaImage(Image img, double scalex = 0.6)
        {

            if (ChatCurAreaImageCallBack != null)
            {
                ChatCurAreaImageCallBack(img, scalex);
            }

        }
        #endregion
        #region 资源选择操作
        /// <summary>
        /// 在子控件中点击使用该资源触发的事件
        /// </summary>
        public void SetSelectedResource(TeacherResource res)
        {
            // The form is hidden first, so picking a resource closes the list even when nobody
            // subscribes to the callback.
            this.Visible = false;
            if (ResourceSelectedCallBack != null)
            {
                ResourceSelectedCallBack(res);
            }
        }
        /// <summary>
        /// 课件响应事件
        /// </summary>
        /// <param name="item"></param>
        /// <param name="otherObj"></param>
        public void SelectedLessonImgShowItem(LessonImgShowItem item, object otherObj)
        {
            // Pure pass-through; with no subscriber the selection is dropped.
            if (LessonImgShowItemSelectedCallBack != null)
            {
                LessonImgShowItemSelectedCallBack(item, otherObj);
            }
        }
        #endregion
        #region 数据处理/加载
        /// <summary>
        /// 将获得到的数据添加到缓存字典
        /// </summary>
        /// <param name="restype"></param>
        /// <param name="res"></param>
        /// <returns></returns>
        private void AddNewResouceListToDic(ResouceMode restype, GetResourceRes res, bool forceclear = true)
        {
            // Stores a fetched page in _resDic and shows the first screenful of its unshown items.
            // A null result becomes an empty GetResourceRes. The switch picks the mode's panel and
            // overlay and copies HasQueryAll into that mode's end flag. Modes the switch does not
            // name fall back to the documents panel and overlay.
            if (res == null) { res = new GetResourceRes(); }
            OpaqueCommand targetoqcmd = opMydocCmd;
            FlowLayoutPanel targetflp = flp_Mydoc;
            switch (restype)
            {
                case ResouceMode.Mark:
                    targetflp = flp_Mark;
                    targetoqcmd = opMarkCmd;
                    hasQueryMarkEnd = res.HasQueryAll;
                    break;
                case ResouceMode.Image:
                    targetflp = flp_MyImg;
                    targetoqcmd = opMyimgCmd;
                    hasQueryMyimgEnd = res.HasQueryAll;
                    break;
                case ResouceMode.File:
                    targetflp = flp_Mydoc;
                    targetoqcmd = opMydocCmd;
                    hasQueryMydocEnd = res.HasQueryAll;
                    break;
                case ResouceMode.PPT:
                    targetflp = flp_PPT;
                    targetoqcmd = opCourseWareCmd;
                    hasQueryPPTEnd = res.HasQueryAll;
                    break;
                case ResouceMode.CertainPPT:
                    targetflp = flp_CertainPPT;
                    targetoqcmd = opCertainCourseWareCmd;
                    hasQueryCertainPPTEnd = res.HasQueryAll;
                    break;
                default:
                    break;
            }
            // With forceclear the mode's cached list is emptied before the new page is added.
            // Without it, the page is appended, which is how the completed handler accumulates
            // pages.
            if (_resDic == null)
            {
                _resDic = new Dictionary<ResouceMode, List<ResItemData>>();
            }
            else
            {
                if (_resDic.ContainsKey(restype) && forceclear)
                {
                    _resDic[restype].Clear();
                }
            }
            if (!_resDic.ContainsKey(restype))
            {
                _resDic.Add(restype, new List<ResItemData>());
            }
            // Adds the whole page to the cache, even though only part of it may be turned into
            // controls now.
            List<ResItemData> list = res.resItemDataList;
            int newlistnum = list.Count;
            _resDic[restype].AddRange(list);
            // The next index to show is the number of controls already in the panel.
            int cct = targetflp.Controls.Count;
            ResourceItem ri = new ResourceItem();//先实例话一个，以获取resourceItem的高度
            // The usable height is the tab page height minus the PanelEx's top offset. Dividing it
            // by one item's height and adding one gives the number of items to show. With 557 px
            // and an item height of 60, 557 / 60 = 9, plus 1 gives 10 items.
            int pb = targetflp.Parent.Parent.Height - targetflp.Parent.Top;//可用展示的区域大小
            int firtstnum = (pb / ri.Height) + 1;//需要分页展示的大小
            List<ResItemData> infoneednum = new List<ResItemData>();
            // Takes up to firtstnum cached items starting after those already shown, stopping
            // early when the cache runs out.
            for (int i = cct; i < cct + firtstnum; i++)
            {
                if (i < _resDic[restype].Count)
                {
                    infoneednum.Add(_resDic[restype][i]);
                }
            }
            AddCertainNumResItemToflp(infoneednum, targetflp, targetoqcmd, forceclear);
        }


        /// <summary>
        /// 添加一定数量的资源实例到画布中
        /// </summary>
        /// <param name="itemlist"></param>
        /// <param name="targetflp"></param>
        /// <param name="targetoqcmd"></param>
        /// <param name="forceclear"></param>
        private void AddCertainNumResItemToflp(List<ResItemData> itemlist, FlowLayoutPanel targetflp, OpaqueCommand targetoqcmd, bool forceclear = false)
        {
            // Creates one ResourceItem per data item. Each is as wide as the panel's client area
            // minus its left padding, so the flow layout puts one item on each row.
            if (targetflp == null || targetoqcmd == null) return;
            if (forceclear)
            {
                targetflp.Controls.Clear();
            }
            if (itemlist == null)
            {
                itemlist = new List<ResItemData>();
            }
            for (int i = 0; i < itemlist.Count; i++)
            {
                ResourceItem ri = new ResourceItem(itemlist[i] , this);
                ri.Width = targetflp.ClientRectangle.Width - targetflp.Padding.Left;
                targetflp.Controls.Add(ri);
            }
            // Hiding the overlay here is what ends the loading state after a successful load, even
            // when the item list is empty.
            targetoqcmd.HideOpaqueLayer();
            // Recomputes the container height. With no controls this also shows the no-data hint.
            RefreshTargetFlpParentHeight(targetflp);
        }

        /// <summary>
        /// 当获取数据的控件滚动至底部向画布添加资源实例控件
        /// </summary>
        /// <param name="flpname"></param>
        private void AddMoreToflp(string flpname, bool clearbefore = false)
        {
            // Maps the panel name to its panel, cache mode and a request template. A name that
            // matches no panel leaves targetflp null, and the method returns before doing
            // anything.
            FlowLayoutPanel targetflp = null;
            ResouceMode rm = ResouceMode.File;
            TeacherResourceListData trd = new TeacherResourceListData();
            // Scroll-triggered pages always ask for addResouceNumOneTime items. The favorite flag
            // is true only for the mark tab.
            trd.limit = addResouceNumOneTime;
            trd.isFavorite = false;
            if (flp_Mark.Name == flpname)
            {
                trd.isFavorite = true;
                targetflp = flp_Mark;
                rm = ResouceMode.Mark;
                trd.type = ResourceType.NONE;
            }
            else if (flp_Mydoc.Name == flpname)
            {
                targetflp = flp_Mydoc;
                rm = ResouceMode.File;
                trd.type = ResourceType.DOCUMENT;
            }
            else if (flp_MyImg.Name == flpname)
            {
                targetflp = flp_MyImg;
                rm = ResouceMode.Image;
                trd.type = ResourceType.PICTURE;
            }
            else if (flp_PPT.Name == flpname)
            {
                targetflp = flp_PPT;
                rm = ResouceMode.PPT;
            }
            else if (flp_CertainPPT.Name == flpname)
            {
                targetflp = flp_CertainPPT;
                rm = ResouceMode.CertainPPT;
            }
            // An absent or empty cache ends paging here. A tab that loaded nothing, or whose cache
            // was removed by a search, never requests more by scrolling.
            if (!_resDic.ContainsKey(rm)) return;
            if (_resDic[rm] == null || _resDic[rm].Count == 0) return;
            if (targetflp == null) return;
            ResourceItem ri = new ResourceItem();
            // Shows about one screen of items per call: the panel height divided by one item's
            // height, plus one.
            int firtstnum = (targetflp.Height / ri.Height) + 1;//data的高度/data中一个控件的高度向上取整，多加一个控件
            if (clearbefore)
            {
                targetflp.Controls.Clear();
            }
            int cct = targetflp.Controls.Count;
            // Adds cached items from the current control count onward. When the index passes the
            // end of the cache, it requests the next page once and stops.
            for (int i = cct; i < cct + firtstnum; i++)
            {
                if (i >= _resDic[rm].Count)
                {
                    // The courseware tabs check their end flags here. The teacher-resource tabs
                    // have theirs checked inside RunTeacherResouceWorker.
                    if (targetflp == flp_PPT && !hasQueryPPTEnd)
                    {
                        CoursewarelistData crt = new CoursewarelistData();
                        crt.limit = addResouceNumOneTime;
                        // The server offset is the number of controls already shown. With 30
                        // controls the next page starts at item 30.
                        crt.start = targetflp.Controls.Count;
                        RunCoursewareWorker(crt);
                    }
                    else if (targetflp == flp_CertainPPT && !hasQueryCertainPPTEnd)
                    {                        
                        CoursewarelistData crt = new CoursewarelistData();
                        crt.limit = addResouceNumOneTime;
                        crt.start = targetflp.Controls.Count;
                        crt.studentUsername = Global.g_peerUserName;
                        RunCertainPPTWorker(crt);
                    }
                    else
                    {
                        trd.start = targetflp.Controls.Count;
                        RunTeacherResouceWorker(trd);
                    }
                    break;
                }
                // The container height is recomputed after each added item, so the PanelEx grows
                // row by row.
                ResourceItem ritem = new ResourceItem(_resDic[rm][i], this);
                ritem.Width = targetflp.ClientRectangle.Width - targetflp.Padding.Left;
                targetflp.Controls.Add(ritem);
                RefreshTargetFlpParentHeight(targetflp);
            }
        }
        #endregion
        #region 异步操作
        /// <summary>
        /// 异步请求获取我的收藏/我的图片/我的文档等资源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void GetTeacherResourceWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. A missing argument falls back to start 0, limit 30 and an
            // empty search string.
            TeacherResourceListData targetdata = e.Argument as TeacherResourceListData;
            int start = 0, limit = 30; string searchstr = "";
            if (targetdata != null)
            {
                start = targetdata.start;
                limit = targetdata.limit;
                searchstr = targetdata.searchstr;
            }
            GetResourceRes res = new GetResourceRes();
            // Fetches one page filtered by resource type and favorite flag, starting at the given
            // offset and matching the search string.
            var result = TeacherFlatApi.GetResouceList(targetdata.type, targetdata.isFavorite, start, limit, searchstr);
            // On success the mode is chosen with the favorite flag checked first, then DOCUMENT,
            // then PICTURE. That order matches the tab the completed handler fills. On failure
            // only infoAdditon is set, holding a message with the API code.
            if (result.finaleObj != null && result.CurrentErrorType == ErrorCode.SUCCESS)
            {
                res.teacherResouceData = (TeacherResourceListData)result.finaleObj;
                if (targetdata.isFavorite)
                {
                    res.mode = ResouceMode.Mark;
                }
                else if (targetdata.type == ResourceType.DOCUMENT)
                {
                    res.mode = ResouceMode.File;
                }
                else if (targetdata.type == ResourceType.PICTURE)
                {
                    res.mode = ResouceMode.Image;
                }
                res.infoAdditon = "";
            }
            else
            {
                res.infoAdditon = "加载资源失败:" + result.code + "";
            }
            e.Result = res;
        }
        /// <summary>
        /// Handles the completion of all five workers. If a worker threw, there is no result
        /// object, so the mode is worked out from the sender instead. The document worker falls
        /// through to File.
        /// </summary>
        void GetTeacherResouceWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                GetResourceRes resourcedata = new GetResourceRes();
                if (e.Error != null)
                {
                    resourcedata.mode = sender == GetMarkResourceWorker ? ResouceMode.Mark
                        : sender == GetImageResourceWorker ? ResouceMode.Image
                        : sender == GetMyCoursewareWorker ? ResouceMode.PPT
                        : sender == GetSomeOneCourseWareWorker ? ResouceMode.CertainPPT
                        : ResouceMode.File;
                }
                else if (e.Result != null)
                {
                    resourcedata = (GetResourceRes)e.Result;
                }
                // GetTargetFlp also stores the mode in SetFocusBtn, which SetFocus on the next
                // line reads, so these two calls must stay in this order.
                OpaqueCommand oc = GetTargetOc(resourcedata.mode);
                FlowLayoutPanel tflp = GetTargetFlp(resourcedata.mode);
                this.SetFocus();
                // A result counts as data when either list object is present. Otherwise the
                // failure branch below runs.
                if (resourcedata.courseWarelistData != null || resourcedata.teacherResouceData != null)
                {
                    //判断该加载是否是搜索出来的资源
                    if (!string.IsNullOrEmpty(resourcedata.SearchStr))
                    {
                        // Search results replace the panel's contents and bypass _resDic.
                        // pb_search_Click has already removed that mode's cache entry, so search
                        // results are never extended by scrolling.
                        tflp.Controls.Clear();
                        List<ResItemData> doclist = resourcedata.resItemDataList;
                        AddCertainNumResItemToflp(doclist, tflp, oc, true);
                    }
                    else
                    {
                        // A page starting at offset 0 is a fresh load, so the panel and the mode's
                        // cache are cleared. Later pages are appended with forceclear false.
                        if (resourcedata.Start == 0)
                        {
                            tflp.Controls.Clear();
                            if (_resDic.ContainsKey(resourcedata.mode))
                            {
                                _resDic.Remove(resourcedata.mode);
                            }
                        }
                        AddNewResouceListToDic(resourcedata.mode, resourcedata, false);
                    }
                }
                else
                {
                    // On failure the overlay stays up with the error text and no spinner, and the
                    // panel is emptied. If no message came back, a generic retry message is used.
                    if (string.IsNullOrEmpty(resourcedata.infoAdditon))
                    {
                        resourcedata.infoAdditon = "获取失败，请稍后重试!";
                    }
                    oc.UpdateShowText(resourcedata.infoAdditon);
                    oc.SetLoadingVisible(false);
                    oc.Refresh();
                    tflp.Controls.Clear();
                }
            }
            catch { }
        }

        /// <summary>
        /// 异步加载我的课件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void GetMyCoursewareWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread, with the same defaults as the teacher-resource DoWork
            // when no argument is given.
            CoursewarelistData targetdata = e.Argument as CoursewarelistData;
            int start = 0, limit = 30; string searchstr = "";
            string studentusername = "";
            if (targetdata != null)
            {
                start = targetdata.start;
                limit = targetdata.limit;
                searchstr = targetdata.searchstr;
                studentusername = targetdata.studentUsername;

            }
            GetResourceRes res = new GetResourceRes();
            // The mode is fixed before the API call, so even a failed request is reported against
            // the right tab. An empty student name means PPT; any other name means CertainPPT.
            if(string.IsNullOrEmpty(studentusername))
            {
                 res.mode = ResouceMode.PPT;
                 res.infoAdditon = "";
            }
            else
            {
                 res.mode = ResouceMode.CertainPPT;
                 res.infoAdditon = "";
            }
            // Fetches one page of online courseware, filtered by student user name and search
            // string.
            var result = TeacherFlatApi.GetOnlineCourseWaresList(start, limit, studentusername, searchstr);
            if (result.finaleObj != null && result.CurrentErrorType == ErrorCode.SUCCESS)
            {
                res.courseWarelistData = (CoursewarelistData)result.finaleObj;
            }
            else
            {
                res.infoAdditon = "加载自定义课件失败:" + result.code + "";
            }
            e.Result = res;
        }

        /// <summary>
        /// 请求我的收藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_mark_Click(object sender, EventArgs e)
        {
            // Selects the favorites tab and then reloads it. A null sender does nothing. A
            // statistic is recorded only for a real click, which has non-null EventArgs, and its
            // name depends on the form type.
            if (sender == null) return;
            SetUI(bt_mark);
            if (e != null)
            {
                if (CurOpResourceFormType == OpResourceForm.Chat)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ClickEventTimes, StaticsEvent.TeachingSourceClassMyFavorite.ToString());
                }
                else if (CurOpResourceFormType == OpResourceForm.DrawBoard)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ClickEventTimes, StaticsEvent.BlackboardTeachingSourceClassMyFavorite.ToString());
                }
                else if (CurOpResourceFormType == OpResourceForm.Preview)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ClickEventTimes, StaticsEvent.CourseManageClassTeachingSourceClassMyFavorite.ToString());
                }
            }
            // SetUI has already selected the tab, so when the search box has text, pb_search_Click
            // searches the favorites tab instead of loading the full list.
            if (!string.IsNullOrEmpty(tb_search.Text.ToString()))
            {
                pb_search_Click(bt_mark, null);
            }
            else
            {
                TeacherResourceListData data = new TeacherResourceListData();
                data.limit = 15; data.start = 0;
                data.type = ResourceType.NONE;
                data.isFavorite = true;
                flp_Mark.Controls.Clear();
                // The end flag is reset before the request, because RunTeacherResouceWorker
                // refuses to start while it is true.
                hasQueryMarkEnd = false;
                RunTeacherResouceWorker(data);
            }
        }
        /// <summary>
        /// Same flow as bt_mark_Click, but for pictures.
        /// </summary>
        private void bt_myImg_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            SetUI(bt_myImg);
            // While an image download is running, the tab is still selected but not reloaded, so
            // the download overlay shown by LoadingDuringDownloadImage stays in place.
            if(this.isDownloadImg)
            {
                return;
            }
            if (e != null)
            {
                if (CurOpResourceFormType == OpResourceForm.Chat)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ClickEventTimes, StaticsEvent.TeachingSourceClassMyPic.ToString());
                }
                else if (CurOpResourceFormType == OpResourceForm.DrawBoard)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ClickEventTimes, StaticsEvent.BlackboardTeachingSourceClassMyPic.ToString());
                }
                else if (CurOpResourceFormType == OpResourceForm.Preview)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ClickEventTimes, StaticsEvent.CourseManageClassTeachingSourceClassMyPic.ToString());
                }
            }
            if (!string.IsNullOrEmpty(tb_search.Text.ToString()))
            {
                pb_search_Click(bt_myImg, null);
            }
            else
            {
                TeacherResourceListData data = new TeacherResourceListData();
                data.limit = 15; data.start = 0;
                data.type = ResourceType.PICTURE;
                data.isFavorite = false;
                flp_MyImg.Controls.Clear();
                hasQueryMyimgEnd = false;
                RunTeacherResouceWorker(data);
            }
        }

        /// <summary>
        /// Same flow as bt_mark_Click, but for documents. The Load handler also calls it to fill
        /// the default tab.
        /// </summary>
        private void bt_myDoc_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            SetUI(bt_myDoc);
            if (e != null)
            {
                if (CurOpResourceFormType == OpResourceForm.Chat)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ClickEventTimes, StaticsEvent.TeachingSourceClassMyDocument.ToString());
                }
                else if (CurOpResourceFormType == OpResourceForm.DrawBoard)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ClickEventTimes, StaticsEvent.BlackboardTeachingSourceClassMyDocument.ToString());
                }
                else if (CurOpResourceFormType == OpResourceForm.Preview)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ClickEventTimes, StaticsEvent.CourseManageClassTeachingSourceClassMyDocument.ToString());
                }
            }
            if (!string.IsNullOrEmpty(tb_search.Text.ToString()))
            {
                pb_search_Click(bt_myDoc, null);
            }
            else
            {
                TeacherResourceListData data = new TeacherResourceListData();
                data.limit = 15; data.start = 0;
                data.type = ResourceType.DOCUMENT;
                data.isFavorite = false;
                flp_Mydoc.Controls.Clear();
                hasQueryMydocEnd = false;
                RunTeacherResouceWorker(data);
            }
        }
        /// <summary>
        /// Unlike the other tab handlers, this records a statistic whenever the form type matches,
        /// even for calls with null EventArgs. Chat has no case because Load hides this button
        /// there. The first page asks for 20 items.
        /// </summary>
        private void btn_ppt_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            SetUI(btn_ppt);
            if (CurOpResourceFormType == OpResourceForm.DrawBoard)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ClickEventTimes, StaticsEvent.BlackboardTeachingSourceClassOnlineTeachingSource.ToString());
            }
            else if (CurOpResourceFormType == OpResourceForm.Preview)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ClickEventTimes, StaticsEvent.CourseManageClassTeachingSourceClassOnlineTeachingSource.ToString());
            }
            if (!string.IsNullOrEmpty(tb_search.Text.ToString()))
            {
                pb_search_Click(btn_ppt, null);
            }
            else
            {
                CoursewarelistData data = new CoursewarelistData();
                data.limit = 20; data.start = 0;
                flp_PPT.Controls.Clear();
                hasQueryPPTEnd = false;
                RunCoursewareWorker(data);
            }
        }
        /// <summary>
        /// Always records the same DrawBoard statistic, whatever the form type. The peer user name
        /// in the request makes the shared DoWork choose CertainPPT mode.
        /// </summary>
        private void btn_CertainPPT_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ClickEventTimes, StaticsEvent.BlackboardTeachingSourceClassStudentTeachingSource.ToString());
            SetUI(btn_CertainPPT);
            if (!string.IsNullOrEmpty(tb_search.Text.ToString()))
            {
                pb_search_Click(btn_CertainPPT, null);
            }
            else
            {
                CoursewarelistData data = new CoursewarelistData();
                data.limit = 15; data.start = 0;
                data.studentUsername = Global.g_peerUserName;
                flp_CertainPPT.Controls.Clear();
                hasQueryCertainPPTEnd = false;
                RunCertainPPTWorker(data);
            }
        }
        #endregion
        /// <summary>
        /// 搜索按钮
        /// </summary>
        private void pb_search_Click(object sender, EventArgs e)
        {
            // An empty search box falls back to a plain refresh. Otherwise the selected tab's
            // cache, panel and end flag are reset, and its worker is asked for up to 30 items
            // matching the trimmed text.
            if (sender == null) return;
            if (CurOpResourceFormType == OpResourceForm.Chat)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ClickEventTimes, StaticsEvent.TeachingSourceClassResultQuery.ToString());
            }
            else if (CurOpResourceFormType == OpResourceForm.DrawBoard)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ClickEventTimes, StaticsEvent.BlackboardTeachingSourceClassResultQuery.ToString());
            }
            else if (CurOpResourceFormType == OpResourceForm.Preview)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ClickEventTimes, StaticsEvent.CourseManageClassTeachingSourceClassResultQuery.ToString());
            }
            if (string.IsNullOrEmpty(tb_search.Text.ToString()))
            {
                RefreshData();
            }
            else
            {
                // The courseware tabs go to the courseware workers. The other three tabs share a
                // TeacherResourceListData request whose type and favorite flag are set by the tab.
                if (tb_Resbody.SelectedTab == tp_PPT)
                {
                    CoursewarelistData data = new CoursewarelistData();
                    data.limit = 30; data.start = 0;
                    data.searchstr = tb_search.Text.ToString().Trim();
                    if (_resDic.ContainsKey(ResouceMode.PPT))
                    {
                        _resDic.Remove(ResouceMode.PPT);
                    }
                    flp_PPT.Controls.Clear();
                    hasQueryPPTEnd = false;
                    RunCoursewareWorker(data);
                }
                else if (tb_Resbody.SelectedTab == tp_CertainPPT)
                {
                    CoursewarelistData data = new CoursewarelistData();
                    data.limit = 30; data.start = 0;
                    data.searchstr = tb_search.Text.ToString().Trim();
                    data.studentUsername = Global.g_peerUserName;
                    if (_resDic.ContainsKey(ResouceMode.CertainPPT))
                    {
                        _resDic.Remove(ResouceMode.CertainPPT);
                    }
                    flp_CertainPPT.Controls.Clear();
                    hasQueryCertainPPTEnd = false;
                    RunCertainPPTWorker(data);
                }
                else
                {
                    // Mark is only the starting value; the branches below overwrite it for the
                    // documents and images tabs.
                    ResouceMode rm = ResouceMode.Mark;
                    TeacherResourceListData resData = new TeacherResourceListData();
                    resData.limit = 30; resData.start = 0;
                    resData.searchstr = tb_search.Text.ToString().Trim();
                    if (tb_Resbody.SelectedTab == tp_Mark)
                    {
                        resData.isFavorite = true;
                        resData.type = ResourceType.NONE;
                        rm = ResouceMode.Mark;
                        flp_Mark.Controls.Clear();
                        hasQueryMarkEnd = false;
                    }
                    else if (tb_Resbody.SelectedTab == tp_MyDoc)
                    {
                        resData.isFavorite = false;
                        resData.type = ResourceType.DOCUMENT;
                        rm = ResouceMode.File;
                        flp_Mydoc.Controls.Clear();
                        hasQueryMydocEnd = false;
                    }
                    else if (tb_Resbody.SelectedTab == tp_MyImg)
                    {
                        resData.isFavorite = false;
                        resData.type = ResourceType.PICTURE;
                        rm = ResouceMode.Image;
                        flp_MyImg.Controls.Clear();
                        hasQueryMyimgEnd = false;
                    }
                    if (_resDic.ContainsKey(rm))
                    {
                        _resDic.Remove(rm);
                    }
                    RunTeacherResouceWorker(resData);
                }
            }

        }

        /// <summary>
        /// If this worker is already busy, the request is dropped, not queued. The overlay text
        /// names the student's real name taken from Global.CurrentFudaoData.
        /// </summary>
        public void RunCertainPPTWorker(CoursewarelistData targetdata)
        {
            if (!GetSomeOneCourseWareWorker.IsBusy)
            {
                opCertainCourseWareCmd.ShowOpaqueLayer(tp_CertainPPT, 125, true, string.Format( "正在获取【{0}的讲义】" ,Global.CurrentFudaoData.stuRealName));
                GetSomeOneCourseWareWorker.RunWorkerAsync(targetdata);
            }
        }
        /// <summary>
        /// 启动异步获取课件资源的请求
        /// </summary>
        public void RunCoursewareWorker(CoursewarelistData targetdata)
        {
            // Drops the request while a courseware load is already running. Otherwise it shows the
            // overlay over the PPT tab and starts the worker.
            if (!GetMyCoursewareWorker.IsBusy)
            {
                opCourseWareCmd.ShowOpaqueLayer(tp_PPT, 125, true, "正在获取【课堂讲义】..");
                GetMyCoursewareWorker.RunWorkerAsync(targetdata);
            }
        }
        /// <summary>
        /// 启动异步获取教师资源的请求
        /// </summary>
        public void RunTeacherResouceWorker(TeacherResourceListData targetdata)
        {
            // The favorite flag is checked before the type, so a favorite request always goes to
            // the mark worker whatever its type. Each branch starts only when its worker is idle
            // and its end flag is false.
            if (targetdata == null) return;
            if (targetdata.isFavorite)
            {
                if (!GetMarkResourceWorker.IsBusy && !hasQueryMarkEnd)
                {
                    opMarkCmd.ShowOpaqueLayer(tp_Mark, 125, true, "正在获取【我的收藏】...");
                    GetMarkResourceWorker.RunWorkerAsync(targetdata);
                }
            }
            else if (targetdata.type == ResourceType.DOCUMENT)
            {
                if (!GetDocResourceWorker.IsBusy && !hasQueryMydocEnd)
                {
                    opMydocCmd.ShowOpaqueLayer(tp_MyDoc, 125, true, "正在获取【我的文档】...");
                    GetDocResourceWorker.RunWorkerAsync(targetdata);
                }
            }
            else if (targetdata.type == ResourceType.PICTURE)
            {
                if (!GetImageResourceWorker.IsBusy && !hasQueryMyimgEnd)
                {
                    opMyimgCmd.ShowOpaqueLayer(tp_MyImg, 125, true, "正在获取【我的图片】...");
                    GetImageResourceWorker.RunWorkerAsync(targetdata);
                }
            }
        }

        #region UI操作函数
        /// <summary>
        /// 选择不同资源类型的按钮操作
        /// </summary>
        /// <param name="btn"></param>
        private void SetUI(System.Windows.Forms.Control btn)
        {
            // First sets every PanelEx in the strip back to a white BorderNoneColor. The chosen
            // branch then colours only its own panel. A control that matches no branch leaves all
            // buttons as they were after this reset.
            foreach (Control ctr in flp_btn.Controls)
            {
                if (ctr.GetType() == typeof(PanelEx))
                {
                    PanelEx pctr = (PanelEx)ctr;
                    pctr.BorderNoneColor = System.Drawing.Color.White;
                }
            }
            // The chosen button is filled blue with white text, the rest are white with blue text,
            // and its tab is selected. SelectTab matches the string against the TabPage Name, so
            // renaming a tab page breaks this.
            if (btn == bt_mark)
            {
                bt_mark.BackColor = Color.FromArgb(29, 173, 246);
                bt_mark.ForeColor = Color.White;
                bt_myImg.BackColor = Color.White;
                bt_myImg.ForeColor = Color.FromArgb(29, 173, 246);
                bt_myDoc.BackColor = Color.White;
                bt_myDoc.ForeColor = Color.FromArgb(29, 173, 246);
                btn_ppt.BackColor = Color.White;
                btn_ppt.ForeColor = Color.FromArgb(29, 173, 246);
                btn_CertainPPT.BackColor = Color.White;
                btn_CertainPPT.ForeColor = Color.FromArgb(29, 173, 246);
                tb_Resbody.SelectTab("tp_Mark");
                Panel_Remark.BorderNoneColor = Color.FromArgb(29, 173, 246);
            }
            else if (btn == bt_myImg)
            {
                bt_mark.BackColor = Color.White;
                bt_mark.ForeColor = Color.FromArgb(29, 173, 246);
                bt_myImg.BackColor = Color.FromArgb(29, 173, 246);
                bt_myImg.ForeColor = Color.White;
                Panel_Img.BorderNoneColor = Color.FromArgb(29, 173, 246);
                bt_myDoc.BackColor = Color.White;
                bt_myDoc.ForeColor = Color.FromArgb(29, 173, 246);
                btn_ppt.BackColor = Color.White;
                btn_ppt.ForeColor = Color.FromArgb(29, 173, 246);
                btn_CertainPPT.BackColor = Color.White;
                btn_CertainPPT.ForeColor = Color.FromArgb(29, 173, 246);
                tb_Resbody.SelectTab("tp_MyImg");
            }
            else if (btn == bt_myDoc)
            {
                bt_mark.BackColor = Color.White;
                bt_mark.ForeColor = Color.FromArgb(29, 173, 246);
                bt_myImg.BackColor = Color.White;
                bt_myImg.ForeColor = Color.FromArgb(29, 173, 246);
                bt_myDoc.BackColor = Color.FromArgb(29, 173, 246);
                bt_myDoc.ForeColor = Color.White;
                Panel_Doc.BorderNoneColor = Color.FromArgb(29, 173, 246);
                btn_ppt.BackColor = Color.White;
                btn_ppt.ForeColor = Color.FromArgb(29, 173, 246);
                btn_CertainPPT.BackColor = Color.White;
                btn_CertainPPT.ForeColor = Color.FromArgb(29, 173, 246);
                tb_Resbody.SelectTab("tp_MyDoc");
            }
            else if (btn == btn_ppt)
            {
                bt_mark.BackColor = Color.White;
                bt_mark.ForeColor = Color.FromArgb(29, 173, 246);
                bt_myImg.BackColor = Color.White;
                bt_myImg.ForeColor = Color.FromArgb(29, 173, 246);
                bt_myDoc.BackColor = Color.White;
                bt_myDoc.ForeColor = Color.FromArgb(29, 173, 246);
                btn_ppt.BackColor = Color.FromArgb(29, 173, 246);
                btn_ppt.ForeColor = Color.White;
                Panel_PPT.BorderNoneColor = Color.FromArgb(29, 173, 246);
                btn_CertainPPT.BackColor = Color.White;
                btn_CertainPPT.ForeColor = Color.FromArgb(29, 173, 246);
                tb_Resbody.SelectTab("tp_PPT");
            }
            else if (btn == btn_CertainPPT)
            {
                bt_mark.BackColor = Color.White;
                bt_mark.ForeColor = Color.FromArgb(29, 173, 246);
                bt_myImg.BackColor = Color.White;
                bt_myImg.ForeColor = Color.FromArgb(29, 173, 246);
                bt_myDoc.BackColor = Color.White;
                bt_myDoc.ForeColor = Color.FromArgb(29, 173, 246);
                btn_ppt.BackColor = Color.White;
                btn_ppt.ForeColor = Color.FromArgb(29, 173, 246);
                btn_CertainPPT.BackColor = Color.FromArgb(29, 173, 246);
                btn_CertainPPT.ForeColor = Color.White;
                Panel_SomeOnePPT.BorderNoneColor = Color.FromArgb(29, 173, 246);
                tb_Resbody.SelectTab("tp_CertainPPT");
            }
        }
        #endregion
        /// <summary>
        /// 顶部移动窗口
        /// </summary>
        private void panel_Top_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Both top panels use this handler. Releasing the mouse capture and sending
            // WM_SYSCOMMAND with SC_MOVE + HTCAPTION makes Windows drag the form as if its title
            // bar had been grabbed.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Win32.ReleaseCapture();
                Win32.SendMessage(this.Handle, Win32.WM_SYSCOMMAND,
                    Win32.SC_MOVE + Win32.HTCAPTION, 0);
            }
        }

        /// <summary>
        /// 更新当前资源。重新统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_fresh_Click(object sender, EventArgs e)
        {
            // Statistics are recorded only for Chat and DrawBoard clicks. Refreshing via
            // RefreshData (null EventArgs) records none.
            if (sender == null) return;
            if (e != null)
            {
                if (CurOpResourceFormType == OpResourceForm.Chat)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ClickEventTimes, StaticsEvent.TeachingSourceClassRefreshBtn.ToString());
                }
                else if (CurOpResourceFormType == OpResourceForm.DrawBoard)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ClickEventTimes, StaticsEvent.BlackboardTeachingSourceClassRefreshBtn.ToString());
                }
            }
            // For each tab the end flag, panel and cache entry are cleared before reloading. For
            // the three teacher tabs the reload goes through the button handler, which turns into
            // a search if the search box has text.
            if (tb_Resbody.SelectedTab == tp_Mark)
            {
                hasQueryMarkEnd = false;
                flp_Mark.Controls.Clear();
                if (_resDic.ContainsKey(ResouceMode.Mark))
                {
                    _resDic.Remove(ResouceMode.Mark);
                }
                bt_mark_Click(bt_mark, null);//我的收藏刷新不需要转翻页
            }
            else if (tb_Resbody.SelectedTab == tp_MyImg)
            {
                hasQueryMyimgEnd = false;
                flp_MyImg.Controls.Clear();
                if (_resDic.ContainsKey(ResouceMode.Image))
                {
                    _resDic.Remove(ResouceMode.Image);
                }
                bt_myImg_Click(bt_myImg, null);
            }
            else if (tb_Resbody.SelectedTab == tp_MyDoc)
            {
                hasQueryMydocEnd = false;
                flp_Mydoc.Controls.Clear();
                if (_resDic.ContainsKey(ResouceMode.File))
                {
                    _resDic.Remove(ResouceMode.File);
                }
                bt_myDoc_Click(bt_myDoc, null);
            }
            else if (tb_Resbody.SelectedTab == tp_PPT)
            {
                // The courseware refreshes pass an explicit empty search string, so unlike the
                // teacher tabs they ignore the search box. Online courseware asks for 20 items and
                // peer courseware for 15.
                hasQueryPPTEnd = false;
                CoursewarelistData data = new CoursewarelistData();
                data.limit = 20; data.start = 0; data.searchstr = "";
                if (_resDic.ContainsKey(ResouceMode.PPT))
                {
                    _resDic.Remove(ResouceMode.PPT);
                }
                flp_PPT.Controls.Clear();
                RunCoursewareWorker(data);
            }
            else if (tb_Resbody.SelectedTab == tp_CertainPPT)
            {
                hasQueryCertainPPTEnd = false;
                CoursewarelistData data = new CoursewarelistData();
                data.limit = 15; data.start = 0; data.searchstr = "";
                data.studentUsername = Global.g_peerUserName;
                if (_resDic.ContainsKey(ResouceMode.CertainPPT))
                {
                    _resDic.Remove(ResouceMode.CertainPPT);
                }
                flp_CertainPPT.Controls.Clear();
                RunCertainPPTWorker(data);
            }
        }
        /// <summary>
        /// 获得当前正在处理的目标flp
        /// </summary>
        /// <returns></returns>
        private FlowLayoutPanel GetCurentFlp()
        {
            // Returns the panel of the selected tab, falling back to the documents panel if no
            // known tab is selected.
            FlowLayoutPanel targetflp = flp_Mydoc;
            
            if (tb_Resbody.SelectedTab == tp_Mark)
            {
                targetflp = flp_Mark;
            }
            else if (tb_Resbody.SelectedTab == tp_MyImg)
            {
                targetflp = flp_MyImg;
            }
            else if (tb_Resbody.SelectedTab == tp_MyDoc)
            {
                targetflp = flp_Mydoc;
            }
            else if (tb_Resbody.SelectedTab == tp_PPT)
            {
                targetflp = flp_PPT;
            }
            else if (tb_Resbody.SelectedTab == tp_CertainPPT)
            {
                targetflp = flp_CertainPPT;
            }
            return targetflp;
        }

        /// <summary>
        /// Holds the mode last passed to GetTargetFlp. SetFocus reads it to decide which panel gets
        /// focus.
        /// </summary>
        private ResouceMode SetFocusBtn = ResouceMode.File;
        /// <summary>
        /// Besides mapping mode to panel, this records the mode for SetFocus. Its mapping must stay
        /// in step with GetTargetOc and the switch in AddNewResouceListToDic.
        /// </summary>
        private FlowLayoutPanel GetTargetFlp(ResouceMode resmode)
        {
            SetFocusBtn = resmode;
            if (resmode == ResouceMode.File)
            {
                return flp_Mydoc;
            }
            else if (resmode == ResouceMode.Image)
            {
                return flp_MyImg;
            }
            else if (resmode == ResouceMode.Mark)
            {
                return flp_Mark;
            }
            else if (resmode == ResouceMode.PPT)
            {
                return flp_PPT;
            }
            else if (resmode == ResouceMode.CertainPPT)
            {
                return flp_CertainPPT;
            }
            else return flp_Mydoc;
        }
        /// <summary>
        /// Maps a mode to its overlay. Unknown modes fall back to the documents overlay, as
        /// GetTargetFlp does.
        /// </summary>
        private OpaqueCommand GetTargetOc(ResouceMode resmode)
        {
            if (resmode == ResouceMode.File)
            {
                return opMydocCmd;
            }
            else if (resmode == ResouceMode.Image)
            {
                return opMyimgCmd;
            }
            else if (resmode == ResouceMode.Mark)
            {
                return opMarkCmd;
            }
            else if (resmode == ResouceMode.PPT)
            {
                return opCourseWareCmd;
            }
            else if (resmode == ResouceMode.CertainPPT)
            {
                return opCertainCourseWareCmd;
            }
            else return opMydocCmd;
        }
        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_close_Click(object sender, EventArgs e)
        {
            // The external handler runs first. The form is then only hidden and sent back, not
            // disposed, so its caches and panels survive until it is shown again.
            if (CloseHanlder != null) {
                CloseHanlder(sender , e);
            }
            this.Visible = false;
            this.SendToBack();
        }

        /// <summary>
        /// 监听关键字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb_search_TextChanged(object sender, EventArgs e)
        {
            // Filters the already loaded items locally as the user types, without a server
            // request. It is skipped on the images tab while a download runs. Clearing the text
            // first triggers a refresh and then reveals every current item.
            if (tb_Resbody.SelectedTab == tp_MyImg && isDownloadImg)
                return;
            FlowLayoutPanel currentflp = GetCurentFlp();
            string key = tb_search.Text.Trim();
            if (key == "")
            {
                RefreshData();
            }
            for (int i = 0; i < currentflp.Controls.Count; i++)
            {
                // The cast is valid because the no-data hint is added to the panel's parent, not
                // to the panel, so a panel holds only ResourceItem controls.
                ResourceItem ri = (ResourceItem)currentflp.Controls[i];
                ri.Visible = ri.CanVisible(key);
            }
            // Recomputing the height after filtering shrinks the container to the visible items,
            // or shows the full height when none are left.
            RefreshTargetFlpParentHeight(currentflp);
            if (string.IsNullOrEmpty(tb_search.Text))
            {
                pic_ClearSearch.Visible = false;
            }
            else
            {
                pic_ClearSearch.Visible = true;
            }
        }

        private void pic_ClearSearch_Click(object sender, EventArgs e)
        {
            // Setting the text raises TextChanged, which refreshes the tab and hides this clear
            // icon.
            tb_search.Text = "";
        }

        /// <summary>
        /// tb输入回车键操作
        /// </summary>
        private void tb_search_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with an empty box is marked handled and suppressed so no key press reaches the
            // text box, then the tab refreshes. Enter with text starts a search as if the search
            // icon were clicked.
            if (tb_Resbody.SelectedTab == tp_MyImg && isDownloadImg)
                return;
            if (e.KeyCode == Keys.Return)//判断是否按下回车键
            {
                if (tb_search.Text.Length == 0)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    this.RefreshData();//查询空
                }
                else
                {
                    pb_search_Click(pb_search, null);
                }
            }
        }
        /// <summary>
        /// 根据父控件的Width和Height调整自己的Width与Height
        /// </summary>
        private void ChangeSizeAccordingToParent()
        {
            // Does nothing without a parent, or when the form is already under 80% of the parent
            // in both dimensions. A width over 80% becomes 90% of the parent; a height over 80%
            // becomes 80%. With a 1000×700 parent and an 800×640 form, the width stays 800 and the
            // height becomes 560.
            if (this.Parent == null) return;
            double scala = 0.8;///每次缩放的比例
            if (this.Parent.Height * scala > this.Height && this.Parent.Width * scala > this.Width) return;
            if (this.Parent.Width * scala < this.Width)
            {
                this.Width = (int)(this.Parent.Width * 0.9);
            }
            if (this.Parent.Height * scala < this.Height)
            {
                this.Height = (int)(this.Parent.Height * scala);
            }
        }
        private void ResourceMain_ParentChanged(object sender, EventArgs e)
        {
        }
        #region 滚动条隐藏
        /// <summary>
        /// Subclasses a control's window and calls ShowScrollBar with its stored bar and show
        /// values before every message. This keeps the bar in the requested state whatever the
        /// control's own scrolling logic does.
        /// </summary>
        class SubWindow : NativeWindow
        {
            int m_Horz = 0;
            int m_Show = 0;

            public SubWindow(int p_Horz, int p_Show)
            {
                m_Horz = p_Horz;
                m_Show = p_Show;
            }

            protected override void WndProc(ref Message m_Msg)
            {
                // The scroll bar call runs before the default handling of each message, using the
                // handle carried by that message.
                ShowScrollBar(m_Msg.HWnd, m_Horz, m_Show);
                base.WndProc(ref m_Msg);
            }
        }

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int ShowScrollBar(IntPtr hWnd, int bar, int show);
        /// <summary>
        /// Hooks a new SubWindow onto the given handle. The panel's handle must already exist,
        /// which the constructor ensures by reading Handle after InitializeComponent.
        /// </summary>
        public static void SetScrollBar(IntPtr p_ControlHandle, int p_Horz, int p_Show)
        {
            SubWindow m_SubWindow = new SubWindow(p_Horz, p_Show);
            m_SubWindow.AssignHandle(p_ControlHandle);//指定句柄
        }
        #endregion

        /// <summary>
        /// Keeps each item as wide as the panel's client area minus its left padding after a
        /// resize. Sizes below 100×10 are ignored.
        /// </summary>
        private void flp_Resize(object sender, EventArgs e)
        {
            if (sender == null) return;
            FlowLayoutPanel flp = (FlowLayoutPanel)sender;
            if (flp.Width < 100 || flp.Height < 10) return;//无效控制 
            foreach(Control c in flp.Controls)
            {
                c.Width = flp.ClientRectangle.Width - flp.Padding.Left;
            }
        }

        /// <summary>
        /// 根据flp的控件数量调整其父PanelEx的高度
        /// </summary>
        /// <param name="flp"></param>
        private void RefreshTargetFlpParentHeight(FlowLayoutPanel flp)
        {
            // Sizes the PanelEx around a panel to fit its visible items. At the designed sizes the
            // default height is 572 − 15 − 15 = 542, the PanelEx's own designed height.
            if (flp == null || flp.Parent == null) return;
            int defaultheight = flp.Parent.Parent.Height - flp.Parent.Top - 15;
            if (flp.Parent.GetType() != typeof(PanelEx)) return;
            PanelEx flppe = (PanelEx)flp.Parent;
            // With no items, the panel is hidden and its container set to the default height. A
            // no-data hint is added only while the panel is the container's sole child, so
            // repeated calls add it once; it is then brought to the front.
            if (flp.Controls.Count == 0)
            {
                flp.Visible = false;
                flppe.SetValAtOnce(15, flppe.BorderColor);
                flp.Parent.Height = defaultheight;
                if (flp.Parent.Controls.Count == 1)
                {
                    var titlemsg = "暂时没有数据哦~";
                    if(flp == this.flp_CertainPPT)
                    {
                        // The peer-courseware tab uses its own hint text in place of the generic
                        // empty message.
                        titlemsg =  "老师可在学优网站->我的学生-辅导详情-点击在线备课，进行添加";
                    }
                    NoInfoHint noinfohint = new NoInfoHint(titlemsg);
                    noinfohint.Dock = DockStyle.Fill;
                    flp.Parent.Controls.Add(noinfohint);
                }
                foreach (Control ctrl in flp.Parent.Controls)
                {
                    if (ctrl.GetType() == typeof(NoInfoHint))
                    {
                        NoInfoHint nih = (NoInfoHint)ctrl;
                        nih.BringToFront();
                        break;
                    }
                }
            }
            else
            {
                // With items, the container height is the sum of the visible item heights plus 3.
                // If that sum exceeds the default or is zero because all items are filtered out,
                // the default height is used and SetValAtOnce gets 15 instead of 14. Three visible
                // 60 px items give 183 px.
                flp.Visible = true;
                flp.BringToFront();
                int childctrltotalheight = 0;
                foreach (Control ctrl in flp.Controls)
                {
                    if (ctrl.Visible)
                    {
                        childctrltotalheight += ctrl.Height;
                    }
                }
                if (childctrltotalheight > defaultheight || childctrltotalheight == 0)
                {
                    childctrltotalheight = defaultheight;
                    flppe.SetValAtOnce(15, flppe.BorderColor);//发现没有item时会显示4个边框，为减少代码修改ResourceItem给他贴上该处    
                }
                else
                {
                    flppe.SetValAtOnce(14, flppe.BorderColor);//发现没有item时会显示4个边框，为减少代码修改ResourceItem给他贴上该处    
                }
                flp.Parent.Height = childctrltotalheight + 3;
            }
        }

        /// <summary>
        /// 根据控件的内容调整Flp_btn控件的宽度及剩下部分的宽度
        /// </summary>
        private void RefreshFlpBtnWidth()
        {
            // Sums the widths of the strip's panels whose single child button is visible, so
            // hidden buttons leave no gap. An empty sum falls back to 363 px.
            int totalwidth = 0;
            foreach (Control ctrl in flp_btn.Controls)
            {
                if (ctrl.Controls.Count == 1 && ctrl.Controls[0].Visible)
                {
                    totalwidth += ctrl.Width;
                }
            }
            flp_btn.Width = totalwidth;
            if (flp_btn.Width == 0) flp_btn.Width = 363; //360 + 3
            //调整搜索图标和搜索框的位置
            int border = 15;
            // The search box starts 15 px right of the strip and ends 15 px left of the upload
            // button. With the strip at x 14 and three 68 px panels, the strip ends at 218, so the
            // box starts at 233 and is 726 − 15 − 233 = 478 px wide.
            this.pe_search.Location = new System.Drawing.Point(flp_btn.Right + border, pe_search.Location.Y);
            this.pe_search.Width = this.btn_upload.Location.X - border - pe_search.Location.X;
            flp_btn.Refresh();
        }

        /// <summary>
        /// Records a per-form-type statistic, then lets the user pick several PDF or image files
        /// and passes each path and file name to a MultiInfoEdition form.
        /// </summary>
        private void btn_upload_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            if (CurOpResourceFormType == OpResourceForm.Chat)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ClickEventTimes, StaticsEvent.TeachingSourceClassUploadBtn.ToString());
            }
            else if (CurOpResourceFormType == OpResourceForm.DrawBoard)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ClickEventTimes, StaticsEvent.BlackboardTeachingSourceClassUploadBtn.ToString());
            }
            else if (CurOpResourceFormType == OpResourceForm.Preview)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ClickEventTimes, StaticsEvent.CourseManageClassTeachingSourceClassUploadBtn.ToString());
            }
            OpenFileDialog fddlg = new OpenFileDialog();
            fddlg.Filter = "PDF|*.pdf|JPG|*.jpg|BMP|*.bmp|PNG|*png";
            fddlg.Multiselect = true;
            MultiInfoEdition ResourceUploadForm = new MultiInfoEdition(this.CurOpResourceFormType);
            if (fddlg.ShowDialog() == DialogResult.OK)
            {
                string[] nameArr = fddlg.FileNames;
                List<string> savenameList = new List<string>();
                // Files are checked in selection order. The first file that FileHelper reports as
                // too big shows a warning toast and ends the whole method, so no upload form is
                // shown for that selection.
                for (int i = 0; i < nameArr.Length; i++) 
                {
                    savenameList.Add(System.IO.Path.GetFileName(nameArr[i]));
                    //判断新建的文件是否小于10M，大于10M的文件不允许上传
                    if (FileHelper.IsFileSizeTooBig(nameArr[i]))
                    {
                        ToastShowControl.ShowToast(ToastType.Warning, string.Format("文件{0}大小不能超过10M！", System.IO.Path.GetFileNameWithoutExtension(savenameList[i])), this, ShowLocation.CenterParent, 2);
                        return;
                    }
                    ResourceUploadForm.SetMultiInfoListName(nameArr[i],savenameList[i]);
                }
                // The upload form is shown non-modally and topmost, so this list stays usable
                // while it is open.
                ResourceUploadForm.BringToFront();
                ResourceUploadForm.TopMost = true;
                ResourceUploadForm.Show();
            }
        }
        
        /// <summary>
        /// Forces a repaint once the form is first displayed.
        /// </summary>
        private void ResourceMain_Shown(object sender, EventArgs e)
        {
            this.Refresh();
        }
        #region 编辑上传资料
        /// <summary>
        /// Fired by the static ResourceItem callback subscribed in the constructor; it reloads
        /// whichever tab is selected.
        /// </summary>
        void ResourceItem_RefreshMarkHandleCallBack()
        {
            RefreshData();
        }

        #endregion
        /// <summary>
        /// Set together by SetFocusResouceModeSubclassType. Calling it with OpenOrClose false also
        /// focuses immediately through SetFocus.
        /// </summary>
        private Control SubclassType = null;
        private bool openclose = false;
        public void SetFocusResouceModeSubclassType(Control crt = null, bool OpenOrClose = false) 
        { 
            SubclassType = crt;
            openclose = OpenOrClose;
            if (!OpenOrClose)
            {
                SetFocus();
            }
        }
        /// <summary>
        /// For the documents and both courseware modes, focus goes to the stored control when the
        /// open flag is set and a control is stored, otherwise to the mode's panel. The images and
        /// favorites modes always focus their panels.
        /// </summary>
        public void SetFocus()
        {
            switch (SetFocusBtn)
            {              
                case ResouceMode.File:
                    if (openclose && SubclassType != null)
                    {
                        SubclassType.Focus();
                    }
                    else
                    {
                        this.flp_Mydoc.Focus();
                    }
                    break;
                case ResouceMode.Image:
                    this.flp_MyImg.Focus();
                    break;
                case ResouceMode.Mark:
                    this.flp_Mark.Focus();
                    break;
                case ResouceMode.PPT:
                    if (openclose && SubclassType != null)
                    {
                        SubclassType.Focus();
                    }
                    else
                    {
                        flp_PPT.Focus();
                    }
                    break;
                case ResouceMode.CertainPPT:
                    if (openclose && SubclassType != null)
                    {
                        SubclassType.Focus();
                    }
                    else
                    {
                        flp_CertainPPT.Focus();
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Set only through LoadingDuringDownloadImage. While it is true, the images button, the
        /// search text handler and the Enter key handler skip their reloads on the images tab.
        /// </summary>
        private bool isDownloadImg = false;
        /// <summary>
        /// Reuses the images-tab overlay for the download state. Hiding it here also removes any
        /// loading overlay that tab had.
        /// </summary>
        public void LoadingDuringDownloadImage(bool isShow)
        {
            if(isShow)
            {
                this.isDownloadImg = true;
                opMyimgCmd.ShowOpaqueLayer(tp_MyImg, 125, true, "正在下载图片，请稍等");
            }
            else
            {
                this.isDownloadImg = false;
                opMyimgCmd.HideOpaqueLayer();
            }
        }
        /// <summary>
        /// Only Chat, DrawBoard and Preview change behaviour in this class. Any other value keeps
        /// the top bar and upload button, records no click statistics, and leaves the online
        /// courseware button as laid out, with the peer button hidden.
        /// </summary>
        public enum OpResourceForm
        { 
            DrawBoard,///在白板窗口中打开讲义目录
            Chat,///在聊天窗口打开讲义目录
            Preview,///在预览窗户打开讲义目录
            Undefined,
            ChangeBackGround,
            MyResource,
            QuestionBox
        }
    }
}
