/*
 * A WinForms form that shows one courseware's images grouped by course stage (link). It has a
 * stage bar along the top, a thumbnail column on the left and a detail view that fills the rest. A
 * constructor fills imgShowItem and calls Initial, which shows a loading layer and hands the item
 * to CoursewarePresenter2. When the presenter fires its completion callback, SetMetaList builds
 * the detail view and ShowAndHideCw selects the current image's stage and thumbnail. Picking a
 * stage sets selectedCourseLinkId and calls RefreshFlp, which rebuilds the thumbnail column from a
 * per-link control cache and adds controls 20 at a time as the user scrolls. The form runs either
 * inside a ResourceMain or as a standalone dialog, and most handlers branch on whether Parent is
 * that ResourceMain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using YxFudao_PC.Component;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.Properties;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.YxLog;
using TalveLix.Log;

namespace YxFudao_PC.View
{
    /// <summary>
    /// 讲义查看控件
    /// </summary>
    public partial class CourseWareViewer2 : GuiMain
    {
        //每次追加预览讲义图无控件数量
        private const int addPrevewItemCtrlPerTime = 20;
        #region 发送讲义图事件
        /// <summary>
        ///点击发送图片代理
        /// </summary>
        /// <param name="targetImage"></param>
        /// <param name="scale"></param>
        public delegate void ImgSendHandle(Image targetImage, double scale = 0.8);
        /// <summary>
        /// 点击图库按钮代理
        /// </summary>
        /// <param name="item"></param>
        public delegate void LessonImgShowItemSelectedHandle(LessonImgShowItem item);

        /// <summary>
        /// 点击发送图片事件
        /// </summary>
        public event ImgSendHandle ImgSendCallBack;

        /// <summary>
        /// 点击图库按钮事件
        /// </summary>
        public event LessonImgShowItemSelectedHandle LessonImgShowItemSelectedCallBack;
        #endregion

        /// <summary>
        /// Forwards the static image path setting from SysSettingBll; nothing here stores a copy.
        /// </summary>
        public string CoursewareImageSaveRootPath
        {
            get
            {
                return SysSettingBll.g_PelrozoCoursewareImgPath;
            }
        }

        /// <summary>
        /// True only when a ResourceMain was given and its current form type is Preview, so it is
        /// always false for the standalone constructor.
        /// </summary>
        private bool IsPreviewMode
        {
            get
            {
                return _resMain != null
                    && _resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview;
            }
        }

        /// <summary>
        /// 当前讲义
        /// </summary>
        private Courseware curCourseware = null;
        /// <summary>
        /// 呈现讲义的资源控件
        /// </summary>
        private ResourceMain _resMain;

        /// <summary>
        /// The item being shown; its imgMetaList and curShowIndex are read and written here and
        /// passed back to the host when an image is picked.
        /// </summary>
        public LessonImgShowItem imgShowItem;
        /// <summary>
        /// 直接展示的小窗体
        /// </summary>
        private CheckLessonImgDetailForm _checkLessonImgDetailFrm;

        /// <summary>
        /// 当前显示的环节Id
        /// </summary>
        private string selectedCourseLinkId = null;

        /// <summary>
        /// 当前显示的图片Meta
        /// </summary>
        private LessonImgMeta selectedImgMeta = null;

        /// <summary>
        /// 当前选定的预览区域图片
        /// </summary>
        private ImgPreviewItemCtrl selectedImgPreviewItemCtrl = null;

        /// <summary>
        /// 讲义阶段item点击处理通用错做
        /// </summary>
        private OpaqueCommand opcmd = new OpaqueCommand();

        /// <summary>
        /// 预览控件集合 <环节id,控件列表>
        /// </summary>
        private Dictionary<string, List<ImgPreviewItemCtrl>> imgPreviewItemCtrlDic = new Dictionary<string, List<ImgPreviewItemCtrl>>();

        /// <summary>
        /// 口更新界面等待增加的环节预览控件集合
        /// </summary>
        private List<ImgPreviewItemCtrl> refreshPreviewCtrlWaitForAddList = new List<ImgPreviewItemCtrl>();

        /// <summary>
        /// 讲义预览presenter
        /// </summary>
        private CoursewarePresenter2 coursewarePresenter = new CoursewarePresenter2();

        /// <summary>
        /// 课堂中课件下载成功回掉事件
        /// </summary>
        public Action<LessonImgShowItem> downloadClassCoursewareSuccAction = null;

        /// <summary>
        /// 讲义查看器
        /// </summary>
        /// <param name="cw">讲义信息</param>
        /// <param name="resmain">显示控件</param>
        public CourseWareViewer2(Courseware cw, ResourceMain resmain)
        {
            InitializeComponent();
            this.curCourseware = cw;
            this._resMain = resmain;
            // Dereferences resmain at once, so this constructor needs a non-null ResourceMain; it
            // registers this viewer with the host.
            this._resMain.SetFocusResouceModeSubclassType(this, true);
            this.imgShowItem = new LessonImgShowItem();
            // Prefixes the courseware id, e.g. id "42" gives "cw_42".
            this.imgShowItem.id = string.Format("cw_{0}", this.curCourseware.id);
            this.imgShowItem.showTitle = this.curCourseware.name;
            this.imgShowItem.type = LessonImgShowItem.ShowItemType.PPT;
            this.imgShowItem.dataItem = new CSItem();
            this.imgShowItem.dataItem.id = this.curCourseware.id;
            this.imgShowItem.dataItem.type = 2;
            this.imgShowItem.dataItem.name = this.curCourseware.name;
            this.lbl_Title.Text = this.imgShowItem.showTitle;
            this.lbl_previewtitle.Text = this.imgShowItem.showTitle;
            // Initial passes imgShowItem and curCourseware to the presenter, so both must be
            // filled before this call.
            this.Initial();
            // Only this hosted constructor calls LatexBll.Inital.
            LatexBll.Inital();

        }

        /// <summary>
        /// 讲义查看器
        /// </summary>
        /// <param name="showitem">讲义信息</param>
        public CourseWareViewer2(LessonImgShowItem showitem)
        {
            // Standalone form: showitem.dataItem must be non-null, and a minimal Courseware is
            // built from its id and name.
            InitializeComponent();
            this.imgShowItem = showitem;
            this.curCourseware = new Courseware();
            this.curCourseware.id = showitem.dataItem.id;
            this.curCourseware.name = showitem.dataItem.name;
            // With no host, every "Parent == _resMain && _resMain != null" check below is false,
            // so the dialog branches are taken.
            this._resMain = null;
            this.lbl_Title.Text = this.imgShowItem.showTitle;
            StartPosition = FormStartPosition.CenterScreen;
            this.Initial();
        }
        /// <summary>
        /// 窗体加载时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CourseWareViewer_Load(object sender, EventArgs e)
        {
            // Mouse wheel events go through the same near-bottom check as the scrollbar, so
            // wheeling also loads more thumbnails.
            this.GotFocus += setFocus;
            flp_ImgMataList.MouseWheel += flp_ImgMataList_MouseWheel;
            // Preview mode swaps the blue title bar for the white bar with the back label.
            if(IsPreviewMode)
            {
                p_topBar.Visible = false;
                p_topBarForPreview.Visible = true;
            }
        }

        /// <summary>
        /// Repaints first, then moves focus to the thumbnail column so it gets wheel input.
        /// </summary>
        private void CourseWareViewer_Shown(object sender, EventArgs e)
        {
            //界面刷新
            this.Refresh();
            setFocus(null, null);
        }

        /// <summary>
        /// Embedded: takes the host's full size and anchors on all sides so it resizes with it.
        /// Otherwise it shrinks to fit the new parent.
        /// </summary>
        private void CourseWareViewer_ParentChanged(object sender, EventArgs e)
        {
            if (this.Parent == _resMain && _resMain != null)//当有ResMain类加载，且依附在ResMain父控件上
            {
                this.Height = _resMain.Height;
                this.Width = _resMain.Width;
                this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                this.Invalidate();
            }
            else
            {
                changeSizeAccordingToParent();
                // The start position is set after resizing, for when the form is next shown.
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            }
        }

        private void CourseWareViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            ClearAll();
        }

        /// <summary>
        /// Leaves the size alone when both sides already fit within 80% of the parent. Otherwise an
        /// oversized width becomes 90% of the parent width and an oversized height becomes 80% of
        /// the parent height. Example: a 1000x700 parent and an 800x640 form: 560 &lt; 640 so it
        /// continues, the width is kept (800 is not &lt; 800), and the height becomes 560.
        /// </summary>
        private void changeSizeAccordingToParent()
        {
            // No parent means nothing to size against.
            if (this.Parent == null) return;
            double scale = 0.8;
            if (this.Parent.Height * scale > this.Height && this.Parent.Width * scale > this.Width) return;
            if (this.Parent.Width * scale < this.Width)
            {
                this.Width = (int)(this.Parent.Width * 0.9);
            }
            if (this.Parent.Height * scale < this.Height)
            {
                this.Height = (int)(this.Parent.Height * scale);
            }
        }

        /// <summary>
        /// Also used as the GotFocus handler, so focus on the form is passed to the thumbnail
        /// column.
        /// </summary>
        private void setFocus(object sender, EventArgs e)
        {
            flp_ImgMataList.Focus();
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void Initial()
        {
            //提示工具初始化
            InfoHintCtrl.Visible = false;
            // The hint stays hidden until SetMetaList or showNoDataHint finds no content.
            InfoHintCtrl.SetShowImg(Resources.无例题);
            InfoHintCtrl.InfoShow = "";

            // The loading layer covers panel_Body until SetMetaList hides it.
            opcmd.ShowOpaqueLayer(this.panel_Body, 150, true, "正在获取讲义...");

            // Both presenter callbacks are assigned before SetCoursewareInfo so that call can
            // reach them.
            coursewarePresenter.SetCourseStageAction = coursewareStageControl.SetInfo;
            // The host is told first, then the view is filled from imgShowItem.imgMetaList.
            coursewarePresenter.StartDownloadCompletedAction = () =>
            {
                if (this.downloadClassCoursewareSuccAction != null)
                {
                    downloadClassCoursewareSuccAction(imgShowItem);
                }
                SetMetaList();
            };
            coursewarePresenter.SetCoursewareInfo(imgShowItem, curCourseware);
            // Each stage selection stores the link id and rebuilds the thumbnail column for it.
            coursewareStageControl.SelectLinkAction = (string selectlink) =>
            {
                selectedCourseLinkId = selectlink;
                RefreshFlp();
            };
        }

        /// <summary>
        /// 初始化讲义阅读界面
        /// </summary>
        private void initLessonImgDetailControl()
        {
            // When called off the UI thread, Invoke runs this method again on the UI thread and
            // waits for it, because the control is created and added to Panel_View here.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    initLessonImgDetailControl();
                }));
            }
            else
            {
                // The detail form is built once; later calls leave it as it is.
                if (_checkLessonImgDetailFrm == null)
                {
                    // Uses the same test as IsPreviewMode to pick the preview variant.
                    var mode = CheckLessonImgDetailForm.ShowMode.HideTop;
                    if (_resMain != null && _resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview)
                    {
                        mode = CheckLessonImgDetailForm.ShowMode.HideTopAndPreview;
                    }
                    _checkLessonImgDetailFrm = new CheckLessonImgDetailForm(mode);
                    _checkLessonImgDetailFrm.ShowAndHideTopBar(false);
                    _checkLessonImgDetailFrm.Dock = DockStyle.Fill;
                    _checkLessonImgDetailFrm.Visible = false;
                    // A send click in the detail form comes back to
                    // _checkLessonImgDetailFrm_ItemSendClickCallBack.
                    _checkLessonImgDetailFrm.ItemSendClickCallBack += new CheckLessonImgDetailForm.LessonImgDetailItemClickHandle(_checkLessonImgDetailFrm_ItemSendClickCallBack);
                    // Added hidden and docked to fill Panel_View.
                    this.Panel_View.Controls.Add(_checkLessonImgDetailFrm);
                }
            }
        }

        /// <summary>
        /// Runs on FormClosing and is public for the host. It clears presenter data, detail images
        /// and every cached thumbnail, including its controls.
        /// </summary>
        public void ClearAll()
        {
            coursewarePresenter.ClearAll();
            if (_checkLessonImgDetailFrm != null)
            {
                _checkLessonImgDetailFrm.ClearAllImg();
            }

            ClearPreviewImg(true);
        }

        /// <summary>
        /// 清理预览区域图片控件缓存中的图片
        /// </summary>
        private void ClearPreviewImg(bool clearCtrl = false)
        {
            // Every cached thumbnail drops its image. With clearCtrl the lists are emptied but
            // their keys stay, and RefreshFlp treats an empty list as missing and rebuilds it.
            if (imgPreviewItemCtrlDic != null && imgPreviewItemCtrlDic.Keys.Count > 0)
            {
                foreach (string tempkey in imgPreviewItemCtrlDic.Keys)
                {
                    if (imgPreviewItemCtrlDic[tempkey] != null && imgPreviewItemCtrlDic[tempkey].Count > 0)
                    {
                        for (int i = 0; i < imgPreviewItemCtrlDic[tempkey].Count; i++)
                        {
                            imgPreviewItemCtrlDic[tempkey][i].ClearImg();
                        }
                        if (clearCtrl)
                        {
                            imgPreviewItemCtrlDic[tempkey].Clear();
                        }
                    }
                }
            }
            if (clearCtrl)
            {
                flp_ImgMataList.Controls.Clear();
            }
        }

        /// <summary>
        /// 设置讲义图片
        /// </summary>
        private void SetMetaList()
        {
            // Any exception is swallowed and skips the rest of the block, but the loading overlay
            // is still hidden.
            try
            {
                // An empty or missing list only shows the hint; the steps below still run.
                if (imgShowItem.imgMetaList == null || imgShowItem.imgMetaList.Count == 0)
                {
                    InfoHintCtrl.InfoShow = "当前讲义没有内容";
                    InfoHintCtrl.Visible = true;
                    InfoHintCtrl.BringToFront();
                }

                // Builds the detail view before any thumbnail click, since click handlers call
                // SetLessonMeta on it.
                initLessonImgDetailControl();
                ShowAndHideCw(true);

                this.opcmd.HideOpaqueLayer(null);
                // Pumps pending messages so the hidden overlay repaints before returning.
                Application.DoEvents();
            }
            catch
            {
                try { this.opcmd.HideOpaqueLayer(null); } catch { }
            }
        }

        /// <summary>
        /// Converts curShowIndex to a list index: 3 gives 2, and 0 or less gives 0. Any index
        /// outside the list does nothing.
        /// </summary>
        public void ShowAndHideCw(bool show = true)
        {
            int curIndex = 0;
            if (imgShowItem.curShowIndex > 0)
            {
                curIndex = imgShowItem.curShowIndex - 1;
            }

            if (curIndex < imgShowItem.imgMetaList.Count && curIndex >= 0)
            {
                LessonImgMeta temp = imgShowItem.imgMetaList[curIndex];

                selectedImgMeta = temp;

                // Finds which stage holds this image. When one is found, the thumbnails are
                // rebuilt for it and the stage bar selects it.
                string np = coursewarePresenter.GetLinkByImgMeta(temp);
                if (!string.IsNullOrEmpty(np))
                {
                    selectedCourseLinkId = np;
                    RefreshFlp();
                    coursewareStageControl.SelectCourseStage(np);
                }

                // The old highlight (style 1) is reset to style 0 before the lookup, so a failed
                // lookup leaves nothing highlighted.
                if (selectedImgPreviewItemCtrl != null)
                {
                    selectedImgPreviewItemCtrl.SetBodyStyle(0);
                }

                // A null or unknown link makes this return null.
                selectedImgPreviewItemCtrl = getPreviewItemBymeta(np, temp);
                if (selectedImgPreviewItemCtrl != null)
                {
                    selectedImgPreviewItemCtrl.Select();
                    selectedImgPreviewItemCtrl.SetSelected();
                    selectedImgPreviewItemCtrl.SetBodyStyle(1);
                }
            }
        }

        /// <summary>
        /// 通过讲义meta信息 获取预览图片控件
        /// </summary>
        /// <param name="courseStage"></param>
        /// <param name="meta"></param>
        /// <returns></returns>
        private ImgPreviewItemCtrl getPreviewItemBymeta(string courseStage, LessonImgMeta meta)
        {
            // Returns null for a null stage or meta and when the stage has no cached list.
            if (meta == null || courseStage == null) return null;
            string key = courseStage;
            if (imgPreviewItemCtrlDic.ContainsKey(key))
            {
                // Matches a control's curMeta against the given meta with ==.
                ImgPreviewItemCtrl temp = imgPreviewItemCtrlDic[key].Find(p => p.curMeta == meta);
                if (temp != null)
                {
                    return temp;
                }
            }
            return null;
        }

        #region 讲义预览区域图片事件处理
        /// <summary>
        /// 发送讲义图
        /// </summary>
        /// <param name="meta"></param>
        private void _checkLessonImgDetailFrm_ItemSendClickCallBack(LessonImgMeta meta)
        {
            // Analysis and PerfectAnswer images are sent to the class after a Yes/No confirmation.
            // All other types instead pick that image and return the item to the host.
            if (meta.m_eImgType == LessonImgType.Analysis || meta.m_eImgType == LessonImgType.PerfectAnswer)
            {
                //如果图片不存在
                if (!File.Exists(meta.m_sLocalSaveFullPath))
                {
                    // The image must already be on disk at m_sLocalSaveFullPath; otherwise this
                    // shows a two-argument toast and stops.
                    ToastShowControl.ShowToast(ToastType.Warning, "图片还未下载成功，请稍后操作!", this, ShowLocation.CenterParent, 2);
                    return;
                }
                string msg = "请确认是否要将题目解答发送给学生!";
                if (meta.m_eImgType == LessonImgType.PerfectAnswer)
                {
                    msg = "请确认是否将优秀解答发送到课堂!";
                }
                FrmAlert alertFrm = new FrmAlert(AlertType.YesOrNo, "发送解答", msg, "确认", "取消");
                // Nothing is sent when no one subscribes to ImgSendCallBack.
                alertFrm.YesHandler += new EventHandler((s, r) =>
                {
                    if (ImgSendCallBack != null)
                    {
                        Image imgsend = meta.GetImage(true, 1);
                        if (imgsend == null)
                        {
                            var falert = new FrmAlert(AlertType.Toast, "失败提示", "发送图片异常，请稍后重试", "", "");
                            falert.ShowDialog();
                        }
                        else
                        {
                            // Embedded, the viewer stays visible; as a dialog it hides before
                            // sending.
                            if (this.Parent == _resMain && _resMain != null)//当有ResMain类加载，且依附在ResMain父控件上
                            {
                                this.Visible = true;
                            }
                            else
                            {
                                this.Visible = false;
                            }
                            // Uses the delegate's default scale of 0.8.
                            ImgSendCallBack(imgsend);
                        }
                    }
                });
                alertFrm.ShowDialog();
            }
            else
            {
                // A missing or empty list leaves curShowIndex unchanged.
                if (this.imgShowItem == null || this.imgShowItem.imgMetaList == null || this.imgShowItem.imgMetaList.Count == 0) return;
                // Stores the zero-based position of the matching id, e.g. the third entry gives 2;
                // no match (-1) resets to 0.
                this.imgShowItem.curShowIndex = this.imgShowItem.imgMetaList.FindIndex(p => p.id == meta.id);
                if (imgShowItem.curShowIndex < 0 || imgShowItem.curShowIndex > this.imgShowItem.imgMetaList.Count - 1)
                {
                    imgShowItem.curShowIndex = 0;
                }

                // Embedded: passes the item to the host, detaches this viewer and hides the host.
                if (this.Parent == _resMain && _resMain != null)//当有ResMain类加载，且依附在ResMain父控件上
                {
                    _resMain.SelectedLessonImgShowItem(this.imgShowItem, this);
                    _resMain.Controls.Remove(this);
                    _resMain.Visible = false;
                }
                else
                {
                    if (null != this.LessonImgShowItemSelectedCallBack) this.LessonImgShowItemSelectedCallBack(this.imgShowItem);
                    // Setting DialogResult ends ShowDialog when the form is shown modally.
                    this.DialogResult = DialogResult.OK;
                }
                this.Visible = false;
            }
        }
        #endregion

        #region CourseWareViewer控件事件
        #region 窗体移动
        /// <summary>
        /// Releasing mouse capture and sending WM_SYSCOMMAND (0x0112) with the SC_MOVE (0xF010)
        /// based code lets Windows drag the window. When embedded, the host's window is moved
        /// instead.
        /// </summary>
        private void p_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Win32.ReleaseCapture();
                if (this.Parent == _resMain && _resMain != null)//当有ResMain类加载，且依附在ResMain父控件上
                {
                    Win32.SendMessage(_resMain.Handle, 0x0112, 0xF010 + 0x0002, 0);
                }
                else
                {
                    Win32.SendMessage(this.Handle, 0x0112, 0xF010 + 0x0002, 0);
                }
            }
        }
        #endregion

        #region 浏览预览区域图片
        /// <summary>
        /// Wheel events carry no scroll arguments, so nulls are passed.
        /// </summary>
        private void flp_ImgMataList_MouseWheel(object sender, MouseEventArgs e)
        {
            flp_ImgMataList_Scroll(null, null);
        }

        private void flp_ImgMataList_Scroll(object sender, ScrollEventArgs e)
        {
            // Checks whether the visible bottom is within 20 scroll units of the maximum. Example:
            // Value 500 + LargeChange 300 = 800, which is > 810 - 20 = 790, so another batch is
            // added.
            if (flp_ImgMataList.VerticalScroll.Value + flp_ImgMataList.VerticalScroll.LargeChange
                > flp_ImgMataList.VerticalScroll.Maximum - addPrevewItemCtrlPerTime)
            {
                AddPreviewCtrlToFlp();
            }
        }
        #endregion

        #region 截图
        /// <summary>
        /// The primary screen is captured before the selector opens, so the user crops a still
        /// image in a maximized cut-mode selector that calls SelectDone.
        /// </summary>
        private void btn_Cut_Click(object sender, EventArgs e)
        {
            Rectangle winscreen = Screen.PrimaryScreen.Bounds;
            Image screenimg = new Bitmap(winscreen.Width, winscreen.Height);
            Graphics g = Graphics.FromImage(screenimg);
            g.CopyFromScreen(winscreen.Location, new Point(0, 0), winscreen.Size);
            g.Dispose();

            new FrmImgSelector(ImgSelectorMode.Cut)
            {
                StartPosition = FormStartPosition.CenterScreen,
                selectDelegate = SelectDone,
                OrignalImg = screenimg,
                Location = new Point(0, 0),
                WindowState = FormWindowState.Maximized
            }.ShowDialog();
        }
        /// <summary>
        /// 选择完成后，发送选择的图片
        /// </summary>
        /// <param name="selectImg"></param>
        private void SelectDone(Image selectImg, double scalex)
        {
            // The cropped image and the selector's scale are forwarded; with no subscriber they
            // are dropped.
            if (ImgSendCallBack != null)
            {
                ImgSendCallBack(selectImg, scalex);
            }
        }
        #endregion

        #region 返回按钮
        private void lbl_back_Click(object sender, EventArgs e)
        {
            // Ignores calls without a sender; each real click logs a statistics event.
            if (sender == null) return;
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_zxjyyl_Bfh.ToString());
            // Acts only when embedded: it detaches, clears the host's focus registration and
            // closes. Standalone, the click only logs.
            if (this.Parent == _resMain && _resMain != null)//当有ResMain类加载，且依附在ResMain父控件上
            {
                _resMain.Controls.Remove(this);
                this._resMain.SetFocusResouceModeSubclassType(null, false);
                this.Close();
            }
        }
        #endregion

        /// <summary>
        /// 关闭讲义时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_close_Click(object sender, EventArgs e)
        {
            // The designer sets this button's DialogResult to OK, so a modal dialog also ends
            // after this handler.
            if (this.Parent == _resMain && _resMain != null)//当有ResMain类加载，且依附在ResMain父控件上
            {
                _resMain.Controls.Remove(this);
                this._resMain.SetFocusResouceModeSubclassType(null, false);
                this.Close();
            }
            else
            {
                // Standalone: the form is hidden, not closed, and its detail and thumbnail images
                // are freed.
                this.Visible = false;

                if (_checkLessonImgDetailFrm != null)
                {
                    _checkLessonImgDetailFrm.ClearAllImg();
                }

                //预览区域图片清空
                foreach (object ctrl in flp_ImgMataList.Controls)
                {
                    // The cast expects the thumbnail column to hold only ImgPreviewItemCtrl
                    // controls.
                    ImgPreviewItemCtrl imgctrl = (ImgPreviewItemCtrl)ctrl;
                    imgctrl.ClearImg();
                }
                flp_ImgMataList.Controls.Clear();
            }
        }
        #endregion

        #region 预览与选择区域事件处理机制
        /// <summary>
        /// 刷新预览区域内容
        /// 1）清空预览区域
        /// 2）清除无关环节
        /// 3）创建缓存中没有控件
        /// 4）追加待追加控件
        /// </summary>
        private void RefreshFlp()
        {
            // Drops any thumbnails still waiting from the previous stage.
            this.refreshPreviewCtrlWaitForAddList.Clear();
            this.refreshPreviewCtrlWaitForAddList = new List<ImgPreviewItemCtrl>();
            // Detaches the shown thumbnails; they stay cached in imgPreviewItemCtrlDic.
            flp_ImgMataList.Controls.Clear();
            string key = selectedCourseLinkId;
            // A missing, null or empty entry is replaced by a fresh empty list, so the key always
            // exists below.
            if (!imgPreviewItemCtrlDic.ContainsKey(key) || imgPreviewItemCtrlDic[key] == null || imgPreviewItemCtrlDic[key].Count <= 0)
            {
                imgPreviewItemCtrlDic.Remove(key);
                imgPreviewItemCtrlDic.Add(key, new List<ImgPreviewItemCtrl>());
            }

            // Controls are created only for an empty list; otherwise the cached controls are
            // reused.
            if (!(imgPreviewItemCtrlDic[key].Count > 0))
            {
                List<LessonImgMeta> curShowImgMetaList = coursewarePresenter.GetDataByLink(key);
                createPreviewCtrlList(curShowImgMetaList);
            }
            // Queues the current stage's controls in order and releases the images of every other
            // stage's controls.
            foreach (string tempkey in imgPreviewItemCtrlDic.Keys)
            {
                List<ImgPreviewItemCtrl> temp = imgPreviewItemCtrlDic[tempkey];
                if (temp == null || temp.Count == 0)
                {
                    continue;
                }
                else if (tempkey == key)
                {
                    temp.ForEach(p => refreshPreviewCtrlWaitForAddList.Add(p));
                }
                else
                {
                    temp.ForEach(p => p.ClearImg());
                }
            }
            // The hint shows when the stage has no thumbnails, and the first batch is added right
            // away.
            showNoDataHint(this.refreshPreviewCtrlWaitForAddList.Count);
            AddPreviewCtrlToFlp();
        }

        /// <summary>
        /// 创建预览控件列表
        /// </summary>
        /// <param name="metalist"></param>
        private void createPreviewCtrlList(List<LessonImgMeta> metalist)
        {
            // Null or empty input creates nothing, so RefreshFlp then shows the no-data hint.
            if (metalist == null || metalist.Count <= 0) return;
            foreach (LessonImgMeta meta in metalist)
            {
                ImgPreviewItemCtrl itemctrl = new ImgPreviewItemCtrl(meta);
                // A click moves the highlight to this control and shows its meta in the detail
                // form, which must already exist.
                itemctrl.ItemClickCallBack += s =>
                {
                    if (selectedImgPreviewItemCtrl != null)
                    {
                        selectedImgPreviewItemCtrl.SetBodyStyle(0);
                    }
                    this._checkLessonImgDetailFrm.SetLessonMeta(s);
                    selectedImgPreviewItemCtrl = itemctrl;
                    selectedImgPreviewItemCtrl.SetBodyStyle(1);
                };
                // Fills the column width, less its left padding and a further 30 px.
                itemctrl.Width = flp_ImgMataList.Width - flp_ImgMataList.Padding.Left - 30;
                // RefreshFlp has already added this key, so each control joins the current stage's
                // cache.
                if (imgPreviewItemCtrlDic.ContainsKey(selectedCourseLinkId))
                {
                    imgPreviewItemCtrlDic[selectedCourseLinkId].Add(itemctrl);
                }
            }
        }

        /// <summary>
        /// 向预览区域增加控件
        /// </summary>
        private void AddPreviewCtrlToFlp()
        {
            // Moves up to 20 controls from the front of the queue, loading each image first. For
            // example, 45 queued controls arrive as 20, then 20 on scroll, then 5.
            if (this.refreshPreviewCtrlWaitForAddList == null || this.refreshPreviewCtrlWaitForAddList.Count == 0)
                return;
            for (int i = 0; i < addPrevewItemCtrlPerTime; i++)
            {
                if (refreshPreviewCtrlWaitForAddList.Count > 0)
                {
                    refreshPreviewCtrlWaitForAddList[0].ShowImgOrHide(true);
                    flp_ImgMataList.Controls.Add(refreshPreviewCtrlWaitForAddList[0]);
                    refreshPreviewCtrlWaitForAddList.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// Zero items puts the hint on top of the body; otherwise it is hidden and sent behind.
        /// </summary>
        private void showNoDataHint(int showtotal)
        {
            if (showtotal == 0)
            {
                InfoHintCtrl.Visible = true;
                InfoHintCtrl.BringToFront();
            }
            else
            {
                InfoHintCtrl.Visible = false;
                InfoHintCtrl.SendToBack();
            }
        }
        #endregion
        #region Designer generated code

        /// <summary>
        /// Designer container; InitializeComponent never assigns it, so Dispose's null check skips
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the container is released here; base.Dispose handles the child controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Docked controls are added last-first, so p_topBar docks at the very
        /// top, then the preview bar and the stage bar. InfoHintCtrl is added first, so it sits on
        /// top of panel_Body in the same fill area and is shown or hidden over it.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_Body = new System.Windows.Forms.Panel();
            this.Panel_View = new System.Windows.Forms.Panel();
            this.flp_ImgMataList = new System.Windows.Forms.FlowLayoutPanel();
            this.p_topBarForPreview = new System.Windows.Forms.Panel();
            this.skinLine2 = new CCWin.SkinControl.SkinLine();
            this.lbl_previewtitle = new System.Windows.Forms.Label();
            this.lbl_back = new System.Windows.Forms.Label();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.bt_close = new System.Windows.Forms.Button();
            this.btn_Cut = new System.Windows.Forms.Button();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.InfoHintCtrl = new YxFudao_PC.View.NoInfoHint();
            this.Panel_Btn = new YxFudao_PC.Component.PanelEx();
            this.coursewareStageControl = new YxFudao_PC.View.CoursewareStageControl2();
            this.panel_Body.SuspendLayout();
            this.p_topBarForPreview.SuspendLayout();
            this.p_topBar.SuspendLayout();
            this.Panel_Btn.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Body
            // 
            this.panel_Body.BackColor = System.Drawing.Color.White;
            this.panel_Body.Controls.Add(this.Panel_View);
            this.panel_Body.Controls.Add(this.flp_ImgMataList);
            this.panel_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Body.Location = new System.Drawing.Point(0, 174);
            this.panel_Body.Name = "panel_Body";
            this.panel_Body.Size = new System.Drawing.Size(800, 466);
            this.panel_Body.TabIndex = 58;
            // 
            // Panel_View
            // 
            this.Panel_View.AutoScroll = true;
            this.Panel_View.AutoScrollMinSize = new System.Drawing.Size(3, 0);
            this.Panel_View.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_View.Location = new System.Drawing.Point(150, 0);
            this.Panel_View.Name = "Panel_View";
            this.Panel_View.Size = new System.Drawing.Size(650, 466);
            this.Panel_View.TabIndex = 1;
            // 
            // flp_ImgMataList
            // 
            this.flp_ImgMataList.AutoScroll = true;
            this.flp_ImgMataList.AutoScrollMinSize = new System.Drawing.Size(3, 0);
            this.flp_ImgMataList.Dock = System.Windows.Forms.DockStyle.Left;
            this.flp_ImgMataList.Location = new System.Drawing.Point(0, 0);
            this.flp_ImgMataList.Name = "flp_ImgMataList";
            this.flp_ImgMataList.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.flp_ImgMataList.Size = new System.Drawing.Size(150, 466);
            this.flp_ImgMataList.TabIndex = 0;
            this.flp_ImgMataList.Scroll += new System.Windows.Forms.ScrollEventHandler(this.flp_ImgMataList_Scroll);
            // 
            // p_topBarForPreview
            // 
            this.p_topBarForPreview.BackColor = System.Drawing.Color.White;
            this.p_topBarForPreview.Controls.Add(this.skinLine2);
            this.p_topBarForPreview.Controls.Add(this.lbl_previewtitle);
            this.p_topBarForPreview.Controls.Add(this.lbl_back);
            this.p_topBarForPreview.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_topBarForPreview.Location = new System.Drawing.Point(0, 40);
            this.p_topBarForPreview.Name = "p_topBarForPreview";
            this.p_topBarForPreview.Size = new System.Drawing.Size(800, 40);
            this.p_topBarForPreview.TabIndex = 59;
            this.p_topBarForPreview.Visible = false;
            // 
            // skinLine2
            // 
            this.skinLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.skinLine2.BackColor = System.Drawing.Color.Transparent;
            this.skinLine2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.skinLine2.LineHeight = 1;
            this.skinLine2.Location = new System.Drawing.Point(-16, 36);
            this.skinLine2.Name = "skinLine2";
            this.skinLine2.Size = new System.Drawing.Size(816, 2);
            this.skinLine2.TabIndex = 37;
            this.skinLine2.Text = "skinLine2";
            // 
            // lbl_previewtitle
            // 
            this.lbl_previewtitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_previewtitle.AutoEllipsis = true;
            this.lbl_previewtitle.BackColor = System.Drawing.Color.White;
            this.lbl_previewtitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_previewtitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_previewtitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_previewtitle.Location = new System.Drawing.Point(150, 10);
            this.lbl_previewtitle.Name = "lbl_previewtitle";
            this.lbl_previewtitle.Size = new System.Drawing.Size(521, 21);
            this.lbl_previewtitle.TabIndex = 36;
            this.lbl_previewtitle.Text = "文件标题";
            this.lbl_previewtitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbl_back
            // 
            this.lbl_back.AutoSize = true;
            this.lbl_back.BackColor = System.Drawing.Color.White;
            this.lbl_back.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_back.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_back.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lbl_back.Location = new System.Drawing.Point(6, 13);
            this.lbl_back.Name = "lbl_back";
            this.lbl_back.Size = new System.Drawing.Size(48, 17);
            this.lbl_back.TabIndex = 35;
            this.lbl_back.Text = "〈 返回";
            this.lbl_back.Click += new System.EventHandler(this.lbl_back_Click);
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.p_topBar.Controls.Add(this.bt_close);
            this.p_topBar.Controls.Add(this.btn_Cut);
            this.p_topBar.Controls.Add(this.lbl_Title);
            this.p_topBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_topBar.Location = new System.Drawing.Point(0, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(800, 40);
            this.p_topBar.TabIndex = 56;
            this.p_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // bt_close
            // 
            this.bt_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.bt_close.BackgroundImage = YxFudao_PC.Properties.Resources.close;
            this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.Location = new System.Drawing.Point(770, 8);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(20, 20);
            this.bt_close.TabIndex = 11;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // btn_Cut
            // 
            this.btn_Cut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.btn_Cut.BackgroundImage = YxFudao_PC.Properties.Resources.screenshot;
            this.btn_Cut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Cut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Cut.FlatAppearance.BorderSize = 0;
            this.btn_Cut.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DodgerBlue;
            this.btn_Cut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cut.Location = new System.Drawing.Point(741, 8);
            this.btn_Cut.Name = "btn_Cut";
            this.btn_Cut.Size = new System.Drawing.Size(20, 20);
            this.btn_Cut.TabIndex = 10;
            this.btn_Cut.TabStop = false;
            this.btn_Cut.UseVisualStyleBackColor = false;
            this.btn_Cut.Click += new System.EventHandler(this.btn_Cut_Click);
            // 
            // lbl_Title
            // 
            this.lbl_Title.AutoEllipsis = true;
            this.lbl_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.lbl_Title.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_Title.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_Title.Location = new System.Drawing.Point(10, 8);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(360, 22);
            this.lbl_Title.TabIndex = 35;
            this.lbl_Title.Text = "文件标题";
            // 
            // InfoHintCtrl
            // 
            this.InfoHintCtrl.BackColor = System.Drawing.Color.White;
            this.InfoHintCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InfoHintCtrl.Location = new System.Drawing.Point(0, 174);
            this.InfoHintCtrl.Margin = new System.Windows.Forms.Padding(4);
            this.InfoHintCtrl.Name = "InfoHintCtrl";
            this.InfoHintCtrl.Size = new System.Drawing.Size(800, 466);
            this.InfoHintCtrl.TabIndex = 0;
            // 
            // Panel_Btn
            // 
            this.Panel_Btn.BackColor = System.Drawing.Color.White;
            this.Panel_Btn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.Panel_Btn.BorderNoneColor = System.Drawing.Color.White;
            this.Panel_Btn.BorderSideVisual = 1;
            this.Panel_Btn.BorderWidth = 1;
            this.Panel_Btn.Controls.Add(this.coursewareStageControl);
            this.Panel_Btn.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_Btn.IsRedrawBorder = true;
            this.Panel_Btn.Location = new System.Drawing.Point(0, 80);
            this.Panel_Btn.Name = "Panel_Btn";
            this.Panel_Btn.Size = new System.Drawing.Size(800, 94);
            this.Panel_Btn.TabIndex = 57;
            // 
            // coursewareStageControl
            // 
            this.coursewareStageControl.BackColor = System.Drawing.Color.Black;
            this.coursewareStageControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.coursewareStageControl.Location = new System.Drawing.Point(0, 0);
            this.coursewareStageControl.Name = "coursewareStageControl";
            this.coursewareStageControl.Size = new System.Drawing.Size(800, 94);
            this.coursewareStageControl.TabIndex = 0;
            // 
            // CourseWareViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 640);
            this.Controls.Add(this.InfoHintCtrl);
            this.Controls.Add(this.panel_Body);
            this.Controls.Add(this.Panel_Btn);
            this.Controls.Add(this.p_topBarForPreview);
            this.Controls.Add(this.p_topBar);
            this.Name = "CourseWareViewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CourseWareViewer_FormClosing);
            this.Load += new System.EventHandler(this.CourseWareViewer_Load);
            this.Shown += new System.EventHandler(this.CourseWareViewer_Shown);
            this.ParentChanged += new System.EventHandler(this.CourseWareViewer_ParentChanged);
            this.panel_Body.ResumeLayout(false);
            this.p_topBarForPreview.ResumeLayout(false);
            this.p_topBarForPreview.PerformLayout();
            this.p_topBar.ResumeLayout(false);
            this.Panel_Btn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel p_topBar;
        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.Button bt_close;
        private System.Windows.Forms.Button btn_Cut;
        private PanelEx Panel_Btn;
        private System.Windows.Forms.Panel panel_Body;
        /// <summary>
        /// Holds the visible thumbnails; RefreshFlp and AddPreviewCtrlToFlp add and clear its
        /// controls.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flp_ImgMataList;
        private System.Windows.Forms.Panel Panel_View;
        private System.Windows.Forms.Panel p_topBarForPreview;
        private System.Windows.Forms.Label lbl_previewtitle;
        private System.Windows.Forms.Label lbl_back;
        private CCWin.SkinControl.SkinLine skinLine2;
        private NoInfoHint InfoHintCtrl;
        private CoursewareStageControl2 coursewareStageControl;
        #endregion
    }
}
