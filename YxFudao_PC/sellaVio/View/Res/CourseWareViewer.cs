/*
 * Shows one courseware's images as a column of thumbnails on the left, filtered either to the
 * knowledge-point group or to one category's questions or practices, and opens a clicked thumbnail
 * in a detail pane on the right. When no image metas are supplied, Initial runs a BackgroundWorker
 * that builds the metas from courseware structures, passes them to SetMetaList on the UI thread,
 * queues LaTeX rendering work and then requests each image. SetMetaList creates the
 * imgPreviewItemCtrlDic keys and the category dropdown, AddMetaListToFlp creates one preview
 * control per meta, and ShowAndHideCw picks the first item to show. CurBtnSelectedMeta holds the
 * active filter that RefreshFlp applies. Images and whole show items leave the viewer through the
 * two callback events or through the hosting ResourceMain.
 */
using sellaVio.Class.Res;
using sellaVio.Class.TeacherFlat;
using sellaVio.View.DrawBoard;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using YxFudao_PC.Component;
using TalveLix.Log;
using sellaVio.Gui;
using System.Linq;
using YxFudao_PC;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.View;

namespace sellaVio.View.Res
{
    using AlertType = YxFudao_PC.View.AlertType;
    using ToastType = YxFudao_PC.View.ToastType;
    using ImgSelectorMode = YxFudao_PC.Component.ImgSelectorMode;

    public partial class CourseWareViewer : GuiMain
    {
        /// <summary>
        /// 缓存图片资源的后缀名
        /// </summary>
        public const string IMG_SAVE_EXTENSION = ".jpg";

        /// <summary>
        /// Prefix put in front of each category name shown in the dropdown; every lookup trims it
        /// off again, so a category "Algebra" appears as "  Algebra" in the list but is keyed as
        /// "Algebra" in imgPreviewItemCtrlDic and in CurBtnSelectedMeta.categoryVal.
        /// </summary>
        private const string SpaceString = "  ";
        /// <summary>
        /// Group key for metas that are neither questions nor practices, and the categoryVal used
        /// while the knowledge-point button is active; RefreshFlp shows every item in the group
        /// with this key without checking its image type.
        /// </summary>
        private const string Definition = "definition";

        /// <summary>
        /// The default scale of 0.8 applies when a caller passes only the image, as the
        /// answer-sending path does; the screenshot path passes the scale chosen in FrmImgSelector.
        /// </summary>
        public delegate void ImgSendHandle(Image targetImage, double scale = 0.8);
        public delegate void LessonImgShowItemSelectedHandle(LessonImgShowItem item);

        /// <summary>
        ///  发送课件到Ppt显示区域
        /// </summary>
        public event ImgSendHandle ImgSendCallBack
        {
            // Subscribing uses a compare-and-swap loop: the combined delegate is stored only if
            // _ImgSendHandle still holds the value that was read, otherwise the loop retries with
            // the newer value, so two threads subscribing at once never drop each other's handler.
            add
            {
                ImgSendHandle imgSendHandle = _ImgSendHandle;
                ImgSendHandle comparand;
                do
                {
                    comparand = imgSendHandle;
                    ImgSendHandle value2 = (ImgSendHandle)Delegate.Combine(comparand, value);
                    imgSendHandle = System.Threading.Interlocked.CompareExchange(ref _ImgSendHandle, value2, comparand);
                }
                while (imgSendHandle != comparand);
            }
            // Mirror of add: Delegate.Remove builds the reduced list and the swap retries until no
            // other thread changed the field in between; removing a handler that isn't subscribed
            // leaves the field as it was.
            remove
            {
                var imgSendHandle = _ImgSendHandle;
                ImgSendHandle comparand;
                do
                {
                    comparand = imgSendHandle;
                    var value2 = (ImgSendHandle)Delegate.Remove(comparand, value);
                    imgSendHandle = System.Threading.Interlocked.CompareExchange(ref _ImgSendHandle, value2, comparand);
                }
                while (imgSendHandle != comparand);
            }
        }
        /// <summary>
        /// Backing field for ImgSendCallBack; it is null while nobody is subscribed, which is why
        /// every raise site checks it first.
        /// </summary>
        ImgSendHandle _ImgSendHandle;
        /// <summary>/// 發送课件到支持Meta的控制器
        ///  </summary>
        public event LessonImgShowItemSelectedHandle LessonImgShowItemSelectedCallBack
        {
            // Same retrying compare-and-swap subscription as ImgSendCallBack, applied to
            // _LessonImgShowItemSelectedHandle.
            add
            {
                LessonImgShowItemSelectedHandle lessonImgShowItemSelectedHandle = _LessonImgShowItemSelectedHandle;
                LessonImgShowItemSelectedHandle comparand;
                do
                {
                    comparand = lessonImgShowItemSelectedHandle;
                    LessonImgShowItemSelectedHandle value2 = (LessonImgShowItemSelectedHandle)Delegate.Combine(comparand, value);
                    lessonImgShowItemSelectedHandle = System.Threading.Interlocked.CompareExchange(ref _LessonImgShowItemSelectedHandle, value2, comparand);
                }
                while (lessonImgShowItemSelectedHandle != comparand);
            }
            // Same retrying removal as the remove accessor of ImgSendCallBack.
            remove
            {
                var lessonImgShowItemSelectedHandle = _LessonImgShowItemSelectedHandle;
                LessonImgShowItemSelectedHandle comparand;
                do
                {
                    comparand = lessonImgShowItemSelectedHandle;
                    var value2 = (LessonImgShowItemSelectedHandle)Delegate.Remove(comparand, value);
                    lessonImgShowItemSelectedHandle = System.Threading.Interlocked.CompareExchange(ref _LessonImgShowItemSelectedHandle, value2, comparand);
                }
                while (lessonImgShowItemSelectedHandle != comparand);
            }
        }
        /// <summary>
        /// Raised only when the viewer is not embedded in _resMain and a meta other than an
        /// analysis or perfect answer is sent; null means no subscriber.
        /// </summary>
        LessonImgShowItemSelectedHandle _LessonImgShowItemSelectedHandle;
        /// <summary>
        /// 当前选中的Meta
        /// </summary>
        BtnSeletectMeta CurBtnSelectedMeta;
        /// <summary>
        /// 课件图片保存目录(相对于Env.FpelrozoAbsolutePath的路径)
        /// </summary>
        public string CoursewareImageSaveRootPath
        {
            get
            {
                // Read from SysSettingBll on each access; DownloadCwWorker_DoWork joins it with
                // imgShowItem.id to get the cache folder of one courseware.
                return SysSettingBll.g_PelrozoCoursewareImgPath;
            }
        }

        private bool IsPreviewMode
        {
            get
            {
                // True only for a viewer built with a ResourceMain that is in Preview mode; the
                // single-image constructor leaves _resMain null, so that viewer never counts as
                // preview.
                if (_resMain != null && _resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 分类总结集合
        /// </summary>
        List<string> categoryList;
        /// <summary>
        /// 课件数据     
        /// </summary>
        Courseware CurCourseware = null;
        /// <summary>
        /// 数据操作命令
        /// </summary>
        OpaqueCommand opcmd = new OpaqueCommand();
        /// <summary>
        /// 下载资源的线程
        /// </summary>
        BackgroundWorker DownloadCwWorker = new BackgroundWorker();
        /// <summary>
        /// 用于缩放大小
        /// </summary>
        ResourceMain _resMain;
        /// <summary>
        /// Dropdown of category names; InitialCombox creates it as a non-top-level form and adds it
        /// to this form's Controls, so it floats over Panel_Btn and panel_Body instead of opening a
        /// separate window.
        /// </summary>
        ItemSelectedFrm CategorySelectedFrm = null;
        /// <summary>
        /// LaTeX renderer fed through its TargetQueue; it is created only on the download path of
        /// Initial, so it stays null for a viewer opened with metas already loaded, hence the null
        /// checks in ClearAll and FormClosing.
        /// </summary>
        LatexDataMultiTask mLatexDataMutliTaskWorker;

        /// <summary>
        /// 当前显示的图片备份。
        /// </summary>
        public LessonImgShowItem imgShowItem;
        /// <summary>
        /// 查看单个图片内容的窗口。
        /// </summary>
        CheckLessonImgDetailForm _checkLessonImgDetailFrm;
        /// <summary>
        /// Maps a trimmed category name, or Definition, to the preview controls of that group.
        /// SetMetaList creates the keys and AddMetaListToFlp appends controls only under keys that
        /// already exist, so the key pass in SetMetaList has to run first.
        /// </summary>
        private Dictionary<string, List<ImgPreviewItemCtrl>> imgPreviewItemCtrlDic;
        /// <summary>
        /// Minimum width of panel_btnCategory used by btn_Category_TextChanged; the courseware
        /// constructor sets it to 145, the single-image constructor leaves it at 0.
        /// </summary>
        private int defaultCategoryLength;

        /// <summary>
        /// 构造函数。(用于非预备课表)
        /// </summary>
        /// <param name="cw"></param>
        /// <param name="resmain"></param>
        public CourseWareViewer(Courseware cw, ResourceMain resmain)
        {
            // InitializeComponent must run first: the lines below write to lbl_Title,
            // lbl_previewtitle and checkBtn_ExameOrExercise, which it creates.
            InitializeComponent();
            CurCourseware = cw;
            _resMain = resmain;
            // Every viewer starts filtered to the knowledge-point group; ShowAndHideCw may switch
            // to a category once the metas are loaded.
            CurBtnSelectedMeta = new BtnSeletectMeta(BtnSelectecdType.Definition, Definition);


            imgShowItem = new LessonImgShowItem();
            // This id also names the cache folder: DownloadCwWorker_DoWork combines it with
            // CoursewareImageSaveRootPath, so courseware 42 is cached under a "cw_42" subfolder.
            imgShowItem.id = string.Format("cw_{0}", CurCourseware.id);
            imgShowItem.showTitle = CurCourseware.name;
            imgShowItem.type = LessonImgShowItem.ShowItemType.PPT;
            imgShowItem.dataItem = new CSItem();
            imgShowItem.dataItem.id = CurCourseware.id;
            imgShowItem.dataItem.type = 2;
            imgShowItem.dataItem.name = CurCourseware.name;

            this.lbl_Title.Text = imgShowItem.showTitle;
            this.lbl_previewtitle.Text = imgShowItem.showTitle;
            // Equals the designer width of panel_btnCategory, so the category button never shrinks
            // below its starting size.
            this.defaultCategoryLength = 145;

            //preview下没有该切换类型
            checkBtn_ExameOrExercise.Visible=false;

            Initial();

            // Only this constructor calls LatexBll.Inital; the single-image constructor does not.
            LatexBll.Inital();
        }


        /// <summary>
        /// 用于单图片数据的显示
        /// </summary>
        /// <param name="showitem"></param>
        public CourseWareViewer(LessonImgShowItem showitem)
        {
            InitializeComponent();
            // Used when the caller already has a show item; Initial shows its metas directly when
            // there are any. With CurCourseware null, DownloadCwWorker_DoWork never builds metas
            // for this viewer and only calls SetMetaList.
            this.imgShowItem = showitem;
            CurCourseware = null;
            _resMain = null;
            CurBtnSelectedMeta = new BtnSeletectMeta(BtnSelectecdType.Definition, Definition);
            this.lbl_Title.Text = imgShowItem.showTitle;
            // With no ResourceMain to dock into, this viewer is centred on the screen.
            this.StartPosition = FormStartPosition.CenterScreen;
            Initial();
        }

        /// <summary>
        /// Left empty; all setup runs in the constructors through Initial.
        /// </summary>
        private void CourseWareViewer_Load(object sender, EventArgs e)
        {

        }
        #region 逻辑初始化及监听事件
        private void CourseWareViewer_Shown(object sender, EventArgs e)
        {
            // Repaints right away and takes the focus once the form is first shown.
            this.Refresh();
            this.Focus();
        }

        /// <summary>
        /// 资源清理
        /// </summary>
        public void ClearAll()
        {
            // Cancels the LaTeX tasks and a running download, disposes the worker, then disposes
            // and clears every image meta, so imgShowItem is left with an empty metas list.
            if (mLatexDataMutliTaskWorker != null)
            {
                mLatexDataMutliTaskWorker.CancelAllTask();
            }
            if (DownloadCwWorker != null)
            {
                // CancelAsync only sets CancellationPending; DoWork checks it between image
                // requests and after the wait in RunLocalPaintWork, so a request already in
                // progress still runs to its end.
                if (DownloadCwWorker.IsBusy)
                {
                    DownloadCwWorker.CancelAsync();
                }
            }
            DownloadCwWorker.Dispose();

            if (imgShowItem != null && imgShowItem.imgMetaList != null)
            {
                foreach (LessonImgMeta meta in imgShowItem.imgMetaList)
                {
                    meta.Dispose();
                }
                imgShowItem.imgMetaList.Clear();
            }
        }
        /// <summary>
        /// 窗口显示时执行的初始化动作
        /// </summary>     
        private void Initial()
        {
            // Preview mode swaps the blue title bar for the white bar with the back label; both
            // are docked Top, so the docking layout moves Panel_Btn by the height of the hidden
            // bar.
            if (IsPreviewMode)
            {
                p_topBar.Visible = false;
                p_topBarForPreview.Visible = true;
            }

            // Created before InitialCombox and before any SetMetaList call, because both ways of
            // filling the list below write into it.
            imgPreviewItemCtrlDic = new Dictionary<string, List<ImgPreviewItemCtrl>>();
            InitialCombox();
            // A show item without metas starts the background fetch; one that already has metas is
            // displayed at once on this thread.
            if (imgShowItem == null || imgShowItem.imgMetaList == null || imgShowItem.imgMetaList.Count == 0)
            {
                // Created before the worker starts, because RunOnlineImgPaintWork and
                // RunLocalPaintWork enqueue into it from the worker thread.
                mLatexDataMutliTaskWorker = new LatexDataMultiTask(null);
                DownloadCwWorker.DoWork += new DoWorkEventHandler(DownloadCwWorker_DoWork);
                DownloadCwWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DownloadCwWorker_RunWorkCompleted);
                // Required so that CancelAsync from ClearAll and from the FormClosing handler is
                // allowed.
                DownloadCwWorker.WorkerSupportsCancellation = true;

                if (!DownloadCwWorker.IsBusy)
                {
                    // The loading layer covers panel_Body until SetMetaList hides it after the
                    // list is built.
                    opcmd.ShowOpaqueLayer(panel_Body, 150, true, "正在获取讲义...");
                    DownloadCwWorker.RunWorkerAsync();
                }
            }
            else
            {
                this.SetMetaList();
            }
            //初始化显示无课提示层
            InfoHintCtrl.Visible = false;
            // RefreshFlp shows this hint with a message for the current mode only when a category
            // filter leaves no item visible; the image is set once here.
            this.InfoHintCtrl.SetShowImg(YxFudao_PC.Properties.Resources.无例题);
            this.InfoHintCtrl.InfoShow = "";
        }
        /// <summary>
        /// 初始化下拉菜单
        /// </summary>
        private void InitialCombox()
        {
            // The dropdown is 1.5 times the width of btn_Category, 217 pixels at the designer
            // width of 145, with rows 38 pixels high.
            CategorySelectedFrm = new ItemSelectedFrm();
            CategorySelectedFrm.ItemForeColor = Color.FromArgb(255, 51, 51, 51);
            CategorySelectedFrm.ItemOverForeColor = Color.FromArgb(110, 115, 121);
            CategorySelectedFrm.ItemHeight = 38;
            CategorySelectedFrm.Size = new Size((int)(btn_Category.Width * 1.5), 38);
            CategorySelectedFrm.HideAfterClickItem = true;
            CategorySelectedFrm.IsKeepSelectedBackColor = false;
            CategorySelectedFrm.ItemOverColor = Color.FromArgb(209, 237, 249);
            CategorySelectedFrm.LeftPadding = 0;
            CategorySelectedFrm.TxtAlign = ContentAlignment.MiddleLeft;
            CategorySelectedFrm.ItemFont = new Font("宋体", 14, FontStyle.Regular, GraphicsUnit.Pixel);
            // TopLevel must be false before the form can be added to this.Controls below.
            CategorySelectedFrm.TopLevel = false;
            CategorySelectedFrm.ClearItems();
            CategorySelectedFrm.BringToFront();
            CategorySelectedFrm.Visible = false;
            // CategorySelectedFrm_SelectedItem reads the clicked text from its sender argument.
            CategorySelectedFrm.ItemClickHandler += new EventHandler(CategorySelectedFrm_SelectedItem);
            CategorySelectedFrm.VisibleChanged += CategorySelectedFrm_VisibleChanged;

            // Placed 2 pixels below panel_btnCategory in form coordinates: with the designer
            // layout that is X 134 and Y 80 + 43 + 2 = 125. btn_Category_Click recomputes the spot
            // each time the list opens, so it follows Panel_Btn when the top bars change.
            this.CategorySelectedFrm.Location = new Point(panel_btnCategory.Location.X, this.Panel_Btn.Location.Y + panel_btnCategory.Bottom + 2);
            this.Controls.Add(CategorySelectedFrm);
        }

        void CategorySelectedFrm_VisibleChanged(object sender, EventArgs e)
        {
            // The arrow points up while the list is open; on closing it goes back to the down
            // image of the current mode, which differs between the knowledge-point mode and the
            // category modes.
            if (CategorySelectedFrm.Visible)
            {
                this.pic_arrow.Image = YxFudao_PC.Properties.Resources.up_copy;
            }
            else
            {
                if (CurBtnSelectedMeta.selectedType == BtnSelectecdType.Definition)
                {
                    this.pic_arrow.Image = YxFudao_PC.Properties.Resources.down;
                }
                else
                {
                    pic_arrow.Image = YxFudao_PC.Properties.Resources.down_copy;
                }

            }
        }

        void CategorySelectedFrm_SelectedItem(object sender, EventArgs e)
        {
            // The selected item text arrives as sender; ShowAndHideCw also calls this method
            // directly with a space-prefixed category name and null EventArgs.
            string selectedVal = (string)sender;
            if (string.IsNullOrEmpty(selectedVal))
            {
                return;
            }
            // Trimming turns the dropdown text back into the dictionary key, for example "
            // Algebra" into "Algebra".
            selectedVal = selectedVal.Trim();
            // GetCheckBtnType also records a statistics event when hosted in Preview or DrawBoard
            // mode, so each category pick is logged.
            this.CurBtnSelectedMeta.selectedType = GetCheckBtnType();
            this.CurBtnSelectedMeta.categoryVal = selectedVal;
            // Changing the text fires btn_Category_TextChanged, which resizes panel_btnCategory to
            // fit the new label.
            this.btn_Category.Text = string.Format("考法:{0}", selectedVal);

            RefreshFlp();
        }

        /// <summary>
        ///  获取课件数据并显示在集合中
        /// </summary>
        private void SetMetaList()
        {
            // Marshals to the UI thread with the blocking Invoke, so the worker waits here until
            // the list is built before it moves on to LaTeX and image work.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    SetMetaList();
                });
                return;
            }
            // Returns without building anything when there are no metas.
            if (imgShowItem.imgMetaList == null || imgShowItem.imgMetaList.Count == 0)
            {
                return;
            }
            // categoryList is rebuilt on every call, while dictionary keys are only ever added, so
            // a repeated call keeps the groups that already exist.
            categoryList = new List<string>();
            imgShowItem.imgMetaList.ForEach((p) =>
            {
                var defkey = Definition;
                // Only questions and practices get their own category group; every other meta type
                // falls under the Definition key. Names are compared after trimming: categories
                // "A", "A " and "B" give list entries "  A" and "  B" and keys "A" and "B".
                if (p.m_eImgType == LessonImgType.Question || p.m_eImgType == LessonImgType.Practice)
                {
                    string key = SpaceString + p.CategoryStr;
                    if (!categoryList.Exists((v) =>
                    {
                        return v.Trim() == p.CategoryStr.Trim();
                    }))
                    {
                        categoryList.Add(key);
                    }
                    defkey = key.Trim();
                }

                if (!imgPreviewItemCtrlDic.ContainsKey(defkey))
                {
                    imgPreviewItemCtrlDic.Add(defkey, new List<ImgPreviewItemCtrl>());
                }
            });
            List<Object> objList = new List<object>();
            // The dropdown is filled only when at least one category exists, and it receives the
            // space-prefixed names.
            if (categoryList.Count > 0)
            {
                objList.AddRange(categoryList);
                CategorySelectedFrm.AddItems(objList, true);
            }
            // Order matters: the controls must exist and be registered before ShowAndHideCw
            // selects the first item and RefreshFlp shows its group.
            AddMetaListToFlp(imgShowItem.imgMetaList);
            ShowAndHideCw();
            opcmd.HideOpaqueLayer();
            // Lets the UI repaint at once, since this may run inside an Invoke while the worker
            // thread waits.
            Application.DoEvents();
        }
        #endregion

        #region Asynchronous load image meta data.
        /// <summary>
        /// Left empty; the UI is updated from within DoWork through SetMetaList.
        /// </summary>
        void DownloadCwWorker_RunWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
        /// <summary>
        /// 下载资源的动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DownloadCwWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The cache folder of this courseware, the configured root joined with a name such as
            // "cw_42"; it is created only when metas are built from the courseware.
            string savedir = Path.Combine(CoursewareImageSaveRootPath, imgShowItem.id);

            // Metas are built from the courseware only once, when a courseware exists and no list
            // has been loaded yet.
            if (CurCourseware != null && imgShowItem.imgMetaList == null)
            {
                FileHelper.CreateDir(savedir);
                // Chinese and English choose between local painting and online images by whether
                // the LaTeX config loaded; every other subject always uses RunOnlineImgPaintWork.
                if (CurCourseware.eSubject == Subject.CHINESE || CurCourseware.eSubject == Subject.ENGLISH)
                {
                    if (Global.g_IsMathLatexConfigLoadSuccess)
                    {
                        // 语文资源没有使用Latex，使用本地合成。
                        RunLocalPaintWork(savedir);
                    }
                    else
                    {
                        //由于线上已经上传带文字的完成型PNG图片，资源需要从线上获取
                        RunOnlineImgPaintWork(savedir);
                    }
                }
                else
                {
                    RunOnlineImgPaintWork(savedir);
                }
            }
            else
            {
                //文件存在，则直接从本地加载图片
                this.SetMetaList();
            }

            //执行课程讲义图片的下载

            List<LessonImgMeta> downloadlist = new List<LessonImgMeta>();
            // Analysis images go into the list first and main images after, and the loop below
            // walks it backwards: metas M1 and M2, with M1's analysis A1, give [A1, M1, M2] and
            // the request order M2, M1, A1, so main images are requested before analyses.
            imgShowItem.imgMetaList.ForEach((p) =>
            {
                if (p.relatedAnalysisMeta != null)
                {
                    downloadlist.Add(p.relatedAnalysisMeta);
                }
            });

            imgShowItem.imgMetaList.ForEach((p) =>
            {
                downloadlist.Add(p);
            });


            // The loop stops before the next item once ClearAll or FormClosing has set
            // CancellationPending.
            for (int i = downloadlist.Count - 1; i >= 0 && !DownloadCwWorker.CancellationPending; i--)
            {
                LessonImgMeta meta = downloadlist[i];
                // Metas already flagged as being saved to local storage are skipped instead of
                // requested again.
                if (meta.m_bSaveingImgToLocal)
                {
                    continue;
                }

                meta.GetImage();
            }

        }
        /// <summary>
        /// Builds the metas from the courseware structures, shows them at once through SetMetaList,
        /// and only then parses each question string into LaTeX data, so the thumbnails appear
        /// before any rendering work is queued.
        /// </summary>
        private void RunOnlineImgPaintWork(string savedir)
        {
            //执行课件数据转换为图片的获取的动作
            imgShowItem.imgMetaList = CoursewareBll.ParseListFromCoursewareStruct(CoursewareBll.GetCoursewareStructs(CurCourseware.id, savedir, IMG_SAVE_EXTENSION));
            // Resetting the index makes ShowAndHideCw select the first meta.
            imgShowItem.curShowIndex = 0;
            // Each meta and its analysis take the courseware subject before display and rendering.
            imgShowItem.imgMetaList.ForEach(p =>
            {
                p.eSubject = this.CurCourseware.eSubject;
                if (p.relatedAnalysisMeta != null)
                {
                    p.relatedAnalysisMeta.eSubject = this.CurCourseware.eSubject;
                }
            });
            //数据显示在集合上
            SetMetaList();
            List<LatexData> allImgLatexData = new List<LatexData>();
            imgShowItem.imgMetaList.ForEach(p =>
            {
                if (!string.IsNullOrEmpty(p.m_QuestionKbStr))
                {
                    // Parsed data is kept on the meta and also gathered into one list, so the
                    // whole courseware is queued to the renderer together.
                    p.mLatexDataList = LatexBll.GetLatexDataList(p.m_QuestionKbStr, LatexBll.textFont);
                    allImgLatexData.AddRange(p.mLatexDataList);
                }

                if (p.relatedAnalysisMeta != null && !string.IsNullOrEmpty(p.relatedAnalysisMeta.m_QuestionKbStr))
                {
                    p.relatedAnalysisMeta.mLatexDataList = LatexBll.GetLatexDataList(p.relatedAnalysisMeta.m_QuestionKbStr, LatexBll.textFont);
                    allImgLatexData.AddRange(p.relatedAnalysisMeta.mLatexDataList);
                }

            });
            if (allImgLatexData.Count > 0)
            {
                allImgLatexData.ForEach(p =>
                {
                    mLatexDataMutliTaskWorker.TargetQueue.Enqueue(p);
                });
                // Chinese and English run the renderer with three threads, other subjects with
                // one; on this online path Chinese and English only arrive when the LaTeX config
                // failed to load.
                if (CurCourseware.eSubject == Subject.CHINESE || CurCourseware.eSubject == Subject.ENGLISH)
                {
                    mLatexDataMutliTaskWorker.ThrNum = 3;
                }
                else
                {
                    mLatexDataMutliTaskWorker.ThrNum = 1;
                }
                // Started only when something was queued; a courseware without question strings
                // leaves the renderer idle.
                mLatexDataMutliTaskWorker.Start(null);
            }
        }
        /// <summary>
        /// Same steps as RunOnlineImgPaintWork, except that the LaTeX strings are parsed before
        /// SetMetaList shows the list, and a failure while parsing one meta is caught so the
        /// remaining metas are still processed.
        /// </summary>
        private void RunLocalPaintWork(string savedir)
        {
            // If the LaTeX config has not loaded yet, this waits one second once and returns when
            // cancellation was requested in that time; otherwise it goes on whether or not the
            // config has loaded.
            if (!Global.g_IsMathLatexConfigLoadSuccess)
            {
                Thread.Sleep(1000);
                if (DownloadCwWorker.CancellationPending)
                {
                    return;
                }
            }

            List<LatexData> allImgLatexData = new List<LatexData>();
            //执行课件数据转换为图片的获取的动作
            imgShowItem.imgMetaList = CoursewareBll.ParseListFromCoursewareStruct(CoursewareBll.GetCoursewareStructs(CurCourseware.id, savedir, IMG_SAVE_EXTENSION));
            imgShowItem.curShowIndex = 0;
            imgShowItem.imgMetaList.ForEach(p =>
            {
                p.eSubject = this.CurCourseware.eSubject;
                if (p.relatedAnalysisMeta != null)
                {
                    p.relatedAnalysisMeta.eSubject = this.CurCourseware.eSubject;
                }

                // An exception in either parse is caught here; if the first parse throws, the
                // analysis of that meta is not parsed either.
                try
                {
                    if (!string.IsNullOrEmpty(p.m_QuestionKbStr))
                    {
                        p.mLatexDataList = LatexBll.GetLatexDataList(p.m_QuestionKbStr, LatexBll.textFont);
                        allImgLatexData.AddRange(p.mLatexDataList);
                    }

                    if (p.relatedAnalysisMeta != null && !string.IsNullOrEmpty(p.relatedAnalysisMeta.m_QuestionKbStr))
                    {
                        p.relatedAnalysisMeta.mLatexDataList = LatexBll.GetLatexDataList(p.relatedAnalysisMeta.m_QuestionKbStr, LatexBll.textFont);
                        allImgLatexData.AddRange(p.relatedAnalysisMeta.mLatexDataList);
                    }
                }
                catch { }

            });

            //数据显示在集合上
            SetMetaList();

            // The thread count follows the same subject rule as in RunOnlineImgPaintWork.
            if (allImgLatexData.Count > 0)
            {
                allImgLatexData.ForEach(p =>
                {
                    mLatexDataMutliTaskWorker.TargetQueue.Enqueue(p);
                });
                if (CurCourseware.eSubject == Subject.CHINESE || CurCourseware.eSubject == Subject.ENGLISH)
                {
                    mLatexDataMutliTaskWorker.ThrNum = 3;
                }
                else
                {
                    mLatexDataMutliTaskWorker.ThrNum = 1;
                }
                mLatexDataMutliTaskWorker.Start(null);
            }

        }
        #endregion

        #region PPT 相关功能

        /// <summary>
        /// 更新指定Meta的可见性
        /// </summary>
        /// <param name="meta"></param>
        private void RefreshSingleMeta(LessonImgMeta meta)
        {
            // Marshals to the UI thread, but skips the marshalling once the form is disposed.
            if (InvokeRequired && !IsDisposed)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    RefreshSingleMeta(meta);
                });
                return;
            }
            if (meta == null)
            {
                return;
            }
            // Controls are matched by reference inside the group of the meta's trimmed category; a
            // meta whose category is not a key is ignored.
            string key = meta.CategoryStr.Trim();
            if (imgPreviewItemCtrlDic.ContainsKey(key))
            {
                var itemctrl = imgPreviewItemCtrlDic[key].Find((p) => p.curMeta == meta);
                if (itemctrl != null)
                {
                    SetImgPrivewItemVisible(itemctrl);
                }
            }
        }
        /// <summary>
        /// 根据指定的元数据内容，得到展示的面板
        /// </summary>
        /// <param name="meta"></param>
        /// <returns></returns>
        private ImgPreviewItemCtrl GetPreviewItemBymeta(LessonImgMeta meta)
        {
            // Returns null for a null meta, for a category that is not a dictionary key, or for a
            // meta that has no control in its group.
            if (meta == null)
            {
                return null;
            }
            string key = meta.CategoryStr.Trim();
            if (imgPreviewItemCtrlDic.ContainsKey(key))
            {
                var itemctrl = imgPreviewItemCtrlDic[key].Find((p) => p.curMeta == meta);
                if (itemctrl != null)
                {
                    return itemctrl;
                }
            }
            return null;
        }
        /// <summary>
        /// 执行刷新流程资源面板
        /// </summary>
        private void RefreshFlp()
        {
            // Walks every group: the group whose key equals the trimmed categoryVal is shown
            // according to the mode, all others are hidden, and showtotal counts how many items
            // end up visible.
            int showtotal = 0;
            foreach (var key in this.imgPreviewItemCtrlDic.Keys)
            {
                List<ImgPreviewItemCtrl> showlist = imgPreviewItemCtrlDic[key];
                if (showlist != null && showlist.Count != 0)
                {
                    if (key == CurBtnSelectedMeta.categoryVal.Trim())
                    {
                        showlist.ForEach(
                            (p) =>
                            {
                                // The Definition group shows everything. In a category group only
                                // items of the mode's type show: with 2 questions and 1 practice
                                // in "Algebra", CategoryQuestion shows 2 and CategoryPractice
                                // shows 1.
                                if (key == Definition)
                                {
                                    p.ShowImgOrHide(true);
                                    showtotal++;
                                }
                                else
                                {
                                    if (p.curMeta.m_eImgType == LessonImgType.Question && CurBtnSelectedMeta.selectedType == BtnSelectecdType.CategoryQuestion)
                                    {
                                        p.ShowImgOrHide(true);
                                        showtotal++;
                                    }
                                    else if (p.curMeta.m_eImgType == LessonImgType.Practice && CurBtnSelectedMeta.selectedType == BtnSelectecdType.CategoryPractice)
                                    {
                                        p.ShowImgOrHide(true);
                                        showtotal++;
                                    }
                                    else
                                    {
                                        p.ShowImgOrHide(false);
                                    }

                                }

                                // Controls enter flp_ImgMataList only when their group is first
                                // selected, hidden ones included; AddMetaListToFlp clears the
                                // panel, so this is where they are added back.
                                if (!flp_ImgMataList.Contains(p))
                                {
                                    flp_ImgMataList.Controls.Add(p);
                                    Console.WriteLine(string.Format("资源图片{0},远端url:{1}", p.curMeta.id, p.curMeta.m_sUrl));
                                    Console.WriteLine(string.Format("资源图片{0},本地url:{1}", p.curMeta.id, p.curMeta.m_bSaveingImgToLocal));
                                }

                            });
                    }
                    else
                    {
                        showlist.ForEach((p) => { p.ShowImgOrHide(false); });
                    }
                }
            }
            // With nothing visible, the hint shows a message for the current mode; in Definition
            // mode no message is set and the hint keeps its previous state.
            if (showtotal == 0)
            {
                if (CurBtnSelectedMeta.selectedType == BtnSelectecdType.CategoryQuestion)
                {
                    this.InfoHintCtrl.InfoShow = "该考法没有例题";
                    this.InfoHintCtrl.Visible = true;
                    this.InfoHintCtrl.BringToFront();
                }
                else if (CurBtnSelectedMeta.selectedType == BtnSelectecdType.CategoryPractice)
                {
                    this.InfoHintCtrl.InfoShow = "该考法没有习题";
                    this.InfoHintCtrl.Visible = true;
                    this.InfoHintCtrl.BringToFront();
                }
                else if (CurBtnSelectedMeta.selectedType == BtnSelectecdType.CategoryHomework)
                {
                    this.InfoHintCtrl.InfoShow = "该考法没有作业";
                    this.InfoHintCtrl.Visible = true;
                    this.InfoHintCtrl.BringToFront();
                }
            }
            else
            {
                // Once items are visible, the hint is hidden and sent behind panel_Body, since
                // both are docked Fill over the same area.
                if (this.InfoHintCtrl.Visible)
                {
                    this.InfoHintCtrl.Visible = false;
                    this.InfoHintCtrl.SendToBack();
                }
            }
        }
        /// <summary>
        /// 把metalist元素添加到Flp
        /// 
        /// </summary>
        /// <param name="metalist"></param>
        /// <param name="isclearall"></param>
        private void AddMetaListToFlp(List<LessonImgMeta> metalist, bool isclearall = true)
        {
            // Marshals to the UI thread like SetMetaList; the repeated call passes only metalist,
            // so isclearall takes its default of true.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    AddMetaListToFlp(metalist);
                });
                return;
            }
            if (isclearall)
            {
                this.flp_ImgMataList.Controls.Clear();
            }
            foreach (var meta in metalist)
            {
                // Only knowledge points, practices and questions get a thumbnail; other meta types
                // get none.
                if (meta.m_eImgType == LessonImgType.KnowledgePoint || meta.m_eImgType == LessonImgType.Practice || meta.m_eImgType == LessonImgType.Question)
                {
                    ImgPreviewItemCtrl itemctrl = new ImgPreviewItemCtrl(meta);
                    // One detail form is shared by all thumbnails: the first click creates it
                    // docked in Panel_View, and later clicks only load the new meta into it.
                    itemctrl.ItemClickCallBack += (s) =>
                    {
                        if (_checkLessonImgDetailFrm == null)
                        {
                            CheckLessonImgDetailForm.ShowMode mode = CheckLessonImgDetailForm.ShowMode.HideTop;
                            // The detail form is created in HideTopAndPreview mode for a Preview
                            // host and in HideTop mode otherwise.
                            if (_resMain != null && _resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview)
                            {
                                mode = CheckLessonImgDetailForm.ShowMode.HideTopAndPreview;
                            }
                            _checkLessonImgDetailFrm = new CheckLessonImgDetailForm(mode);
                            _checkLessonImgDetailFrm.ShowAndHideTopBar(false);

                            _checkLessonImgDetailFrm.Dock = DockStyle.Fill;
                            _checkLessonImgDetailFrm.Visible = false;
                            _checkLessonImgDetailFrm.ItemSendClickCallBack += new CheckLessonImgDetailForm.LessonImgDetailItemClickHandle(_checkLessonImgDetailFrm_ItemSendClickCallBack);
                            this.Panel_View.Controls.Add(_checkLessonImgDetailFrm);
                        }

                        if (_checkLessonImgDetailFrm != null)
                        {
                            _checkLessonImgDetailFrm.SetLessonMeta(s);
                        }


                        // Highlights the clicked thumbnail and clears the previous highlight,
                        // unless the same thumbnail was clicked again, then records it as the
                        // current selection.
                        itemctrl.SetBodyStyle(1);
                        if (CurBtnSelectedMeta.curSelectPreviewItem != null)
                        {
                            if (CurBtnSelectedMeta.curSelectPreviewItem != itemctrl)
                            {
                                CurBtnSelectedMeta.curSelectPreviewItem.SetBodyStyle(0);
                            }
                        }
                        CurBtnSelectedMeta.curSelectPreviewItem = itemctrl;
                    };
                    // Fits the thumbnail inside the column: with the designer width 150 and left
                    // padding 8 it is 150 - 8 - 30 = 112 pixels wide.
                    itemctrl.Width = flp_ImgMataList.Width - flp_ImgMataList.Padding.Left - 30;
                    // Starts hidden; RefreshFlp decides its visibility from the active filter.
                    itemctrl.ShowImgOrHide(false);

                    // Registered only under a key that SetMetaList created; RefreshFlp and
                    // GetPreviewItemBymeta only see registered controls.
                    if (imgPreviewItemCtrlDic.ContainsKey(meta.CategoryStr.Trim()))
                    {
                        imgPreviewItemCtrlDic[meta.CategoryStr.Trim()].Add(itemctrl);
                    }

                    // If this meta is the one ShowAndHideCw selected, the new control becomes the
                    // selected preview item.
                    if (meta == CurBtnSelectedMeta.curSeletectMeta)
                    {
                        CurBtnSelectedMeta.curSelectPreviewItem = itemctrl;
                    }
                }
            }
        }

        /// <summary>
        /// Handles a send request from the detail form: analysis and perfect-answer images are sent
        /// as bitmaps through ImgSendCallBack after the user confirms, while any other meta selects
        /// the whole show item at that meta's position.
        /// </summary>
        void _checkLessonImgDetailFrm_ItemSendClickCallBack(LessonImgMeta meta)
        {

            if (meta.m_eImgType == LessonImgType.Analysis || meta.m_eImgType == LessonImgType.PerfectAnswer)
            {
                //需要检查图片已经下载成功
                if (!File.Exists(meta.m_sLocalSaveFullPath))
                {
                    // Sending needs the image file on disk; while it is missing the user gets a
                    // warning toast and nothing is sent.
                    ToastShowControl.ShowToast(ToastType.Warning, "图片还未下载成功，请稍后操作!", this);
                    return;
                }
                string alertintro = "请确认是否要将题目解答发送给学生!";
                if (meta.m_eImgType == LessonImgType.PerfectAnswer)
                {
                    alertintro = "请确认是否将优秀解答发送到课堂!";
                }
                FrmAlert alertfrm = new FrmAlert(AlertType.YesOrNo, "发送解答", alertintro, "确认", "取消");
                // The work runs only if the user confirms; with no ImgSendCallBack subscriber,
                // confirming does nothing.
                alertfrm.YesHandler = alertfrm.YesHandler + new EventHandler((s, r) =>
                    {
                        if (_ImgSendHandle != null)
                        {
                            string filepath = meta.m_sLocalSaveFullPath;
                            // The file is read into memory and the Bitmap is built from that
                            // stream; a null stream skips the send with no message, while an
                            // exception from decoding or from the handler shows a failure alert.
                            MemoryStream stream = FileHelper.ReadTargetFileToStream(filepath);
                            if (stream != null)
                            {
                                try
                                {
                                    System.Drawing.Bitmap bm = new System.Drawing.Bitmap(stream);
                                    // Called with one argument, so the handler receives the
                                    // default scale of 0.8.
                                    _ImgSendHandle(bm);
                                    // After sending, an embedded viewer stays visible inside
                                    // ResourceMain, while a standalone one hides.
                                    if (this.Parent == _resMain && _resMain != null)
                                    {
                                        this.Visible = true;
                                    }
                                    else
                                    {
                                        this.Visible = false;
                                    }
                                }
                                catch
                                {
                                    FrmAlert toastfrm = new FrmAlert(AlertType.Toast, "失败提示", "发送图片异常，请稍后重试");
                                    toastfrm.ShowDialog();
                                }
                            }
                        }
                    });
                alertfrm.ShowDialog();

            }
            else //已经经过转换后的图片
            {
                if (imgShowItem == null || imgShowItem.imgMetaList == null || imgShowItem.imgMetaList.Count == 0)
                {
                    return;
                }
                // FindIndex returns -1 when no meta has this id; that and any out-of-range value
                // fall back to the first meta.
                imgShowItem.curShowIndex = imgShowItem.imgMetaList.FindIndex(p => p.id == meta.id);
                if (imgShowItem.curShowIndex < 0 || imgShowItem.curShowIndex > imgShowItem.imgMetaList.Count - 1)
                {
                    imgShowItem.curShowIndex = 0;
                }

                // Embedded in ResourceMain, the host receives the item, this viewer is removed
                // from the host's controls and the host is hidden. Standalone, the event is raised
                // and DialogResult is set to OK, which ends the modal loop when the viewer was
                // opened with ShowDialog.
                if (this.Parent == _resMain && _resMain != null)
                {
                    _resMain.SelectedLessonImgShowItem(imgShowItem, this);
                    _resMain.Controls.Remove(this);
                    _resMain.Visible = false;
                }
                else
                {
                    if (_LessonImgShowItemSelectedHandle != null)
                        _LessonImgShowItemSelectedHandle(imgShowItem);

                    this.DialogResult = DialogResult.OK;
                }
                // Both branches end with the viewer hidden.
                this.Visible = false;
            }
        }
        /// <summary>
        /// 根据情况，显示单个ItemCtrl
        /// </summary>
        /// <param name="itemctrl"></param>
        private void SetImgPrivewItemVisible(ImgPreviewItemCtrl itemctrl)
        {
            // Decides one thumbnail's visibility: in Definition mode only knowledge points show;
            // in any other mode an item shows when its trimmed category equals categoryVal,
            // whatever its question or practice type, whereas RefreshFlp also checks the type.
            if (itemctrl == null)
            {
                return;
            }

            if (CurBtnSelectedMeta.selectedType == BtnSelectecdType.Definition)
            {
                if (itemctrl.curMeta.m_eImgType == LessonImgType.KnowledgePoint)
                {
                    itemctrl.ShowImgOrHide(true);
                }
                else
                {
                    itemctrl.ShowImgOrHide(false);
                }
            }
            else
            {
                if (CurBtnSelectedMeta.categoryVal.Trim() == itemctrl.curMeta.CategoryStr.Trim())
                {
                    itemctrl.ShowImgOrHide(true);
                }
                else
                {
                    itemctrl.ShowImgOrHide(false);
                }
            }
        }


        /// <summary>
        /// 顯示或隱藏Cw
        /// </summary>
        /// <param name="show"></param>
        public void ShowAndHideCw(bool show = true)
        {

            // The meta to select is curShowIndex - 1 when that index is positive, otherwise the
            // first: index 3 selects imgMetaList[2], while 0 and 1 both select imgMetaList[0].
            int seletedindex = 0;
            if (imgShowItem.curShowIndex > 0)
            {
                seletedindex = imgShowItem.curShowIndex - 1;
            }

            // An empty list or an index past the end selects nothing, but the dropdown width is
            // still adjusted at the end.
            if (seletedindex < imgShowItem.imgMetaList.Count && seletedindex >= 0)
            {
                var seletedmeta = imgShowItem.imgMetaList[seletedindex];
                CurBtnSelectedMeta.curSeletectMeta = seletedmeta;
                // A knowledge point acts like a click on the knowledge-point button, which also
                // records that button's statistics event.
                if (seletedmeta.m_eImgType == LessonImgType.KnowledgePoint)
                {
                    //相当于单击知识点            
                    this.btn_Definition_Click(null, null);
                }
                else
                {
                    // A question or practice enters the category view as if its dropdown entry had
                    // been picked: the space-prefixed name goes through
                    // CategorySelectedFrm_SelectedItem, which trims it, sets the button text and
                    // refreshes the column.
                    checkBtn_ExameOrExercise.Visible = true;
                    CurBtnSelectedMeta.selectedType = this.GetCheckBtnType();
                    CurBtnSelectedMeta.categoryVal = SpaceString + seletedmeta.CategoryStr;
                    CategorySelectedFrm_SelectedItem(CurBtnSelectedMeta.categoryVal, null);
                    this.SetBtnUI(this.btn_Definition, 0);
                    this.SetBtnUI(this.btn_Category, 1);
                }
                // Moves the highlight from the old preview item to the one that shows this meta;
                // if the meta has no registered control, nothing stays highlighted.
                if (CurBtnSelectedMeta.curSelectPreviewItem != null)
                {
                    CurBtnSelectedMeta.curSelectPreviewItem.SetBodyStyle(0);
                }
                CurBtnSelectedMeta.curSelectPreviewItem = GetPreviewItemBymeta(seletedmeta);
                if (CurBtnSelectedMeta.curSelectPreviewItem != null)
                {
                    CurBtnSelectedMeta.curSelectPreviewItem.Select();
                    CurBtnSelectedMeta.curSelectPreviewItem.SetSelected();
                    CurBtnSelectedMeta.curSelectPreviewItem.SetBodyStyle(1);
                }
            }

            // AdjustShowWidth runs whether or not a meta was selected.
            CategorySelectedFrm.AdjustShowWidth();
        }
        #endregion

        #region 按钮点击事件

        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_close_Click(object sender, EventArgs e)
        {
            // Embedded in ResourceMain, closing detaches the viewer from the host and closes the
            // form; standalone, the viewer only hides. The designer gives bt_close
            // DialogResult.OK, so a modally shown viewer also ends its dialog with OK.
            if (this.Parent == _resMain && _resMain != null)
            {
                _resMain.Controls.Remove(this);

                this.Close();
            }
            else
            {
                this.Visible = false;
            }
        }

        /// <summary>
        /// 按钮鼠标悬停事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_MouseEnter(object sender, EventArgs e)
        {
            // Hovering applies the selected colours without writing Tag, so Tag keeps the real
            // selection state.
            var skintarget = sender as CCWin.SkinControl.SkinButton;
            SetBtnUI(skintarget, 1, false);
        }
        /// <summary>
        /// 按钮鼠标离开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_MouseLeave(object sender, EventArgs e)
        {
            var skintarget = sender as CCWin.SkinControl.SkinButton;
            // Only a button whose Tag holds 0 (not selected) gets its normal colours back; a
            // selected button, or one whose Tag was never set, keeps the highlighted look.
            if (skintarget.Tag != null)
            {
                int tagvalue = StringUtility.ToInt32Default(skintarget.Tag.ToString(), 0);
                if (tagvalue == 0)
                {
                    SetBtnUI(skintarget, 0, false);
                }
            }
        }

        /// <summary>
        /// 讲义识别
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Cut_Click(object sender, EventArgs e)
        {
            // Captures the whole primary screen into a bitmap, then lets the user cut a region
            // from it in a maximised modal FrmImgSelector; the cut region arrives in SelectDone.
            Rectangle rect = Screen.PrimaryScreen.Bounds;
            Image fimg = new Bitmap(rect.Width, rect.Height);
            Graphics graphics = Graphics.FromImage(fimg);
            graphics.CopyFromScreen(rect.Location, new Point(0, 0), rect.Size);
            graphics.Dispose();
            FrmImgSelector frmimgselector = new FrmImgSelector(ImgSelectorMode.Cut);
            frmimgselector.StartPosition = FormStartPosition.CenterScreen;
            frmimgselector.selectDelegate += new FrmImgSelector.SelectDone(this.SelectDone);
            frmimgselector.OrignalImg = fimg;
            frmimgselector.Location = new Point(0, 0);
            frmimgselector.WindowState = FormWindowState.Maximized;
            frmimgselector.ShowDialog();
        }
        /// <summary>
        /// Forwards the cut image and its scale to ImgSendCallBack subscribers; without a
        /// subscriber the cut is dropped.
        /// </summary>
        void SelectDone(Image selectImg, double scalex)
        {
            if (_ImgSendHandle != null)
                _ImgSendHandle(selectImg, scalex);
        }

        /// <summary>
        /// 点击知识点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Definition_Click(object sender, EventArgs e)
        {
            // Statistics are recorded only for a Preview or DrawBoard host, with a different event
            // for each; a standalone viewer or any other host mode records nothing.
            if (_resMain != null && _resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_zxjyyl_Bzsdkp.ToString(), false);

            }
            else if (_resMain != null && _resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.DrawBoard)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_zxjyyl_Bzsdkp.ToString(), false);
            }
            this.SetBtnUI(this.btn_Category, 0);
            this.SetBtnUI(this.btn_Definition, 1);
            checkBtn_ExameOrExercise.Visible = false;
            // Mode and key must both be Definition for RefreshFlp to show the knowledge-point
            // group.
            CurBtnSelectedMeta.selectedType = CourseWareViewer.BtnSelectecdType.Definition;
            CurBtnSelectedMeta.categoryVal = Definition;

            if (CategorySelectedFrm != null && CategorySelectedFrm.Visible)
            {
                CategorySelectedFrm.Visible = false;
            }
            this.pic_arrow.Image = YxFudao_PC.Properties.Resources.down;
            // Refreshes at once because the target group is fixed, whereas btn_Category_Click
            // waits for a dropdown pick before refreshing.
            RefreshFlp();
        }
        /// <summary>
        /// 点击考法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Category_Click(object sender, EventArgs e)
        {
            // Same statistics rule as btn_Definition_Click, using the category events.
            if (_resMain != null && _resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_zxjyyl_Bkf.ToString(), false);

            }
            else if (_resMain != null && _resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.DrawBoard)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_zxjyyl_Bkf.ToString(), false);
            }

            this.SetBtnUI(this.btn_Definition, 0);
            this.SetBtnUI(this.btn_Category, 1);
            checkBtn_ExameOrExercise.Visible = true;
            // The mode follows the switch now, but the column is not refreshed until a category is
            // picked from the dropdown or the switch is clicked.
            CurBtnSelectedMeta.selectedType = GetCheckBtnType();

            if (CategorySelectedFrm != null)
            {
                // Each click toggles the dropdown; when it opens it is placed under
                // panel_btnCategory again and raised above the thumbnail area.
                CategorySelectedFrm.Visible = !CategorySelectedFrm.Visible;
                if (CategorySelectedFrm.Visible)
                {
                    this.CategorySelectedFrm.Location = new Point(panel_btnCategory.Location.X, this.Panel_Btn.Location.Y + panel_btnCategory.Bottom + 2);
                    CategorySelectedFrm.BringSkinToFront();
                    CategorySelectedFrm.BringToFront();
                }
            }
        }

        private CourseWareViewer.BtnSelectecdType GetCheckBtnType()
        {
            // Maps the switch state to a mode: EXAMPLE gives CategoryQuestion, EXERCISE gives
            // CategoryPractice and any other state gives CategoryQuestion. Each call also records
            // a statistics event for a Preview or DrawBoard host, so every caller logs a pick each
            // time it asks.
            var selctedStatus = this.checkBtn_ExameOrExercise.GetCheckButtonStatus();
            if (selctedStatus == CheckStatus.EXAMPLE)
            {
                if (_resMain != null && _resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_zxjyyl_Blt.ToString(), false);
                }
                else if (_resMain != null && _resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.DrawBoard)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_zxjyyl_Blt.ToString(), false);
                }
                //切换
                return CourseWareViewer.BtnSelectecdType.CategoryQuestion;
            }
            else if (selctedStatus == CheckStatus.EXERCISE)
            {
                if (_resMain != null && _resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_zxjyyl_Bxt.ToString(), false);
                }
                else if (_resMain != null && _resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.DrawBoard)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_zxjyyl_Bxt.ToString(), false);
                }
                //切换
                return CourseWareViewer.BtnSelectecdType.CategoryPractice;
            }
            return CourseWareViewer.BtnSelectecdType.CategoryQuestion;
        }



        #endregion





        #region 其他委托事件

        /// <summary>
        /// 顶部工具条拖拽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void p_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            // A left press starts a native window move: ReleaseCapture followed by WM_SYSCOMMAND
            // with SC_MOVE + HTCAPTION hands the drag to Windows. When the viewer is embedded, the
            // host ResourceMain is moved instead of this viewer.
            if (e.Button == MouseButtons.Left)
            {
                Win32.ReleaseCapture();
                if (this.Parent == _resMain && _resMain != null)
                {
                    Win32.SendMessage(_resMain.Handle, Win32.WM_SYSCOMMAND, Win32.SC_MOVE + Win32.HTCAPTION, 0);
                }
                else
                {
                    Win32.SendMessage(this.Handle, Win32.WM_SYSCOMMAND, Win32.SC_MOVE + Win32.HTCAPTION, 0);
                }
            }
        }
        private void CourseWareViewer_ParentChanged(object sender, EventArgs e)
        {
            // Embedded in ResourceMain, the viewer takes the host's full size and anchors to all
            // four sides so it resizes with the host; any other parent leads to a size check
            // against that parent.
            if (this.Parent == _resMain && _resMain != null)
            {
                this.Height = _resMain.Height;
                this.Width = _resMain.Width;
                this.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                this.Invalidate();
            }
            else
            {
                //情况二，父级容器发生切换。父级容器调小了，所以Caption控制器最大化调整，根据父类宽度和高度进行设置  
                ChangeSizeAccordingToParent();
                // StartPosition only affects where the form appears the next time it is shown.
                StartPosition = FormStartPosition.CenterParent;
            }
        }
        /// <summary>
        /// 隐藏资源导致父级容器发生变化时，根据父级的宽度调整自身的显示情况
        /// </summary>
        private void ChangeSizeAccordingToParent()
        {
            // Only shrinks the viewer, never grows it. Nothing changes while both sides are under
            // 80% of the parent; otherwise a too-wide viewer gets 90% of the parent width and a
            // too-tall one 80% of its height. A 900x700 parent with an 800x640 viewer: 720 < 800
            // gives width 810, and 560 < 640 gives height 560.
            if (this.Parent == null)
            {
                return;
            }
            double presentage = 0.8;
            if (this.Parent.Height * presentage > this.Height && this.Parent.Width * presentage > this.Width)
            {
                return;
            }

            if (this.Parent.Width * presentage < this.Width)
            {
                this.Width = (int)(this.Parent.Width * 0.9);
            }
            if (this.Parent.Height * presentage < this.Height)
            {
                this.Height = (int)(this.Parent.Height * presentage);
            }
        }

        private void CourseWareViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels the download only while it is running; unlike ClearAll, this does not
            // dispose the worker or the metas.
            if (DownloadCwWorker.IsBusy && DownloadCwWorker.WorkerSupportsCancellation)
            {
                DownloadCwWorker.CancelAsync();
            }
            if (mLatexDataMutliTaskWorker != null)
            {
                mLatexDataMutliTaskWorker.CancelAllTask();
            }
        }

        private void SetBtnUI(CCWin.SkinControl.SkinButton targetbtn, int type, bool issetval = true)
        {
            // type 0 paints the normal look (dark text on the pale fill) and any other value the
            // selected look (white on blue); the arrow behind btn_Category is recoloured to match
            // its button, and issetval stores type in Tag for btn_MouseLeave.
            if (type == 0)
            {
                targetbtn.ForeColor = Color.FromArgb(255, 51, 51, 51);
                targetbtn.BaseColor = Color.FromArgb(255, 239, 249, 254);
                targetbtn.BorderColor = Color.FromArgb(255, 239, 249, 254);
                if (targetbtn == btn_Category)
                {
                    //下箭头背景色
                    pic_arrow.BackColor = Color.FromArgb(255, 239, 249, 254);
                }
            }
            else
            {
                targetbtn.ForeColor = Color.White;
                targetbtn.BaseColor = Color.FromArgb(255, 29, 174, 248);
                targetbtn.BorderColor = Color.FromArgb(255, 29, 174, 248);
                if (targetbtn == btn_Category)
                {
                    //下箭头背景色
                    pic_arrow.BackColor = Color.FromArgb(255, 29, 174, 248);
                }

            }
            if (issetval)
            {
                targetbtn.Tag = type;
            }
        }

        private void CourseWareViewer_SizeChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region 类定义
        /// <summary>
        /// Filter modes: Definition shows the knowledge-point group, CategoryQuestion and
        /// CategoryPractice show one category's questions or practices, and RefreshFlp also has a
        /// hint text for CategoryHomework.
        /// </summary>
        private enum BtnSelectecdType
        {
            Definition,
            Category,
            CategoryQuestion,
            CategoryPractice,
            CategoryHomework
        }
        /// <summary>
        /// 选择按钮记录实体
        /// </summary>
        class BtnSeletectMeta
        {
            /// <summary>
            /// One mutable filter state per viewer: the mode, the category key or Definition, the
            /// meta chosen by ShowAndHideCw, and the highlighted thumbnail.
            /// </summary>
            public BtnSelectecdType selectedType;
            public string categoryVal;
            public LessonImgMeta curSeletectMeta;
            public ImgPreviewItemCtrl curSelectPreviewItem;
            /// <summary>
            /// curSeletectMeta and curSelectPreviewItem start as null and are filled in once the
            /// metas are shown.
            /// </summary>
            public BtnSeletectMeta(BtnSelectecdType type, string cval)
            {
                selectedType = type;
                categoryVal = cval;
            }
        }

        private void lbl_back_Click(object sender, EventArgs e)
        {
            // Ignores calls without a sender.
            if (sender == null)
            {
                return;
            }

            // lbl_back sits on p_topBarForPreview, which Initial shows only in preview mode; the
            // back event is always recorded, but only an embedded viewer then detaches from
            // ResourceMain and closes.
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_zxjyyl_Bfh.ToString(), false);

            if (this.Parent == _resMain && _resMain != null)
            {
                _resMain.Controls.Remove(this);

                this.Close();
            }
        }

        /// <summary>
        /// 选择考法按钮名称改变，改变框的宽度。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Category_TextChanged(object sender, EventArgs e)
        {

            // Available width is Panel_Btn's width minus the panel's left edge, the switch and a
            // 20-pixel gap: 800 - 134 - 172 - 20 = 474 at designer sizes. The panel takes the text
            // width plus 30 when the text is wider than defaultCategoryLength, else
            // defaultCategoryLength, capped at the available width: text 200 wide gives 230, text
            // 100 wide gives 145, and text 500 wide is capped at 474.
            int canchangewidth = Panel_Btn.Width - panel_btnCategory.Left - checkBtn_ExameOrExercise.Width - 20;
            int paddingwidth = 30;
            float selectedwidth = 0;

            System.Drawing.Graphics g = this.CreateGraphics();//获取当前窗体的Graphics对象
            var textsize = g.MeasureString(btn_Category.Text, btn_Category.Font);//测量字符串
            if (textsize.Width > defaultCategoryLength)
            {
                selectedwidth = textsize.Width + paddingwidth;
            }
            else
            {
                selectedwidth = defaultCategoryLength;
            }
            if (canchangewidth < selectedwidth)
            {
                selectedwidth = canchangewidth;
            }
            panel_btnCategory.Width = (int)selectedwidth;
        }
        /// <summary>
        /// 切换 考情or例题or作业
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBtn_ExameOrExercise_Load(object sender, EventArgs e)
        {
            // Hooks the switch's click handler when the switch loads; each toggle sets
            // CategoryQuestion or CategoryPractice and refreshes at once, leaves the mode
            // unchanged for any other state, and, unlike GetCheckBtnType, records no statistics.
            checkBtn_ExameOrExercise.ClickedHander += (s, r) =>
                {
                    //切换
                    if (this.checkBtn_ExameOrExercise.GetCheckButtonStatus() == CheckStatus.EXAMPLE)
                    {
                        CurBtnSelectedMeta.selectedType = CourseWareViewer.BtnSelectecdType.CategoryQuestion;
                    }
                    else if (this.checkBtn_ExameOrExercise.GetCheckButtonStatus() == CheckStatus.EXERCISE)
                    {
                        CurBtnSelectedMeta.selectedType = CourseWareViewer.BtnSelectecdType.CategoryPractice;
                    }
                    RefreshFlp();

                };

        }
        #endregion
    }
}
