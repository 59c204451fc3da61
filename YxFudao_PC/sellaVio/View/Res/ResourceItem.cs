/*
 * Shows one resource as a row in a list and handles its viewing, download and favorite actions.
 * The constructor fills in the title and date, hides the action controls and calls inital. inital
 * decides whether the item is a courseware (PPT or CertainPPT mode) or a teacher resource
 * (document or picture), builds the LessonImgShowItem, works out the local save path and sets the
 * download and favorite indicators from disk and server state. Moving the mouse over the row shows
 * the action controls, and leaving it hides them unless the pointer is over panel1. A click opens
 * a viewer inside the owning ResourceMain. The download label starts a BackgroundWorker for
 * coursewares and documents, or downloads a picture at once, and the completion handlers then
 * update the indicator and show a toast.
 */
using sellaVio.Class.Res;
using sellaVio.Class.SystemSetting;
using sellaVio.Class.TeacherFlat;
using sellaVio.Properties;
using sellaVio.View.DrawBoard;
using CCWin.SkinControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace sellaVio.View.Res
{
    public partial class ResourceItem : UserControl
    {
        /// <summary>
        /// Set only for non-courseware modes, while CurCourseware is set only for PPT and
        /// CertainPPT, so every method picks one of the two by checking resMode first.
        /// </summary>
        private TeacherResource _trRes = null;
        /// <summary>
        /// Host that opened viewers and dialogs are added to or routed through; while it is null,
        /// clicks and image callbacks do nothing.
        /// </summary>
        private ResourceMain curResourceMain = null;

        public ResItemData ResItem => _resItem;
        private ResItemData _resItem = null;
        /// <summary>
        /// For coursewares this is a folder of page images, so it is checked with Directory. For
        /// documents and pictures it is a full file path, checked with File.
        /// </summary>
        private string saveDir;
        private Courseware CurCourseware = null;       //课件

        /// <summary>
        /// Handlers are attached in inital, once per instance, and lb_download_Click starts each
        /// worker only while it is not busy.
        /// </summary>
        BackgroundWorker DownloadCwWorker = new BackgroundWorker();
        BackgroundWorker DownloadDocumentWorker = new BackgroundWorker();

        /// <summary>
        /// Built in inital. For coursewares imgMetaList starts as null and is filled on the worker
        /// thread by the paint methods.
        /// </summary>
        public LessonImgShowItem imgShowItem = null;

        public delegate void RefreshMarkHandle();
        /// <summary>
        /// Static, so every subscriber hears the event from any row. lbl_collection_Click raises it
        /// after a favorite click on a PDF-mode item.
        /// </summary>
        public static event RefreshMarkHandle RefreshMarkHandleCallBack;

        /// <summary>
        /// Leaves _resItem null, so CanVisible returns false for this instance.
        /// </summary>
        public ResourceItem()
        {
            InitializeComponent();
        }

        public ResourceItem(ResItemData itemdata, ResourceMain resmain)
        {
            InitializeComponent();

            curResourceMain = resmain;

            _resItem = itemdata;

            if (_resItem != null)
            {
                lb_title.Text = _resItem.title;
                // Shows createTimeStr followed by the 上传 suffix.
                lb_datetime.Text = string.Format("{0} 上传", _resItem.createTimeStr);

                // Action controls start hidden; ResourceItem_MouseMove shows them through
                // setSubControlVisible.
                lb_collection.Hide();
                lb_collectionWords.Hide();
                lb_download.Hide();
                lb_downloadWords.Hide();
                btn_lblName.Hide();

                // Must run before SetGradePic, because SetGradePic reads CurCourseware or _trRes,
                // which only inital assigns.
                inital();

                SetGradePic();
            }
        }
        /// <summary>
        /// Binds the typed resource object, prepares the image-show item and save path, wires the
        /// workers, and sets the download and favorite icons and texts.
        /// </summary>
        private void inital()
        {
            if (_resItem.resMode == ResouceMode.PPT || _resItem.resMode == ResouceMode.CertainPPT)
            {
                // realResObj must be a Courseware in these modes; any other type throws
                // InvalidCastException here.
                CurCourseware = (Courseware)(_resItem.realResObj);

                // Brings back the student name button that the constructor hid, so it shows until
                // hovering swaps it for the download controls.
                btn_lblName.Visible = true;
                btn_lblName.Text = CurCourseware.studentUsername;

                // The cw_ prefix keeps courseware ids apart from pdf_ items, and the id also names
                // the image subfolder.
                imgShowItem = new LessonImgShowItem
                {
                    id = string.Format("cw_{0}", CurCourseware.id),
                    showTitle = CurCourseware.name,
                    type = LessonImgShowItem.ShowItemType.PPT,
                    dataItem = new CSItem
                    {
                        id = CurCourseware.id,
                        type = 2,
                        name = CurCourseware.name,
                    },
                };

                // Example: courseware id 42 gives the folder g_PelrozoCoursewareImgPath\cw_42.
                saveDir = Path.Combine(SysSettingBll.g_PelrozoCoursewareImgPath, imgShowItem.id);

                // imgMetaList is not set in the initializer above, so it is null here and the
                // handlers get attached.
                if (imgShowItem == null || imgShowItem.imgMetaList == null || imgShowItem.imgMetaList.Count == 0)
                {
                    DownloadCwWorker.DoWork += DownloadCwWorker_DoWork;
                    DownloadCwWorker.RunWorkerCompleted += DownloadCwWorker_RunWorkerCompleted;
                    DownloadCwWorker.WorkerSupportsCancellation = true;
                }
            }
            else
            {
                // For all non-courseware modes realResObj must be a TeacherResource.
                _trRes = (TeacherResource)(_resItem.realResObj);

                if (_trRes.ResType == ResourceType.DOCUMENT)
                {
                    // The same file name is rebuilt by GetLocalFileName wherever the file is
                    // looked up, so these existence checks agree with each other.
                    _trRes.localSaveFullPath = Path.Combine(SysSettingBll.g_ResourceFileSavePath, GetLocalFileName(_trRes));

                    // Unlike coursewares, documents start with an empty list, so the condition
                    // below still wires the handlers.
                    imgShowItem = new LessonImgShowItem
                    {
                        imgMetaList = new List<LessonImgMeta>(),
                        id = string.Format("pdf_{0}", _trRes.id),
                        showTitle = _trRes.title,
                        type = LessonImgShowItem.ShowItemType.PDFimg,
                        curShowIndex = 0,
                        dataItem = new CSItem
                        {
                            id = _trRes.id,
                            type = 1,
                            name = _trRes.title,
                            resourceUrl = _trRes.url,
                        },
                    };

                    // For documents saveDir and localSaveFullPath are the same file path, which
                    // DownloadDocumentWorker_DoWork relies on.
                    saveDir = _trRes.localSaveFullPath;

                    if (imgShowItem == null || imgShowItem.imgMetaList == null || imgShowItem.imgMetaList.Count == 0)
                    {
                        DownloadDocumentWorker.DoWork += DownloadDocumentWorker_DoWork;
                        DownloadDocumentWorker.RunWorkerCompleted += DownloadDocumentWorker_RunWorkerCompleted;
                        DownloadDocumentWorker.WorkerSupportsCancellation = true;
                    }
                }

                else if (_trRes.ResType == ResourceType.PICTURE)
                {
                    // Pictures get no worker; they are downloaded on the UI thread in
                    // lb_download_Click or ResourceItem_Click.
                    saveDir = Path.Combine(Global.g_ImgSavePath, GetLocalFileName(_trRes));
                }
            }

            if (_resItem.resMode == ResouceMode.PPT || _resItem.resMode == ResouceMode.CertainPPT)
            {
                // A courseware counts as downloaded when its folder exists and holds at least one
                // file.
                if (Directory.Exists(this.saveDir) && Directory.GetFiles(this.saveDir).Length > 0)
                {
                    lb_downloadWords.Text = "已下载";
                    lb_download.Image = Resources.已下载;
                }
                else
                {
                    lb_downloadWords.Text = "下载";
                    lb_download.Image = Resources.下载2;
                }
            }
            else
            {
                // Favorite state comes from the isFavorite flag carried with the resource.
                if (_trRes.isFavorite)
                {
                    lb_collection.Image = Resources.Star_收藏;
                    lb_collectionWords.Text = "已收藏";
                }
                else
                {
                    lb_collection.Image = Resources.Star_不收藏;
                    lb_collectionWords.Text = "收藏";
                }


                // For resource types other than DOCUMENT and PICTURE, saveDir stays null;
                // File.Exists(null) returns false, so the 下载 state is shown.
                if (File.Exists(saveDir))
                {
                    lb_downloadWords.Text = "已下载";
                    lb_download.Image = Resources.已下载;
                }
                else
                {
                    lb_downloadWords.Text = "下载";
                    lb_download.Image = Resources.下载2;
                }
            }
        }
        /// <summary>
        /// Concatenates id and title and replaces each character invalid in a file name with '_'.
        /// Example on Windows: id "12" and title "a/b.pdf" give "12a_b.pdf".
        /// </summary>
        private static string GetLocalFileName(TeacherResource res)
        {
            string name = res.id + res.title;
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return name;
        }
        /// <summary>
        /// Chooses the row icon from the grade of the courseware or teacher resource; grades with
        /// no match fall back to a picture or folder icon.
        /// </summary>
        private void SetGradePic()
        {
            if (_resItem.resMode == ResouceMode.PPT || _resItem.resMode == ResouceMode.CertainPPT)
            {
                // The six courseware grades map to the numbered icons 7 through 12.
                switch (CurCourseware.eGrade)
                {
                    case StudyPhase.CHUYI:
                        pic_box.Image = Resources.年级_7;
                        break;

                    case StudyPhase.CHUER:
                        pic_box.Image = Resources.年级_8;
                        break;

                    case StudyPhase.CHUSAN:
                        pic_box.Image = Resources.年级_9;
                        break;

                    case StudyPhase.GAOYI:
                        pic_box.Image = Resources.年级_10;
                        break;

                    case StudyPhase.GAOER:
                        pic_box.Image = Resources.年级_11;
                        break;

                    case StudyPhase.GAOSAN:
                        pic_box.Image = Resources.年级_12;
                        break;

                    default:
                        // The fallback tests _resItem.resType rather than a field of the
                        // courseware.
                        if (_resItem != null && _resItem.resType == ResourceType.PICTURE)
                        {
                            pic_box.Image = Resources.imgshortcut;
                        }
                        else
                        {
                            pic_box.Image = Resources.文件夹;
                        }
                        break;
                }
            }
            else
            {
                // Whole-stage values get stage icons, and single grades get the numbered icons 1
                // through 12.
                switch (_trRes.eGrade)
                {
                    case GradeForTeacher.XIAO_XUE:
                        pic_box.Image = Resources.年级_小学;
                        break;

                    case GradeForTeacher.CHU_ZHONG:
                        pic_box.Image = Resources.年级_初中;
                        break;

                    case GradeForTeacher.GAO_ZHONG:
                        pic_box.Image = Resources.年级_高中;
                        break;

                    case GradeForTeacher.SAN_XIA:
                        pic_box.Image = Resources.年级_低年级;
                        break;

                    case GradeForTeacher.XIAO_YI:
                        pic_box.Image = Resources.年级_1;
                        break;

                    case GradeForTeacher.XIAO_ER:
                        pic_box.Image = Resources.年级_2;
                        break;

                    case GradeForTeacher.XIAO_SAN:
                        pic_box.Image = Resources.年级_3;
                        break;

                    case GradeForTeacher.XIAO_SI:
                        pic_box.Image = Resources.年级_4;
                        break;

                    case GradeForTeacher.XIAO_WU:
                        pic_box.Image = Resources.年级_5;
                        break;

                    case GradeForTeacher.XIAO_LIU:
                        pic_box.Image = Resources.年级_6;
                        break;

                    case GradeForTeacher.CHU_YI:
                        pic_box.Image = Resources.年级_7;
                        break;

                    case GradeForTeacher.CHU_ER:
                        pic_box.Image = Resources.年级_8;
                        break;

                    case GradeForTeacher.CHU_SAN:
                        pic_box.Image = Resources.年级_9;
                        break;

                    case GradeForTeacher.GAO_YI:
                        pic_box.Image = Resources.年级_10;
                        break;

                    // Both variants of the same grade share one icon, and the same holds for the
                    // next pair.
                    case GradeForTeacher.GAO_ER_WEN:
                    case GradeForTeacher.GAO_ER_LI:
                        pic_box.Image = Resources.年级_11;
                        break;

                    case GradeForTeacher.GAO_SAN_WEN:
                    case GradeForTeacher.GAO_SAN_LI:
                        pic_box.Image = Resources.年级_12;
                        break;

                    default:
                        if (_resItem != null && _resItem.resType == ResourceType.PICTURE)
                        {
                            pic_box.Image = Resources.imgshortcut;
                        }
                        else
                        {
                            pic_box.Image = Resources.文件夹;
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Case-sensitive substring match against title, gradeStr and subjectStr; the default empty
        /// string matches every item with data, since Contains("") is true.
        /// </summary>
        public bool CanVisible(string searchstr = "")
        {
            if (ResItem == null)
            {
                return false;
            }
            if (ResItem.title.Contains(searchstr) || ResItem.gradeStr.Contains(searchstr) || ResItem.subjectStr.Contains(searchstr))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Opens the viewer that fits the item: the courseware viewer, an image selector dialog for
        /// pictures, or a PDF viewer for documents.
        /// </summary>
        private void ResourceItem_Click(object sender, EventArgs e)
        {
            if (curResourceMain == null)
            {
                return;
            }
            if (_resItem.realResObj == null)
            {
                return;
            }
            if (_resItem.resMode == ResouceMode.PPT || _resItem.resMode == ResouceMode.CertainPPT)
            {
                Courseware cw = (Courseware)(_resItem.realResObj);
                // The viewer is a Form embedded in the host, so TopLevel must be false before
                // Controls.Add; adding a top-level control throws.
                CourseWareViewer cwviewer = new CourseWareViewer(cw, this.curResourceMain);
                cwviewer.ImgSendCallBack += cwviewer_ImgSendCallBack;
                cwviewer.TopLevel = false;
                this.curResourceMain.Controls.Add(cwviewer);
                cwviewer.IsShowSkin = false;
                cwviewer.BringToFront();
                cwviewer.Show();
            }
            else if (_trRes.ResType == ResourceType.PICTURE)
            {
                // Uses the cached local file first; on a miss it downloads into memory and saves
                // to the same path that inital and lb_download_Click check.
                string imgPath = Path.Combine(Global.g_ImgSavePath, GetLocalFileName(_trRes));
                Image findImg = FileHelper.GetImageFromLocalFile(imgPath);
                if (findImg == null)
                {
                    Stream ms = Utility.DownLoadFileToMemoryStream(_trRes.url);
                    if (ms == null)
                    {
                        return;
                    }
                    findImg = Image.FromStream(ms);
                    try
                    {
                        // A failed save is ignored, and the downloaded image is still shown.
                        findImg.Save(imgPath);
                    }
                    catch { }
                }
                if (findImg == null)
                {
                    return;
                }

                // Chat and Mark enable cutting and sending but target different host methods;
                // Preview disables both; any other form type keeps the selector defaults.
                FrmImgSelector frmImgSelector = new FrmImgSelector(ImgSelectorMode.Show);
                frmImgSelector.OrignalImg = findImg;
                if (this.curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Chat)
                {
                    frmImgSelector.selectDelegate = this.curResourceMain.SetChatCurAreaImage;
                    frmImgSelector.SetCutImageEnable(true);
                    frmImgSelector.SetSendImageEnable(true);
                }
                else if (this.curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Mark)
                {
                    frmImgSelector.selectDelegate = this.curResourceMain.SetCutAreaImage;
                    frmImgSelector.SetCutImageEnable(true);
                    frmImgSelector.SetSendImageEnable(true);
                }
                else if (this.curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview)
                {
                    frmImgSelector.SetCutImageEnable(false);
                    frmImgSelector.SetSendImageEnable(false);
                }

                // The host stays hidden while the modal dialog runs. After OK it remains hidden,
                // and in Chat mode the resource is also recorded as selected; after cancel it is
                // shown again.
                this.curResourceMain.Visible = false;
                if (frmImgSelector.ShowDialog() == DialogResult.OK)
                {
                    if (this.curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Chat)
                    {
                        this.curResourceMain.SetSelectedResource(_trRes);
                    }
                }
                else
                {
                    this.curResourceMain.Visible = true;
                }
            }
            else if (_trRes.ResType == ResourceType.DOCUMENT)
            {
                // Mark and Preview get a PDFViewer whose sent images reach ImgSendCallBack; any
                // other form type gets a PdfResViewer with no callback.
                if (this.curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Mark
                    || this.curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview)
                {
                    PDFViewer pdfviewer = new PDFViewer(_trRes, this.curResourceMain);
                    pdfviewer.TopLevel = false;
                    pdfviewer.ImgSendCallBack += ImgSendCallBack;
                    pdfviewer.IsShowSkin = false;
                    pdfviewer.Visible = true;
                    this.curResourceMain.Controls.Add(pdfviewer);
                    pdfviewer.BringToFront();
                    pdfviewer.Show();
                }
                else
                {
                    PdfResViewer pdfResviewer = new PdfResViewer(_trRes, this.curResourceMain);
                    this.curResourceMain.Controls.Add(pdfResviewer);
                    pdfResviewer.BringToFront();
                    pdfResviewer.Visible = true;
                }
            }
            else
            {
                // The early return leaves the download indicator unchanged for unsupported types.
                MessageBox.Show("This kind of file type is not supported.");
                Utility.PrintInfo("This kind of file type is not supported.", false);
                return;
            }

            // After a viewer opens, the indicator is set from network availability rather than
            // from a file check.
            if (Utility.IsInternetAvailable())
            {
                lb_downloadWords.Text = "已下载";
                lb_download.Image = Resources.已下载;
            }
        }
        /// <summary>
        /// Sends an image from the PDF viewer to the host's cut area in Mark mode or chat area in
        /// Chat mode, with a default scale of 0.8, and then hides the host; other modes ignore it.
        /// </summary>
        private void ImgSendCallBack(Image targetImage, double scale = 0.8)
        {
            if (this.curResourceMain == null)
            {
                return;
            }

            if (this.curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Mark)
            {
                this.curResourceMain.SetCutAreaImage(targetImage, scale);
                this.curResourceMain.Visible = false;
            }
            else if (this.curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Chat)
            {
                this.curResourceMain.SetChatCurAreaImage(targetImage, scale);
                this.curResourceMain.Visible = false;
            }
        }
        /// <summary>
        /// Same routing as ImgSendCallBack, for images sent from the courseware viewer.
        /// </summary>
        private void cwviewer_ImgSendCallBack(Image targetImage, double scale = 0.8)
        {
            if (this.curResourceMain == null)
            {
                return;
            }

            if (this.curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Mark)
            {
                this.curResourceMain.SetCutAreaImage(targetImage, scale);
                this.curResourceMain.Visible = false;
            }
            else if (this.curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Chat)
            {
                this.curResourceMain.SetChatCurAreaImage(targetImage, scale);
                this.curResourceMain.Visible = false;
            }
        }

        /// <summary>
        /// Runs on the worker thread. It builds the meta list only while it is still null, then
        /// fetches each page image. Chinese and English coursewares use the local paint path when
        /// the LaTeX config has loaded, and all others use the online one.
        /// </summary>
        private void DownloadCwWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (CurCourseware != null && this.imgShowItem.imgMetaList == null)
            {
                FileHelper.CreateDir(this.saveDir);
                if ((CurCourseware.eSubject == Subject.CHINESE || CurCourseware.eSubject == Subject.ENGLISH)
                    && Global.g_IsMathLatexConfigLoadSuccess)
                {
                    RunLocalPaintWork(this.saveDir);
                }
                else
                {
                    RunOnlineImgPaintWork(this.saveDir);
                }
            }

            #region 下载图片
            // Analysis metas are listed first and main metas after. The loop runs backwards, so
            // main metas are fetched first. Example: metas A and B, with analysis a on A, give [a,
            // A, B], fetched as B, A, a.
            List<LessonImgMeta> downloadlist = new List<LessonImgMeta>();
            this.imgShowItem.imgMetaList.ForEach(p =>
            {
                if (p.relatedAnalysisMeta != null)
                {
                    downloadlist.Add(p.relatedAnalysisMeta);
                }
            });
            this.imgShowItem.imgMetaList.ForEach(p =>
            {
                downloadlist.Add(p);
            });

            for (int i = downloadlist.Count - 1; i >= 0; i--)
            {
                // Checked before each image, so a cancel stops the remaining fetches.
                if (DownloadCwWorker.CancellationPending)
                {
                    break;
                }
                LessonImgMeta tempimg = downloadlist[i];

                // Skips images that another caller is already saving to disk.
                if (tempimg.m_bSaveingImgToLocal)
                {
                    continue;
                }
                tempimg.GetImage(false);
            }
            #endregion
        }

        /// <summary>
        /// Raised back on the thread that started the worker, so it can update the labels; errors
        /// and cancellation leave the indicator as it was.
        /// </summary>
        private void DownloadCwWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null || e.Cancelled)
            {
                return;
            }
            lb_downloadWords.Text = "已下载";
            lb_download.Image = Resources.已下载;

            ShowToast("已下载");
        }

        /// <summary>
        /// Gets the page metas for the courseware saved under saveDir and resets the show index. It
        /// copies the courseware subject onto each meta and its analysis, then parses the LaTeX
        /// data of any non-empty question string.
        /// </summary>
        private void RunOnlineImgPaintWork(string saveDir)
        {
            this.imgShowItem.imgMetaList = CoursewareBll.GetImageMetaListFromCourseware(CurCourseware, saveDir);
            this.imgShowItem.curShowIndex = 0;

            this.imgShowItem.imgMetaList.ForEach(p =>
            {
                p.eSubject = CurCourseware.eSubject;
                if (p.relatedAnalysisMeta != null)
                {
                    p.relatedAnalysisMeta.eSubject = CurCourseware.eSubject;
                }
            });

            this.imgShowItem.imgMetaList.ForEach(p =>
            {
                if (!string.IsNullOrEmpty(p.m_QuestionKbStr))
                {
                    p.mLatexDataList = LatexBll.GetLatexDataList(p.m_QuestionKbStr, LatexBll.textFont);
                }

                if (p.relatedAnalysisMeta != null && !string.IsNullOrEmpty(p.relatedAnalysisMeta.m_QuestionKbStr))
                {
                    p.relatedAnalysisMeta.mLatexDataList = LatexBll.GetLatexDataList(p.relatedAnalysisMeta.m_QuestionKbStr, LatexBll.textFont);
                }
            });
        }
        /// <summary>
        /// Same work as RunOnlineImgPaintWork. While the LaTeX config is not loaded it waits one
        /// second once and gives up if cancelled.
        /// </summary>
        private void RunLocalPaintWork(string saveDir)
        {
            if (!Global.g_IsMathLatexConfigLoadSuccess)
            {
                Thread.Sleep(1000);
                if (DownloadCwWorker.CancellationPending)
                {
                    return;
                }
            }

            this.imgShowItem.imgMetaList = CoursewareBll.GetImageMetaListFromCourseware(CurCourseware, saveDir);
            this.imgShowItem.curShowIndex = 0;

            this.imgShowItem.imgMetaList.ForEach(p =>
            {
                p.eSubject = CurCourseware.eSubject;
                if (p.relatedAnalysisMeta != null)
                {
                    p.relatedAnalysisMeta.eSubject = CurCourseware.eSubject;
                }

                // A parsing exception only ends this meta's lambda; ForEach goes on with the next
                // meta, which keeps any data already set.
                try
                {
                    if (!string.IsNullOrEmpty(p.m_QuestionKbStr))
                    {
                        p.mLatexDataList = LatexBll.GetLatexDataList(p.m_QuestionKbStr, LatexBll.textFont);
                    }

                    if (p.relatedAnalysisMeta != null && !string.IsNullOrEmpty(p.relatedAnalysisMeta.m_QuestionKbStr))
                    {
                        p.relatedAnalysisMeta.mLatexDataList = LatexBll.GetLatexDataList(p.relatedAnalysisMeta.m_QuestionKbStr, LatexBll.textFont);
                    }
                }
                catch
                {
                    return;
                }
            });
        }

        private void DownloadDocumentWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Sends the server the look request before the existence check, so it is sent even
            // when the file is already on disk.
            TeacherFlatApi.LookRepositories(_trRes.id);

            MemoryStream ms = null;

            if (File.Exists(saveDir))
            {
                return;
            }
            else
            {
                // The downloaded stream is written to localSaveFullPath, the same path that
                // saveDir holds for documents.
                ms = Utility.DownLoadFileToMemoryStream(_trRes.url);
            }

            FileHelper.SafetySaveFile(ms, _trRes.localSaveFullPath, isInMemory: true);
        }

        /// <summary>
        /// Same indicator update and toast as the courseware completion handler, and skipped on
        /// error or cancellation.
        /// </summary>
        private void DownloadDocumentWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null || e.Cancelled)
            {
                return;
            }
            lb_downloadWords.Text = "已下载";
            lb_download.Image = Resources.已下载;

            ShowToast("已下载");
        }
        /// <summary>
        /// Toggles the favorite on the server for Image, File and PDF items. The local flag and
        /// icon flip only on an OK response; any other response changes nothing and shows no
        /// message.
        /// </summary>
        private void lbl_collection_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (_resItem.resMode == ResouceMode.Image || _resItem.resMode == ResouceMode.File || _resItem.resMode == ResouceMode.PDF)
            {
                HttpResponseResult responseResult = TeacherFlatApi.EditFavoriteStatus(_trRes, !_trRes.isFavorite);

                if (responseResult != null && responseResult.CurrentErrorType == HttpResponseResult.ErrorType.OK)
                {
                    _trRes.isFavorite = !_trRes.isFavorite;

                    if (_trRes.isFavorite)
                    {
                        lb_collection.Image = Resources.Star_收藏;
                        lb_collectionWords.Text = "已收藏";

                        ShowToast("已收藏");
                    }
                    else
                    {
                        lb_collection.Image = Resources.Star_不收藏;
                        lb_collectionWords.Text = "收藏";

                        ShowToast("已取消收藏");
                    }
                }
            }

            // PDF items raise the static event after every click, whatever the server replied.
            if (_resItem.resMode == ResouceMode.PDF)
            {
                RefreshMarkHandleCallBack();
            }
        }

        /// <summary>
        /// Starts or performs the download for the item; already-present content is only logged.
        /// </summary>
        private void lb_download_Click(object sender, EventArgs e)
        {

            if (sender == null)
            {
                return;
            }

            if (_resItem.resMode == ResouceMode.PPT || _resItem.resMode == ResouceMode.CertainPPT)
            {
                // Uses the same folder test as inital to decide that the courseware is already
                // downloaded.
                if (Directory.Exists(this.saveDir) && Directory.GetFiles(this.saveDir).Length > 0)
                {
                    Console.WriteLine("\n 资源已经存在 \n");
                    return;
                }

                // RunWorkerAsync throws while the worker is busy, so a repeat click during a
                // download does nothing.
                if (!DownloadCwWorker.IsBusy)
                {
                    DownloadCwWorker.RunWorkerAsync();
                    Console.WriteLine("\n 正在获取讲义 \n");
                }
            }

            else if (_trRes.ResType == ResourceType.PICTURE)
            {
                // Pictures are fetched on the UI thread, so the row waits until the download
                // finishes.
                Console.WriteLine($"{this.saveDir}");
                Image findImg = FileHelper.GetImageFromLocalFile(saveDir);
                if (findImg != null)
                {
                    Console.WriteLine("\n 资源已经存在 \n");
                }
                else
                {
                    Console.WriteLine("\n 正在获取资源 \n");
                    Stream ms = Utility.DownLoadFileToMemoryStream(_trRes.url);
                    if (ms == null)
                    {
                        return;
                    }
                    findImg = Image.FromStream(ms);
                    try
                    {
                        findImg.Save(saveDir);
                    }
                    catch { }
                }

                // Reached whether the image was found or downloaded, even if the save to disk
                // failed.
                lb_downloadWords.Text = "已下载";
                lb_download.Image = Resources.已下载;

                ShowToast("已下载");
            }
            else if (_trRes.ResType == ResourceType.DOCUMENT)
            {
                // Documents already on disk are not downloaded again.
                if (File.Exists(this.saveDir))
                {
                    Console.WriteLine("\n 资源已经存在 \n");
                    return;
                }

                if (!DownloadDocumentWorker.IsBusy)
                {
                    DownloadDocumentWorker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Measures the text with a 14-pixel font to size the toast, then shows it with a
        /// semi-transparent black background and white text, centered on the parent.
        /// </summary>
        private void ShowToast(string tip)
        {
            string tipText = string.Format(tip);
            Graphics graphics = this.CreateGraphics();
            Font font = new Font("Microsoft YaHei UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            SizeF sizef = graphics.MeasureString(tipText, font);

            ToastShowControl.ShowToast(ToastType.Success, tipText, sizef, Color.FromArgb(125, 0, 0, 0), Color.White, null, ShowLocation.CenterParent, 1);
        }

        /// <summary>
        /// For coursewares the name button is shown exactly when the download controls are hidden.
        /// The favorite controls appear only for non-courseware items.
        /// </summary>
        private void setSubControlVisible(bool isVisible)
        {
            if (_resItem.resMode == ResouceMode.PPT || _resItem.resMode == ResouceMode.CertainPPT)
            {
                btn_lblName.Visible = !isVisible;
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
        /// MouseLeave also fires when the pointer moves onto a child control, so a pointer still
        /// inside panel1's bounds keeps the action controls visible.
        /// </summary>
        private void ResourceItem_MouseLeave(object sender, EventArgs e)
        {
            Point mousePoint = this.PointToClient(Control.MousePosition);
            if (mousePoint.X >= panel1.Left && mousePoint.X <= panel1.Right && mousePoint.Y >= panel1.Top && mousePoint.Y <= panel1.Bottom)
            {
            }
            else
            {
                setSubControlVisible(false);
            }
        }

        /// <summary>
        /// Wired to the row, its title, its date and its picture, so hovering any of them shows the
        /// action controls.
        /// </summary>
        private void ResourceItem_MouseMove(object sender, MouseEventArgs e)
        {
            setSubControlVisible(true);
        }
    }
}
