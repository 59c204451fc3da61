/*
 * Shows one resource as a row in a list: a courseware deck (PPT or CertainPPT mode) or a teacher
 * resource (document or picture), with its title, upload time, grade icon and hover buttons for
 * download and favorite. The constructor fills the labels, then inital takes the model object out
 * of realResObj, builds a LessonImgShowItem, derives the local save path, wires the matching
 * download worker and sets the starting icon state; SetGradePic runs after it and picks the grade
 * icon. A click opens a viewer or image selector inside the owning ResourceMain, and that owner's
 * CurOpResourceFormType decides whether a chosen image goes to the draw board, to chat, or is only
 * previewed. Downloads run on BackgroundWorkers or the multi-task page downloader and end in
 * DownLoadFinishedState, which moves itself onto the UI thread; ClearAll, called from Dispose,
 * cancels whatever is still running.
 */
using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.Component;
using System.Collections.Concurrent;

namespace YxFudao_PC.View
{
    /// <summary>
    /// 资源单项
    /// </summary>
    public class ResourceItem : UserControl
    {
        /// <summary>
        /// Assigned in inital only for non-PPT modes, and reassigned from realResObj on every
        /// click; in PPT modes it stays null.
        /// </summary>
        private TeacherResource _trRes;
        /// <summary>
        /// Owner that hosts the viewers this item opens; when null, clicks and image-send callbacks
        /// return at once.
        /// </summary>
        private ResourceMain curResourceMain;
        private ResItemData _resItem;
        public ResItemData ResItem
        {
            get { return _resItem; }
        }
        /// <summary>
        /// Set only for DOCUMENT resources; both the download worker and the downloaded check read
        /// it.
        /// </summary>
        private string documentFileSaveFullPath = "";
        /// <summary>
        /// Set only for PICTURE resources: the sanitized id + title + ".jpg" under
        /// Global.g_ImgSavePath.
        /// </summary>
        private string imageFileSaveFullPath = "";
        /// <summary>
        /// Created only in PPT modes, so the other modes keep it null and ClearAll checks for that.
        /// </summary>
        private DownLoadLessonImgMetaMultiTask mDownLoadMutliTaskWorker;
        /// <summary>
        /// Set only in PPT modes; SetGradePic and the page download read it.
        /// </summary>
        private Courseware CurCourseware;
        /// <summary>
        /// One worker per kind of download; inital attaches handlers only to the worker that
        /// matches this item's resource kind.
        /// </summary>
        private BackgroundWorker DownloadImgWorker = new BackgroundWorker();
        private BackgroundWorker DownloadCwWorker = new BackgroundWorker();
        private BackgroundWorker DownloadDocumentWorker = new BackgroundWorker();
        /// <summary>
        /// For PPT modes this is the folder of cached page images; for documents it is the folder
        /// holding the downloaded file.
        /// </summary>
        private string saveDir;//课件保存路径
        /// <summary>
        /// Built in inital for PPT and document modes; pictures leave it null.
        /// </summary>
        public LessonImgShowItem imgShowItem;

        /// <summary>
        /// Raised after a favorite toggle on a Mark-mode item so listeners can refresh; it is
        /// static, so one subscription covers every item.
        /// </summary>
        public static event RefreshMarkHandle RefreshMarkHandleCallBack;
        public delegate void RefreshMarkHandle();
        #region 构造函数
        /// <summary>
        /// Leaves _resItem null, so only the designer layout and sample texts are shown.
        /// </summary>
        public ResourceItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// inital must run before SetGradePic, because SetGradePic reads CurCourseware or _trRes,
        /// which only inital assigns. With null data the designer sample texts stay.
        /// </summary>
        public ResourceItem(ResItemData itemdata,ResourceMain resmain)
        {
            InitializeComponent();
            curResourceMain = resmain;
            _resItem = itemdata;
            if (_resItem != null)
            {
                lb_title.Text = _resItem.title;
                lb_datetime.Text = string.Format("{0} 上传", _resItem.createTimeStr);
                // Action controls start hidden; ResourceItem_MouseMove shows them while the
                // pointer is over the row.
                lb_collection.Hide();
                lb_collectionWords.Hide();
                lb_download.Hide();
                lb_downloadWords.Hide();
                this.btn_lblName.Hide();
                inital();
                SetGradePic();
            }
        }

        /// <summary>
        /// Splits on resMode: PPT and CertainPPT cast realResObj to Courseware, every other mode
        /// casts it to TeacherResource, so realResObj must match the mode or the cast throws.
        /// </summary>
        private void inital()
        {
            if (_resItem.resMode == ResouceMode.PPT || _resItem.resMode == ResouceMode.CertainPPT)
            {
                CurCourseware = (Courseware)_resItem.realResObj;
                this.btn_lblName.Visible = true;
                // In PPT modes the name button is shown with the student's username in place of
                // the action icons.
                this.btn_lblName.Text = CurCourseware.studentUsername;
                imgShowItem = new LessonImgShowItem();
                // This id also names the page cache folder. For example, courseware id 42 caches
                // into folder "cw_42" under g_PelrozoCoursewareImgPath.
                imgShowItem.id = string.Format("cw_{0}", CurCourseware.id);//课件类型
                imgShowItem.showTitle = CurCourseware.name;
                imgShowItem.type = LessonImgShowItem.ShowItemType.PPT;
                // dataItem marks a courseware page set with type 2, while the document branch
                // below builds one with type 1.
                imgShowItem.dataItem = new CSItem();
                imgShowItem.dataItem.id = CurCourseware.id;
                imgShowItem.dataItem.type = 2;
                imgShowItem.dataItem.name = CurCourseware.name;

                saveDir = Path.Combine(SysSettingBll.g_PelrozoCoursewareImgPath, imgShowItem.id);
                if (imgShowItem == null || imgShowItem.imgMetaList == null || imgShowItem.imgMetaList.Count == 0)
                {
                    // Only DoWork is attached; the end of a courseware download is reported by
                    // dlg_AllTaskFinished on the page downloader, not by a RunWorkerCompleted
                    // handler.
                    this.DownloadCwWorker.DoWork += DownloadCwWorker_DoWork;
                    this.DownloadCwWorker.WorkerSupportsCancellation = true;
                    this.mDownLoadMutliTaskWorker = new DownLoadLessonImgMetaMultiTask(null, false);//不用再复制一份了
                    mDownLoadMutliTaskWorker.dlg_AllTaskFinished += mDownLoadMutliTaskWorker_dlg_AllTaskFinished;
                }
                // The cache folder is created up front, so the check below counts files in it: an
                // empty folder reads as not downloaded.
                FileHelper.CreateDir(saveDir);
            }
            else
            {
                    _trRes = (TeacherResource)_resItem.realResObj;
                    if (_trRes.ResType == ResourceType.DOCUMENT)
                    {
                        // Example: id 7 and title "a/b.pdf" concatenate to "7a/b.pdf", and
                        // ToLocalFileName turns it into "7a_b.pdf" under g_ResourceFileSavePath.
                        _trRes.localSaveFullPath = Path.Combine(SysSettingBll.g_ResourceFileSavePath, ToLocalFileName(_trRes.id + _trRes.title));
                        imgShowItem = new LessonImgShowItem();
                        // The list is created empty here, so the Count == 0 test below passes and
                        // the document worker handlers get attached.
                        imgShowItem.imgMetaList = new List<LessonImgMeta>();
                        imgShowItem.id = string.Format("pdf_{0}", _trRes.id);//课件类型
                        imgShowItem.showTitle = _trRes.title;
                        imgShowItem.type = LessonImgShowItem.ShowItemType.PDFimg;
                        imgShowItem.curShowIndex = 0;
                        CSItem csitem = new CSItem();//这样构建一个虚拟对象,flag 为1
                        csitem.id = _trRes.id;
                        csitem.type = 1;
                        csitem.name = _trRes.title;
                        csitem.resourceUrl = _trRes.url;
                        imgShowItem.dataItem = csitem;


                        // The sanitized name holds no path separators, so this directory is
                        // g_ResourceFileSavePath itself.
                        saveDir = Path.GetDirectoryName(_trRes.localSaveFullPath);//document 按原始名字进行存储
                        documentFileSaveFullPath = _trRes.localSaveFullPath;
                        if (imgShowItem == null || imgShowItem.imgMetaList == null || imgShowItem.imgMetaList.Count == 0)
                        {
                            this.DownloadDocumentWorker.DoWork += DownloadDocumentWorker_DoWork;
                            this.DownloadDocumentWorker.RunWorkerCompleted += DownloadDocumentWorker_RunWorkerCompleted;
                            this.DownloadDocumentWorker.WorkerSupportsCancellation = true;
                        }
                        FileHelper.CreateDir(saveDir);
                    }
                    else if (_trRes.ResType == ResourceType.PICTURE)
                    {
                // Example: id 7 and title "pic" give "7pic.jpg" in Global.g_ImgSavePath.
                imageFileSaveFullPath = Path.Combine(Global.g_ImgSavePath, ToLocalFileName(_trRes.id + _trRes.title + ".jpg"));
                this.DownloadImgWorker.WorkerSupportsCancellation = true;
                DownloadImgWorker.DoWork += DownloadImgWorker_DoWork;
                DownloadImgWorker.RunWorkerCompleted += DownloadImgWorker_RunWorkerCompleted;
                    }
            }


            // Sets the starting download icon and, for non-PPT items, the favorite icon from
            // isFavorite.
            if (_resItem.resMode == ResouceMode.PPT || _resItem.resMode == ResouceMode.CertainPPT)
            {
                // Any file in the page cache folder counts as downloaded, however many pages the
                // deck has.
                if (Directory.Exists(saveDir) && Directory.GetFiles(saveDir).Length > 0)
                {
                    this.lb_downloadWords.Text = "已下载";
                    this.lb_download.Image = YxFudao_PC.Properties.Resources.已下载;
                }
                else
                {
                    this.lb_downloadWords.Text = "下载";
                    this.lb_download.Image = YxFudao_PC.Properties.Resources.下载2;
                }
            }
            else
            {
                if ((_trRes.isFavorite))
                {
                    this.lb_collection.Image = YxFudao_PC.Properties.Resources.Star_收藏;
                    this.lb_collectionWords.Text = "已收藏";
                }
                else
                {
                    this.lb_collection.Image = YxFudao_PC.Properties.Resources.Star_不收藏;
                    this.lb_collectionWords.Text = "收藏";
                }
                if (File.Exists(documentFileSaveFullPath))
                {
                    this.lb_downloadWords.Text = "已下载";
                    this.lb_download.Image = YxFudao_PC.Properties.Resources.已下载;
                }
                else
                {
                    this.lb_downloadWords.Text = "下载";
                    this.lb_download.Image = YxFudao_PC.Properties.Resources.下载2;
                }
            }
        }


        #endregion

        /// <summary>
        /// Replaces each character the file system forbids in a name with '_', e.g. "a:b?.jpg"
        /// becomes "a_b_.jpg". A name made only of dots, such as "..", becomes "__" so it cannot
        /// resolve to the current or parent folder.
        /// </summary>
        private static string ToLocalFileName(string name)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            if (name.Trim('.').Length == 0)
            {
                name = name.Replace('.', '_');
            }
            return name;
        }

        /// <summary>
        /// 释放所有下载！！
        /// </summary>
        public void ClearAll()
        {
            if (DownloadCwWorker != null && DownloadCwWorker.IsBusy && DownloadCwWorker.WorkerSupportsCancellation)
            {
                DownloadCwWorker.CancelAsync();
                DownloadCwWorker = null;
            }
            if (DownloadDocumentWorker != null && DownloadDocumentWorker.IsBusy && DownloadDocumentWorker.WorkerSupportsCancellation)
            {
                DownloadDocumentWorker.CancelAsync();
                DownloadDocumentWorker = null;
            }
            if (mDownLoadMutliTaskWorker != null)
            {
                mDownLoadMutliTaskWorker.CancelAllTask();
                mDownLoadMutliTaskWorker.Dispose();
            }
            if (DownloadImgWorker != null && DownloadImgWorker.IsBusy && DownloadImgWorker.WorkerSupportsCancellation)
            {
                DownloadImgWorker.CancelAsync();
            }
        }
        #region resource item
        /// <summary>
        /// Courseware uses its StudyPhase grade; teacher resources use GradeForTeacher. A grade
        /// with no case falls back to the picture shortcut icon when the item's resType is PICTURE,
        /// and to the folder icon otherwise.
        /// </summary>
        private void SetGradePic()
        {
            if (_resItem.resMode == ResouceMode.PPT || _resItem.resMode == ResouceMode.CertainPPT)
            {
                switch (CurCourseware.eGrade)
                    {
                        case StudyPhase.CHUYI:
                            this.pic_box.Image = Properties.Resources.年级_7;//初一
                            break;
                        case StudyPhase.CHUER:
                            this.pic_box.Image = Properties.Resources.年级_8;//初二
                            break;
                        case StudyPhase.CHUSAN:
                            this.pic_box.Image = Properties.Resources.年级_9;//初三
                            break;
                        case StudyPhase.GAOYI:
                            this.pic_box.Image = Properties.Resources.年级_10;//高一
                            break;
                        case StudyPhase.GAOER:
                            this.pic_box.Image = Properties.Resources.年级_11;//高二
                            break;
                        case StudyPhase.GAOSAN:
                            this.pic_box.Image = Properties.Resources.年级_12;//高三
                            break;
                        default:
                            if (_resItem!=null&&_resItem.resType==ResourceType.PICTURE)
                            {
                                this.pic_box.Image = Properties.Resources.imgshortcut;
                            }
                            else {
                                this.pic_box.Image = Properties.Resources.文件夹;
                            }
                        break;
                    }
            }
            else
            {
                switch (_trRes.eGrade)
                {
                        case GradeForTeacher.XIAO_XUE:
                            this.pic_box.Image = Properties.Resources.年级_小学;//小学
                            break;
                        case GradeForTeacher.CHU_ZHONG:
                            this.pic_box.Image = Properties.Resources.年级_初中;//初中
                            break;
                        case GradeForTeacher.GAO_ZHONG:
                            this.pic_box.Image = Properties.Resources.年级_高中;//高中
                            break;
                        case GradeForTeacher.SAN_XIA:
                            this.pic_box.Image = Properties.Resources.年级_低年级;//小学低年级
                            break;
                        case GradeForTeacher.XIAO_YI:
                            this.pic_box.Image = Properties.Resources.年级_1;//小一
                            break;
                        case GradeForTeacher.XIAO_ER:
                            this.pic_box.Image =Properties.Resources.年级_2;//小二
                            break;
                        case GradeForTeacher.XIAO_SAN:
                            this.pic_box.Image = Properties.Resources.年级_3;//小三
                            break;
                        case GradeForTeacher.XIAO_SI:
                            this.pic_box.Image = Properties.Resources.年级_4;//小四
                            break;
                        case GradeForTeacher.XIAO_WU:
                            this.pic_box.Image = Properties.Resources.年级_5;//小五
                            break;
                        case GradeForTeacher.XIAO_LIU:
                            this.pic_box.Image = Properties.Resources.年级_6;//小六
                            break;
                        case GradeForTeacher.CHU_YI:
                            this.pic_box.Image = Properties.Resources.年级_7;//初一
                            break;
                        case GradeForTeacher.CHU_ER:
                            this.pic_box.Image = Properties.Resources.年级_8;//初二
                            break;
                        case GradeForTeacher.CHU_SAN:
                            this.pic_box.Image = Properties.Resources.年级_9;//初三
                            break;
                        case GradeForTeacher.GAO_YI:
                            this.pic_box.Image = Properties.Resources.年级_10;//高一
                            break;
                        // Arts and science streams of the same year share one icon; the third year
                        // of senior school is handled the same way below.
                        case GradeForTeacher.GAO_ER_WEN:
                        case GradeForTeacher.GAO_ER_LI:
                            this.pic_box.Image = Properties.Resources.年级_11;//高二
                            break;
                        case GradeForTeacher.GAO_SAN_WEN:
                        case GradeForTeacher.GAO_SAN_LI:
                            this.pic_box.Image = Properties.Resources.年级_12;//高三
                            break;
                        default:
                            if (_resItem != null && _resItem.resType == ResourceType.PICTURE)
                            {
                                this.pic_box.Image = Properties.Resources.imgshortcut;
                            }
                            else
                            {
                                this.pic_box.Image = Properties.Resources.文件夹;
                            }
                            break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns true when searchstr appears in the title, grade text or subject text. The
        /// comparison is case-sensitive, and the default "" matches every item with data, because
        /// Contains("") is true for any non-null string.
        /// </summary>
        public bool CanVisible(string searchstr="")//判断能不能显示
        {
            if (ResItem == null) return false;
            else if(ResItem.title.Contains(searchstr)||ResItem.gradeStr.Contains(searchstr)||ResItem.subjectStr.Contains(searchstr))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Courseware opens only once its page images are generated (GenImageStageType.done);
        /// otherwise a toast asks the user to retry. Pictures use a local copy when there is one
        /// and download it otherwise; documents open in a viewer chosen by the owner's form type.
        /// </summary>
        private void ResourceItem_Click(object sender, EventArgs e)
        {
            if (curResourceMain == null) return;
            if (_resItem.realResObj == null) { return; }
            if (_resItem.resMode == ResouceMode.PPT || _resItem.resMode == ResouceMode.CertainPPT)
            {
                Courseware courseware = (Courseware)_resItem.realResObj;
                if (courseware.GenImageStageType != GenImageStageType.done)
                {
                    ToastShowControl.ShowToast_v2("课件正在生成中，请稍等1-3分钟重试", this);
                    return;
                }
                CourseWareViewer2 cwviewer = new CourseWareViewer2(courseware, curResourceMain);
                cwviewer.ImgSendCallBack += cwviewer_ImgSendCallBack;
                // A Form must have TopLevel false before it can be added to another control's
                // Controls; a top-level form added there throws ArgumentException.
                cwviewer.TopLevel = false;
                curResourceMain.Controls.Add(cwviewer);
                cwviewer.IsShowSkin = false;
                cwviewer.BringToFront();
                cwviewer.Show();
            }
            else
            {
                _trRes = (TeacherResource)_resItem.realResObj;
            
                if (_trRes.ResType == ResourceType.PICTURE)//图片
                {
                    // A cached file opens the selector at once. Otherwise the worker downloads it
                    // behind a loading overlay, and DownloadImgWorker_RunWorkerCompleted opens the
                    // selector. A second click while that worker is busy only shows a toast.
                    Image localimg = FileHelper.GetImageFromLocalFile(imageFileSaveFullPath);
                    if (localimg == null)
                    {
                        if (!DownloadImgWorker.IsBusy)
                        {
                       
                            if (curResourceMain != null)
                            {
                                curResourceMain.LoadingDuringDownloadImage(true);//loading 界面
                            }
                            DownloadImgWorker.RunWorkerAsync(_trRes.url);
                        }
                        else
                        {
                            ShowToast("正在执行下载图片资源任务，请稍后重试", ToastType.None);
                        }
                    }
                    else
                    {
                        ShowImgSelectorForm(localimg);
                    }
                }
                else if (_trRes.ResType == ResourceType.DOCUMENT)//PDF文档
                {
                    // Preview and Undefined get PDFViewer with a send callback; draw-board and
                    // chat contexts get PdfResViewer.
                    if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview || curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Undefined)
                    {
                        PDFViewer pdfres = new PDFViewer(_trRes, curResourceMain);
                        pdfres.TopLevel = false;
                        pdfres.ImgSendCallBack += ImgSendCallBack;
                        pdfres.IsShowSkin = false;
                        pdfres.Visible = true;
                        curResourceMain.Controls.Add(pdfres);
                        pdfres.BringToFront();
                        pdfres.Show();
                    }
                    else
                    {
                        PdfResViewer pdfres = new PdfResViewer(_trRes, curResourceMain);
                        curResourceMain.Controls.Add(pdfres);
                        pdfres.BringToFront();
                        pdfres.Visible = true;
                    }
                }
                else
                {
                    // Only PICTURE and DOCUMENT teacher resources have a handler; any other type
                    // shows this message and returns before the download label is changed.
                    MessageBox.Show("This kind of file type is not supported.");
                    Utility.PrintInfo("This kind of file type is not supported.");
                    return;
                }
            }
            // After a viewer or selector has been opened, the download label switches to
            // downloaded when the network check passes.
            if (Utility.IsInternetAvailable())
            {
                lb_downloadWords.Text = "已下载";
                this.lb_download.Image = YxFudao_PC.Properties.Resources.已下载;
            }
        }

        /// <summary>
        /// Routes an image taken from the document viewer by the owner's form type: DrawBoard gets
        /// it as a cut area, Chat as a chat image, and in both cases ResourceMain is hidden
        /// afterwards. Preview and Undefined ignore it.
        /// </summary>
        private void ImgSendCallBack(Image targetImage, double scale = 0.8)//资源文件PDF  发送IM  支持选择
        {
            if (curResourceMain == null) return;
            if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.DrawBoard)
            {
                curResourceMain.SetCutAreaImage(targetImage,scale);
                curResourceMain.Visible = false;
            }
            else if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Chat)
            {
                curResourceMain.SetChatCurAreaImage(targetImage, scale);
                curResourceMain.Visible = false;
            }
        }
        /// <summary>
        /// 发送到白板
        /// </summary>
        /// <param name="targetImage"></param>
        /// <param name="scale"></param>
        private void cwviewer_ImgSendCallBack(Image targetImage, double scale = 0.8)//课件
        {
            if (curResourceMain == null) return;
            if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.DrawBoard)
            {
                curResourceMain.SetCutAreaImage(targetImage, scale);
                curResourceMain.Visible = false;
            }
            else if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Chat)
            {
                curResourceMain.SetChatCurAreaImage(targetImage, scale);
                curResourceMain.Visible = false;
            }
        }

        /// <summary>
        /// Runs on a pool thread. The stream is saved to imageFileSaveFullPath and the image is
        /// loaded back from that file, so the result is the copy on disk. A null stream leaves
        /// e.Result null, and the completion handler shows the expired-image toast.
        /// </summary>
        private void DownloadImgWorker_DoWork(object sender, DoWorkEventArgs e)//开启线程去下载图片
        {
            string imgurl = (String)e.Argument;
            using (MemoryStream stream = Utility.DownLoadFileToMemoryStream(imgurl, 40000))
            {
                Image img = null;
                if (stream != null)
                {
                    FileHelper.SafetySaveFile(stream, imageFileSaveFullPath, true);
                    img = FileHelper.GetImageFromLocalFile(imageFileSaveFullPath);
                    e.Result = img;
                }
                // Cancellation is checked only after the download and save, so a cancelled run has
                // still written the file.
                if (DownloadImgWorker.CancellationPending) { e.Cancel = true; }
            }
        }
        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, here the UI thread. The
        /// overlay is cleared before any early return, so it never stays up. Cancelled and Error
        /// are checked before Result, because reading Result throws when either is set.
        /// </summary>
        private void DownloadImgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (curResourceMain != null)
            {
                curResourceMain.LoadingDuringDownloadImage(false);//loading 界面
            }
            if (e.Cancelled) { return; }
            if (e.Error != null) { ShowToast("该图片已失效，请重新上传后使用", ToastType.Error); return; }
            if (e.Result == null)
            {
                ShowToast("该图片已失效，请重新上传后使用", ToastType.Error);
            }
            else {
                Image img = (Image)e.Result;
                if (img == null) { ShowToast("该图片已失效，请重新上传后使用", ToastType.Error); return; }
                ShowImgSelectorForm(img);
            }
        }

        /// <summary>
        /// 下载课件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        #region CourseWare下载
        private void DownloadCwWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The page list is built from the courseware structure only on the first run, as .jpg
            // entries under saveDir; a later run reuses it and only enqueues again.
            if (CurCourseware != null && imgShowItem.imgMetaList == null)
            {
                imgShowItem.imgMetaList = CoursewareBll.ParseListFromCoursewareStruct(CoursewareBll.GetCoursewareStructs(CurCourseware.id, saveDir, ".jpg"));
                imgShowItem.curShowIndex = 0;
            }
            if (!DownloadCwWorker.CancellationPending)
            {
                imgShowItem.imgMetaList.ForEach((p) =>
                {
                    mDownLoadMutliTaskWorker.Enqueue(p);
                });
                // A second pass adds each page's related analysis image, when the page has one.
                imgShowItem.imgMetaList.ForEach((p) =>
                {
                    if (p.relatedAnalysisMeta != null)
                    {
                        mDownLoadMutliTaskWorker.Enqueue(p.relatedAnalysisMeta);
                    }
                });
            }
            // With cancellation pending, the downloader is never started.
            if (!DownloadCwWorker.CancellationPending)//将所有图片放进去完成以后再开始下载
            {
                mDownLoadMutliTaskWorker.ThrNum = 1;//这样在低配置机器上也能开起来
                mDownLoadMutliTaskWorker.Start();
            }

        }

        /// <summary>
        /// 课件全部下载完成
        /// </summary>
        void mDownLoadMutliTaskWorker_dlg_AllTaskFinished()
        {
            // Goes through DownLoadFinishedState, which invokes itself onto the UI thread when
            // raised off it.
            DownLoadFinishedState();
        }
        #endregion
        /// <summary>
        /// 下载pdf资源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        #region 下载pdf资源
        private void DownloadDocumentWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // An existing file skips the download. An exception here reaches the completion
            // handler as e.Error.
            if (!File.Exists(documentFileSaveFullPath))
            {
                using (MemoryStream stream = Utility.DownLoadFileToMemoryStream(_trRes.url, 30000))
                {
                    FileHelper.SafetySaveFile(stream, _trRes.localSaveFullPath, true);
                }
            }
        }

        /// <summary>
        /// 资源文档下载完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownloadDocumentWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Success is judged by the file being on disk, not only by the absence of an error.
            // The toast is skipped once the control is disposed.
            if (e.Error != null || !File.Exists(documentFileSaveFullPath))
            {
                if (!this.IsDisposed) { ShowToast("下载失败！"); }
                return;
            }
            DownLoadFinishedState();
        }


        #endregion

        /// <summary>
        /// Callable from any thread. A disposed or disposing control returns at once. Off the UI
        /// thread it calls itself again through a synchronous Invoke and returns, so the label and
        /// toast are only changed on the UI thread.
        /// </summary>
        private void DownLoadFinishedState()
        {
            if (this.Disposing || this.IsDisposed) return;
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    DownLoadFinishedState();
                });
                return;
            }
            lb_downloadWords.Text = "已下载";
            this.lb_download.Image = YxFudao_PC.Properties.Resources.已下载;
            ShowToast("已下载");
        }

        private void lbl_collection_Click(object sender, EventArgs e)//收藏,当前只有PDF需要收藏
        {
            if (sender == null) return;
            // Only Image, File and Mark modes send the toggle; the local flag and icon flip only
            // after the server reports SUCCESS, so a failed call leaves the row unchanged.
            if (_resItem.resMode == ResouceMode.Image || _resItem.resMode == ResouceMode.File || _resItem.resMode == ResouceMode.Mark)
            {
                HttpResponseResult r = TeacherFlatApi.EditFavoriteStatus(_trRes, !_trRes.isFavorite);
                if (r != null && r.CurrentErrorType == ErrorCode.SUCCESS)
                {
                    _trRes.isFavorite = !_trRes.isFavorite;
                    if (_trRes.isFavorite)
                    {
                        this.lb_collection.Image = YxFudao_PC.Properties.Resources.Star_收藏;
                        this.lb_collectionWords.Text = "已收藏";
                        ShowToast("已收藏");
                    }
                    else
                    {
                        this.lb_collection.Image = YxFudao_PC.Properties.Resources.Star_不收藏;
                        this.lb_collectionWords.Text = "收藏";
                        ShowToast("已取消收藏");
                    }
                }
            }
            // For Mark items the static event is raised after the attempt, whether or not the
            // server accepted it.
            if (_resItem.resMode == ResouceMode.Mark)
            {
                RefreshMarkHandleCallBack.Invoke();
            }
        }

        private void lb_download_Click(object sender, EventArgs e)//下载
        {
            if (sender == null) return;
            // A PPT item with cached pages does nothing; otherwise the page worker starts if it is
            // idle, and dlg_AllTaskFinished reports completion.
            if (_resItem.resMode == ResouceMode.PPT || _resItem.resMode == ResouceMode.CertainPPT)
            {
                if (Directory.Exists(saveDir) && Directory.GetFiles(saveDir).Length > 0)
                {
                   
                }
                else
                {

                    if (!DownloadCwWorker.IsBusy)
                    {
                        DownloadCwWorker.RunWorkerAsync();
                    }
                }
            }
            else
            {
                if (_trRes.ResType == ResourceType.PICTURE)//图片资源不下载，只有提示
                {
                    // The image is loaded only to confirm the cached copy exists, then disposed.
                    Image targetimg = FileHelper.GetImageFromLocalFile(imageFileSaveFullPath);
                    if (targetimg != null)
                    {
                        this.lb_downloadWords.Text = "已下载";
                        this.lb_download.Image = YxFudao_PC.Properties.Resources.已下载;
                        ShowToast("已下载");
                        targetimg.Dispose();
                        
                        return;
                    }
                    // A one-off worker; both lambdas share the captured targetimg, written on the
                    // pool thread and read in the completion handler on the UI thread.
                    BackgroundWorker imgdownloader = new BackgroundWorker();
                    imgdownloader.DoWork += delegate
                    {
                        using (MemoryStream stream = Utility.DownLoadFileToMemoryStream(_trRes.url, 30000))
                        {
                            if (stream == null) { return; }
                            FileHelper.SafetySaveFile(stream, imageFileSaveFullPath, true);
                            targetimg = FileHelper.GetImageFromLocalFile(imageFileSaveFullPath);
                        }
                    };
                    imgdownloader.RunWorkerCompleted += delegate
                    {
                        if (targetimg != null)
                        {
                            this.DownLoadFinishedState();
                            targetimg.Dispose();
                            
                        }
                        else
                        {
                            ShowToast("下载失败！");
                        }
                    };
                    imgdownloader.RunWorkerAsync();
                }
                else if (_trRes.ResType == ResourceType.DOCUMENT)
                {
                    // Only when the file is missing and the worker is idle;
                    // DownloadDocumentWorker_RunWorkerCompleted reports the result.
                    if (!File.Exists(documentFileSaveFullPath))
                    {
                        if (!DownloadDocumentWorker.IsBusy)
                        {
                            DownloadDocumentWorker.RunWorkerAsync();
                        }
                    }
                }
            }
        }
          
        /// <summary>
        /// 显示Hint
        /// </summary>
        /// <param name="tip">提示</param>
        /// <param name="type">类型</param>
        private void ShowToast(string tip, ToastType type = ToastType.None)
        {
            // The text is measured in a 14-pixel font to size the toast, shown with a translucent
            // black background and white text centred on the parent.
            string showStr = string.Format(tip);
            Graphics graphics = CreateGraphics();
            Font stringFont = new Font("Microsoft YaHei UI", 14, FontStyle.Regular,GraphicsUnit.Pixel);
            SizeF stringSize = graphics.MeasureString(showStr, stringFont);
            ToastShowControl.ShowToast(type, showStr, stringSize, Color.FromArgb(125, 0, 0, 0), Color.White, null, ShowLocation.CenterParent, 1);
        }

        /// <summary>
        /// 设置子控件是否显示，primary为视觉显示的控件
        /// </summary>
        /// <param name="isVisible"></param>
        private void setSubControlVisible(bool isVisible)
        {
            // In PPT modes the student name button and the download icons swap: the name shows
            // exactly when the icons are hidden. Favorite controls appear only for non-PPT items.
            if (_resItem.resMode == ResouceMode.PPT || _resItem.resMode == ResouceMode.CertainPPT)
            {
                this.btn_lblName.Visible = !isVisible;
            }
            if (_resItem.resMode == ResouceMode.PPT || _resItem.resMode == ResouceMode.CertainPPT)
            {
                lb_download.Visible = isVisible;
                lb_downloadWords.Visible = isVisible;
            }
            else
            {
                lb_download.Visible = isVisible;
                lb_collection.Visible = isVisible;
                lb_downloadWords.Visible = isVisible;
                lb_collectionWords.Visible = isVisible;
            }
        }

        /// <summary>
        /// MouseLeave also fires when the pointer moves onto a child control, so the icons are
        /// hidden only when the pointer is outside panel1. At designer size panel1 spans x 517 to
        /// 625 and y 12 to 56; a pointer at (540, 30) keeps them visible.
        /// </summary>
        private void ResourceItem_MouseLeave(object sender, EventArgs e)
        {
            Point mpointclient = PointToClient(MousePosition);
            if (mpointclient.X < this.panel1.Left || mpointclient.X > this.panel1.Right || mpointclient.Y < this.panel1.Top
            || mpointclient.Y > this.panel1.Bottom)
            {
                setSubControlVisible(false);
            }
        }

        /// <summary>
        /// The title, date and picture forward their MouseMove here, so hovering any part of the
        /// row shows the icons.
        /// </summary>
        private void ResourceItem_MouseMove(object sender, MouseEventArgs e)
        {
            setSubControlVisible(true);
        }

        /// <summary>
        /// 注意这里存在两种情况，一个是选择到聊天框里，一个是切图到窗体里，这里的处理方式有点不一样
        /// </summary>
        #region 选择并截图
        private void ShowImgSelectorForm(Image targetimg)//有两种情况，看看是哪一种情况
        {
            FrmImgSelector frmimgselector = new FrmImgSelector(ImgSelectorMode.Show);
            frmimgselector.OrignalImg = targetimg;
            frmimgselector.SetOpResourceFormType(curResourceMain.CurOpResourceFormType, true);

            if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Chat)//筛选出发送框架
            {
                frmimgselector.selectDelegate = curResourceMain.SetChatCurAreaImage;//好像没什么用了
                frmimgselector.SetCutImageEnable(true);
                frmimgselector.SetSendImageEnable(true);
                curResourceMain.Visible = false;
            }
            else if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.DrawBoard)
            {
                frmimgselector.selectDelegate = curResourceMain.SetCutAreaImage;
                frmimgselector.SetCutImageEnable(true);
                frmimgselector.SetSendImageEnable(true);
                curResourceMain.Visible = false;
            }
            else if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview)
            {
                frmimgselector.SetCutImageEnable(false);
                frmimgselector.SetSendImageEnable(false);
            }
            if (frmimgselector.ShowDialog() == DialogResult.OK)//接下里的操作 
            {
                if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Chat)
                {
                    curResourceMain.SetSelectedResource(_trRes);
                }
                else if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.DrawBoard)//不选了,这个dialog只做预览
                {

                }
            }
            else//都取消了以后让这个界面继续显示
            {
                curResourceMain.Visible = true;
            }
        }

        /// <summary>
        /// Wired to the name button in InitializeComponent; the empty body makes the click do
        /// nothing.
        /// </summary>
        private void btn_lblName_Click(object sender, EventArgs e)
        {
            
        }

        private void lb_downloadWords_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// Holds designer components; Dispose releases it when disposing is true.
        /// </summary>
        private IContainer components = null;
        private Label lb_datetime;
        private Label lb_title;
        private PictureBox pic_box;
        private SkinLine skinLine1;
        private Label lb_collectionWords;
        private Label lb_download;
        private Label lb_downloadWords;
        private Label lb_collection;
        private SkinButton btn_lblName;
        private Panel panel1;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // ClearAll runs before the disposing check, so downloads are cancelled on every
            // Dispose call.
            ClearAll();
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The title, date, line and the row itself send Click to ResourceItem_Click, so the whole
        /// row opens the resource; the download and favorite labels have their own handlers, and
        /// panel1 groups them for the hover test.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ResourceItem));
            this.lb_datetime = new Label();
            this.lb_title = new Label();
            this.skinLine1 = new SkinLine();
            this.pic_box = new PictureBox();
            this.lb_collectionWords = new Label();
            this.lb_download = new Label();
            this.lb_downloadWords = new Label();
            this.lb_collection = new Label();
            this.btn_lblName = new SkinButton();
            this.panel1 = new Panel();
            ((ISupportInitialize)(this.pic_box)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb_datetime
            // 
            this.lb_datetime.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lb_datetime.AutoSize = true;
            this.lb_datetime.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lb_datetime.ForeColor = Color.FromArgb(170, 170, 170);
            this.lb_datetime.Location = new Point(69, 34);
            this.lb_datetime.Name = "lb_datetime";
            this.lb_datetime.Size = new Size(131, 12);
            this.lb_datetime.TabIndex = 5;
            this.lb_datetime.Text = "2017年7月31日14:53:39";
            this.lb_datetime.TextAlign = ContentAlignment.MiddleLeft;
            this.lb_datetime.Click += new EventHandler(this.ResourceItem_Click);
            this.lb_datetime.MouseMove += new MouseEventHandler(this.ResourceItem_MouseMove);
            // 
            // lb_title
            // 
            this.lb_title.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lb_title.AutoEllipsis = true;
            this.lb_title.Font = new Font("宋体", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lb_title.ForeColor = Color.FromArgb(51, 51, 51);
            // As tall as a line of its font: Mono draws no line that the label cannot hold whole.
            this.lb_title.Location = new Point(69, 11);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new Size(252, 20);
            this.lb_title.TabIndex = 4;
            this.lb_title.Text = "020 电学实验综合专题Ver2.pdf";
            this.lb_title.TextAlign = ContentAlignment.MiddleLeft;
            this.lb_title.Click += new EventHandler(this.ResourceItem_Click);
            this.lb_title.MouseMove += new MouseEventHandler(this.ResourceItem_MouseMove);
            // 
            // skinLine1
            // 
            this.skinLine1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.skinLine1.BackColor = Color.Transparent;
            this.skinLine1.ForeColor = Color.FromArgb(238, 238, 238);
            this.skinLine1.LineColor = Color.FromArgb(238, 238, 238);
            this.skinLine1.LineHeight = 1;
            this.skinLine1.Location = new Point(-11, 68);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new Size(664, 2);
            this.skinLine1.TabIndex = 10;
            this.skinLine1.Text = "skinLine1";
            this.skinLine1.Click += new EventHandler(this.ResourceItem_Click);
            // 
            // pic_box
            // 
            this.pic_box.Location = new Point(18, 14);
            this.pic_box.Name = "pic_box";
            this.pic_box.Size = new Size(40, 40);
            this.pic_box.TabIndex = 9;
            this.pic_box.TabStop = false;
            this.pic_box.MouseMove += new MouseEventHandler(this.ResourceItem_MouseMove);
            // 
            // lb_collectionWords
            // 
            this.lb_collectionWords.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lb_collectionWords.ForeColor = Color.FromArgb(174, 186, 204);
            this.lb_collectionWords.Location = new Point(2, 27);
            this.lb_collectionWords.Margin = new Padding(2, 0, 2, 0);
            this.lb_collectionWords.Name = "lb_collectionWords";
            this.lb_collectionWords.Size = new Size(45, 14);
            this.lb_collectionWords.TabIndex = 13;
            this.lb_collectionWords.Text = "已收藏";
            this.lb_collectionWords.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lb_download
            // 
            this.lb_download.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lb_download.Image = ((Image)(resources.GetObject("lb_download.Image")));
            this.lb_download.Location = new Point(52, 0);
            this.lb_download.Margin = new Padding(2, 0, 2, 0);
            this.lb_download.Name = "lb_download";
            this.lb_download.Size = new Size(45, 24);
            this.lb_download.TabIndex = 12;
            this.lb_download.Click += new EventHandler(this.lb_download_Click);
            // 
            // lb_downloadWords
            // 
            this.lb_downloadWords.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lb_downloadWords.ForeColor = Color.FromArgb(174, 186, 204);
            this.lb_downloadWords.Location = new Point(52, 27);
            this.lb_downloadWords.Margin = new Padding(2, 0, 2, 0);
            this.lb_downloadWords.Name = "lb_downloadWords";
            this.lb_downloadWords.Size = new Size(45, 14);
            this.lb_downloadWords.TabIndex = 14;
            this.lb_downloadWords.Text = "下载";
            this.lb_downloadWords.TextAlign = ContentAlignment.MiddleCenter;
            this.lb_downloadWords.Click += new EventHandler(this.lb_downloadWords_Click);
            // 
            // lb_collection
            // 
            this.lb_collection.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lb_collection.Image = YxFudao_PC.Properties.Resources.Star_收藏;
            this.lb_collection.Location = new Point(2, 0);
            this.lb_collection.Margin = new Padding(2, 0, 2, 0);
            this.lb_collection.Name = "lb_collection";
            this.lb_collection.Size = new Size(45, 24);
            this.lb_collection.TabIndex = 11;
            this.lb_collection.Click += new EventHandler(this.lbl_collection_Click);
            // 
            // btn_lblName
            // 
            this.btn_lblName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_lblName.AutoSize = true;
            this.btn_lblName.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btn_lblName.BackColor = Color.White;
            this.btn_lblName.BaseColor = Color.FromArgb(230, 236, 255);
            this.btn_lblName.BorderColor = Color.White;
            this.btn_lblName.ControlState = ControlState.Normal;
            this.btn_lblName.DownBack = null;
            this.btn_lblName.DownBaseColor = Color.FromArgb(239, 249, 254);
            this.btn_lblName.FadeGlow = false;
            this.btn_lblName.FlatStyle = FlatStyle.Flat;
            this.btn_lblName.ForeColor = Color.FromArgb(132, 160, 255);
            this.btn_lblName.GlowColor = Color.Transparent;
            this.btn_lblName.InnerBorderColor = Color.Transparent;
            this.btn_lblName.IsDrawGlass = false;
            this.btn_lblName.Location = new Point(54, 7);
            this.btn_lblName.Margin = new Padding(1);
            this.btn_lblName.MouseBack = null;
            this.btn_lblName.MouseBaseColor = Color.FromArgb(239, 249, 254);
            this.btn_lblName.Name = "btn_lblName";
            this.btn_lblName.NormlBack = null;
            this.btn_lblName.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_lblName.Size = new Size(53, 24);
            this.btn_lblName.TabIndex = 65;
            this.btn_lblName.Text = "示例学员";
            this.btn_lblName.UseVisualStyleBackColor = false;
            this.btn_lblName.Click += new EventHandler(this.btn_lblName_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.panel1.Controls.Add(this.lb_collection);
            this.panel1.Controls.Add(this.btn_lblName);
            this.panel1.Controls.Add(this.lb_collectionWords);
            this.panel1.Controls.Add(this.lb_download);
            this.panel1.Controls.Add(this.lb_downloadWords);
            this.panel1.Location = new Point(517, 12);
            this.panel1.Margin = new Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(108, 44);
            this.panel1.TabIndex = 66;
            // 
            // ResourceItem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.skinLine1);
            this.Controls.Add(this.lb_datetime);
            this.Controls.Add(this.pic_box);
            this.Controls.Add(this.lb_title);
            this.Margin = new Padding(0);
            this.Name = "ResourceItem";
            this.Size = new Size(640, 70);
            this.Click += new EventHandler(this.ResourceItem_Click);
            this.MouseLeave += new EventHandler(this.ResourceItem_MouseLeave);
            this.MouseMove += new MouseEventHandler(this.ResourceItem_MouseMove);
            ((ISupportInitialize)(this.pic_box)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
