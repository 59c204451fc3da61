/*
 * Loads one PDF resource on a background worker, from a cache file when one exists or else by
 * download, and shows it one page at a time as the background image of a picture box. The user can
 * zoom, drag the page, move between pages, cut a region out, or confirm the resource back to the
 * hosting ResourceMain. The constructor wires the worker and starts it. DoWork fills _curstream,
 * _pdf and _fstPdfImg, and RunWorkCompleted reads those shared fields to show page one and enable
 * buttons according to the host's CurOpResourceFormType. The close, confirm and completed-cut
 * paths remove the control from ResourceMain before disposing it, and Dispose releases the stream
 * and first image through ClearAll.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using YxFudao_PC.SynerelApi;
using YxFudao_PC.Component;
using YxFudao_PC.UtilityHelper;
using O2S.Components.PDFRender4NET;

namespace YxFudao_PC.View
{
    public partial class PdfResViewer : UserControl
    {
        /// <summary>
        /// The first page, rendered on the worker thread. RunWorkCompleted hands it to pB_page as
        /// its BackgroundImage, and ClearAll disposes it.
        /// </summary>
        private Image _fstPdfImg = null;    
        /// <summary>
        /// The resource being viewed. DoWork writes its localSaveFullPath, and the confirm handlers
        /// set its showMode before passing it to SetSelectedResource.
        /// </summary>
        private TeacherResource _trRes = null;
        /// <summary>
        /// The hosting control. Its CurOpResourceFormType chooses the statistics event, the cut
        /// target and what confirm does.
        /// </summary>
        private ResourceMain curResourceMain;
        /// <summary>
        /// Zero-based index of the page on screen. The page buttons keep it within 0..PageCount-1,
        /// and each successful load resets it to 0.
        /// </summary>
        private int curPage = 0;
        /// <summary>
        /// Stays null until DoWork opens the stream. The page buttons and the black-and-white
        /// fallback in bt_cut_Click render from it.
        /// </summary>
        private PDFFile _pdf;       
        /// <summary>
        /// Overlay placed over panel_pic while a load runs. It is reused to show the failure text.
        /// </summary>
        private OpaqueCommand opcmd = new OpaqueCommand();
        /// <summary>
        /// Holds the PDF bytes, either from the cache file or from the download. It stays
        /// referenced for the life of the control and is disposed in ClearAll.
        /// </summary>
        private Stream _curstream;
        /// <summary>
        /// Runs DoWork off the UI thread, then raises RunWorkCompleted through the synchronization
        /// context captured by RunWorkerAsync.
        /// </summary>
        public BackgroundWorker DownloadResourceWorker = new BackgroundWorker();
        /// <summary>
        /// A new selector is created on each cut click, and this field keeps the latest one.
        /// </summary>
        private FrmImgSelector _frmImgSelector;
        /// <summary>
        /// Stored in pB_page coordinates, only for the left button.
        /// </summary>
        private Point MouseDownLocation;        
        /// <summary>
        /// Designer container, disposed in Dispose only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public PdfResViewer(TeacherResource res, ResourceMain resmain)
        {
            InitializeComponent();
            _trRes = res;
            curResourceMain = resmain;

            // Zoom keeps the page's aspect ratio while Scale changes the box size.
            pB_page.BackgroundImageLayout = ImageLayout.Zoom;
            pB_page.MouseWheel += new MouseEventHandler(pB_page_MouseWheel);

            //解决聊天窗口打开PDF的剪切功能
            if (curResourceMain != null)
            {
                // Chat hides cut here, and RunWorkCompleted hides it again when the load succeeds.
                switch (curResourceMain.CurOpResourceFormType)
                {
                    case ResourceMain.OpResourceForm.Chat:
                        bt_cut.Visible = false;
                        break;
                    // DrawBoard keeps the cut button visible here. RunWorkCompleted enables it
                    // once a page is shown.
                    case ResourceMain.OpResourceForm.DrawBoard:
                        break;
                }
            }
            // Every action stays disabled until RunWorkCompleted shows the first page, so no
            // handler runs before _pdf exists.
            bt_toLeft.Enabled = false;
            bt_toRight.Enabled = false;
            bt_cut.Enabled = false;
            bt_ok.Enabled = false;
            bt_magnify.Enabled = false;
            bt_shrink.Enabled = false;

            //委托方法到BackgroundWorker控件
            DownloadResourceWorker.DoWork += new DoWorkEventHandler(DownloadResourceWorker_DoWork);
            // The constructor runs on the UI thread, so the completion handler can touch controls
            // directly.
            DownloadResourceWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DownloadResourceWorker_RunWorkCompleted);
            // A freshly created worker is never busy. The same guard protects the rerun in
            // bt_fresh_Click.
            if (!DownloadResourceWorker.IsBusy)
            {
                // Loading starts in the constructor, before ParentChanged puts up the loading
                // layer.
                DownloadResourceWorker.RunWorkerAsync();
            }
        }

        //这里释放资源
        private void ClearAll()
        {
            try
            {
                // CancelAsync only sets CancellationPending. DoWork never reads it, so a load that
                // is already running still goes to its end.
                if (DownloadResourceWorker.IsBusy && DownloadResourceWorker.WorkerSupportsCancellation)
                {
                    DownloadResourceWorker.CancelAsync();
                }

                // The stream and the first image are released, and each field is set to null so
                // that a second call does nothing.
                if (_fstPdfImg != null)
                {
                    _fstPdfImg.Dispose();
                    _fstPdfImg = null;
                }
                if (_curstream != null)
                {
                    _curstream.Dispose();
                    _curstream = null;
                }
                // With _pdf null, UpdatePageindex leaves the label unchanged.
                if (_pdf != null)
                {
                    _pdf = null;
                }
            }
            finally
            {

            }
        }

        //在DownloadResourceWorker线程里下载文件
        private void DownloadResourceWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // If there is no resource or URL, DoWork returns with _pdf still null on the first
            // run, so the completion handler shows the failure text.
            if(_trRes == null || string.IsNullOrEmpty(_trRes.url))
                return;

            // The cache file name is id followed by title, with invalid file-name characters
            // turned into '_'. For example, id "12" and title "a/b.pdf" give "12a_b.pdf".
            _trRes.localSaveFullPath = GetLocalSavePath(YxFudao_PC.UtilityHelper.SysSettingBll.g_ResourceFileSavePath, _trRes.id + _trRes.title);
            // On a cache hit the file is read instead of downloaded.
            if (File.Exists(_trRes.localSaveFullPath))
            {
                _curstream = UtilityHelper.FileHelper.ReadTargetFileToStream(_trRes.localSaveFullPath);
            }

            // A null result from the local read falls through to the download, so a broken cache
            // file costs one download.
            if (_curstream == null)
            {
                _curstream = Utility.DownLoadFileToMemoryStream(_trRes.url, 30000);
            }
                
            if (_curstream != null)
            {
                // The cast requires both the local read and the download to return a MemoryStream.
                // A stream of any other type throws InvalidCastException here, on the worker
                // thread.
                UtilityHelper.FileHelper.SafetySaveFile((MemoryStream)_curstream, _trRes.localSaveFullPath, true);
                // The whole PDF is parsed from the in-memory stream. Only the first page is
                // rendered on the worker.
                _pdf = PDFFile.Open(_curstream);
                if (_pdf != null)
                {
                    // Page images here are always rendered at 96f, so the first page and later
                    // pages come out at the same scale.
                    _fstPdfImg = this._pdf.GetPageImage(0, 96f);
                }
            }
            else
            {
                e.Result = false;
            }
        }

        //生成缓存文件路径，文件名只作为保存目录下的单个文件名使用
        private static string GetLocalSavePath(string baseDir, string fileName)
        {
            // GetInvalidFileNameChars includes both directory separators and ':', so after this
            // loop the name cannot contain a path part.
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                fileName = fileName.Replace(c, '_');
            }
            // A name made only of dots, such as "..", would point outside baseDir once combined,
            // so its dots become underscores ("__").
            if (fileName.Trim('.').Length == 0)
            {
                fileName = fileName.Replace('.', '_');
            }
            // Combine would let a rooted second argument replace baseDir, but no separator or
            // colon survives the loop, so the result stays one file directly inside baseDir.
            return Path.Combine(baseDir, fileName);
        }

        //显示第一页
        private void DownloadResourceWorker_RunWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Success is judged from _pdf and _fstPdfImg, not from e.Result. The loading layer
            // stays up with the error text, and only close remains usable.
            if (_pdf == null || _fstPdfImg == null)
            {
                opcmd.SetLoadingVisible(false);
                opcmd.UpdateShowText("加载PDF失败，请关闭重试");
                bt_close.Enabled = true;
                bt_ok.Enabled = false;
                bt_cut.Enabled = false;
            }
            else
            {
                // This resets to the first page, so a refresh after paging starts over at page 1.
                curPage = 0;
                // The first-page image becomes pB_page's background. The page buttons later
                // dispose whichever image is current when they replace it.
                pB_page.BackgroundImage = _fstPdfImg;
                opcmd.HideOpaqueLayer(null);
                // After the reset the label reads "1/N".
                UpdatePageindex();
                bt_toRight.Enabled = true;
                bt_ok.Enabled = true;
                bt_magnify.Enabled = true;
                bt_shrink.Enabled = true;

                //解决聊天窗口打开PDF的剪切功能
                switch (curResourceMain.CurOpResourceFormType)
                {
                    case ResourceMain.OpResourceForm.Chat:
                        bt_cut.Visible = false;
                        break;
                    case ResourceMain.OpResourceForm.DrawBoard:
                        // Only DrawBoard enables cut. Chat hides the button, and other modes leave
                        // it disabled from the constructor.
                        bt_cut.Enabled = true;
                        break;
                }

                // On the first page there is no previous page.
                bt_toLeft.Enabled = false;
                // A one-page document leaves both page buttons disabled.
                if (_pdf.PageCount == 1) bt_toRight.Enabled = false;
            }
        }

        //更新页码
        private void UpdatePageindex()
        {
            // Before a load, the label keeps its designer text "0/0".
            if (_pdf != null)
            {
                // curPage is zero-based and the label is one-based, so page 0 of a 5-page file
                // reads "1/5".
                lbl_pageindex.Text = string.Format("{0}/{1}", curPage + 1, _pdf.PageCount);
            }
        }       

        //设置控件位置
        private void SetCenterScreen(Control control)
        {
            int x, y;
            // Without a parent the control is centred on the primary screen's working area, which
            // excludes the taskbar.
            if (control.Parent == null)
            {
                int screenWidth = Screen.PrimaryScreen.WorkingArea.Width;       //获取显示器屏幕宽度  
                int screenHeight = Screen.PrimaryScreen.WorkingArea.Height;     //高度  

                // A control larger than its container gets a negative offset, so the overflow is
                // split evenly. For example, a panel 620 wide and a box 682 wide give x = -31.
                x = (screenWidth - control.Width) / 2;
                y = (screenHeight - control.Height) / 2;
            }
            else
            {
                // For pB_page the parent is panel_pic (620x454), so an unscaled 620x451 box gets x
                // = 0 and y = 1.
                int parentwidth = control.Parent.Width;
                int parentheight = control.Parent.Height;
                x = (parentwidth - control.Width) / 2;
                y = (parentheight - control.Height) / 2;
            }

            // Location is in the parent's coordinates, or in screen coordinates when there is no
            // parent.
            control.Location = new System.Drawing.Point(x, y);
        }


        /// <summary>
        /// Shared by bt_close and Btn_close.
        /// </summary>
        private void bt_close_Click(object sender, EventArgs e)
        {
            // A direct call with a null sender does nothing.
            if (sender == null) return;

            // Statistics are recorded only when the viewer was opened from chat.
            if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Chat)
            {
                TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Page, TalveLix.Log.StaticsEvent.SignUp_Chat_PreviewPDFExit.ToString());
            }
            // The control is removed from its parent before Dispose, so ResourceMain holds no
            // disposed child.
            curResourceMain.Controls.Remove(this);
            // The control hides and disposes itself, and Dispose runs ClearAll.
            this.Hide();
            this.Dispose();
        }
        /// <summary>
        /// Only a left press records the anchor that MouseMove measures from.
        /// </summary>
        private void pB_page_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MouseDownLocation = e.Location;
            }
        }
        private void pB_page_MouseMove(object sender, MouseEventArgs e)
        {
            // The button test ensures MouseDownLocation was set by a left press before the box
            // moves.
            if (e.Button == MouseButtons.Left)
            {
                // e.X is relative to pB_page, which moves with each step, so adding the offset
                // keeps the grabbed point under the cursor. For example, grabbed at X=100 and
                // moved to X=110 gives Left += 10.
                pB_page.Left = e.X + pB_page.Left - MouseDownLocation.X;
                pB_page.Top = e.Y + pB_page.Top - MouseDownLocation.Y;
            }
        }

        /// <summary>
        /// Zooms around the box's centre. A positive delta enlarges, and any other delta, including
        /// zero, shrinks.
        /// </summary>
        private void pB_page_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                // SuspendLayout batches the size change and the re-centring into one layout pass.
                pB_page.SuspendLayout();
                // Scale multiplies the size, for example 620x451 becomes about 682x496, and then
                // the box is re-centred. Unlike bt_shrink, the wheel checks no minimum size.
                pB_page.Scale(new SizeF(1.1f, 1.1f));
                SetCenterScreen(pB_page);
                pB_page.ResumeLayout();
            }
            else
            {
                pB_page.SuspendLayout();//暂停布局
                // Each notch is x0.9, so 620x451 becomes about 558x406. There is no lower bound
                // here.
                pB_page.Scale(new SizeF(0.9f, 0.9f));
                SetCenterScreen(pB_page);
                pB_page.ResumeLayout();
            }
        }
        private void pB_page_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Moves to the next page. Rendering runs on the UI thread at the same 96f as the first
        /// page.
        /// </summary>
        private void bt_toRight_Click(object sender, EventArgs e)
        {
            if (sender == null) return;

            if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Chat)
            {
                TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Page, TalveLix.Log.StaticsEvent.SignUp_Chat_PreviewPDFPageNext.ToString());
            }
            // This keeps curPage within 0..PageCount-1. At the last page a click only disables the
            // button.
            if (curPage + 1 >= _pdf.PageCount)
            {
                bt_toRight.Enabled = false;
            }
            else
            {
                // The right button is set enabled here, and it is turned off again below if this
                // turns out to be the last page.
                curPage += 1;
                bt_toRight.Enabled = true;
                try
                {
                    // The page is rendered anew on each visit. No earlier page image is kept for
                    // reuse.
                    Image bitmap = _pdf.GetPageImage(curPage, 96f);
                    if (bitmap != null)
                    {
                        // The picture box owns the page image. The previous one is disposed only
                        // after the new page has rendered, so a failed render leaves the old page
                        // shown.
                        if (pB_page.BackgroundImage != null)
                            pB_page.BackgroundImage.Dispose();
                        pB_page.BackgroundImage = bitmap;
                    }
                    UpdatePageindex();

                    // Reaching the last page, for example index 4 of 5, disables next.
                    if (curPage + 1 == _pdf.PageCount)
                    {
                        bt_toRight.Enabled = false;
                    }

                    // After the increment curPage is at least 1, so previous is re-enabled.
                    if(curPage >= 1) 
                        bt_toLeft.Enabled = true;
                }
                catch (ArgumentException ex)
                {
                    // Only ArgumentException is caught. The page number is added to both the
                    // printed text and the log.
                    string error = ex.ToString() + " page number is :" + curPage;
                    Utility.PrintInfo(error, true);
                    TalveLix.Log.LogManager.WriteError(error);
                }
            }
        }

        /// <summary>
        /// Mirrors bt_toRight_Click in the other direction and follows the same image ownership
        /// rules.
        /// </summary>
        private void bt_toLeft_Click(object sender, EventArgs e)
        {
            if (sender == null) return;

            if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Chat)
            {
                TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Page, TalveLix.Log.StaticsEvent.SignUp_Chat_PreviewPDFPagePrev.ToString());
            }
            // On the first page a click only disables the button, so curPage never goes below 0.
            if (curPage - 1 < 0)
            {
                bt_toLeft.Enabled = false;
            }
            else
            {
                curPage -= 1;
                try
                {
                    Image bitmap = _pdf.GetPageImage(curPage, 96f);
                    if (bitmap != null)
                    {
                        if (pB_page.BackgroundImage != null)
                            pB_page.BackgroundImage.Dispose();
                        pB_page.BackgroundImage = bitmap;
                    }
                    UpdatePageindex();

                    // After going back there is always a later page, so next is re-enabled. For
                    // example, from index 1 of 3 back to 0 enables next because 1 < 3.
                    if (curPage + 1 < _pdf.PageCount)
                    {
                        bt_toRight.Enabled = true;
                    }
                    // Arriving at page 0 disables previous.
                    if (curPage == 0)
                    {
                        bt_toLeft.Enabled = false;
                    }
                }
                catch (ArgumentException ex)
                {
                    string error = ex.ToString() + " page number is :" + curPage;
                    Utility.PrintInfo(error, true);
                    TalveLix.Log.LogManager.WriteError(error);
                }
            }
        }

        /// <summary>
        /// Confirms the resource to the host and then closes this viewer. Unlike the other
        /// handlers, it checks curResourceMain for null first.
        /// </summary>
        private void bt_ok_Click(object sender, EventArgs e)
        {
            if (curResourceMain == null) return;

            // Only DrawBoard forces RGBimg before selecting. Chat keeps the resource's showMode,
            // and other modes do nothing.
            if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.DrawBoard)
            {
                _trRes.showMode = ResShowMode.RGBimg;
                curResourceMain.SetSelectedResource(_trRes);
                // Removing the control before SendToBack makes the host return to the back without
                // this control still inside it.
                curResourceMain.Controls.Remove(this);
                curResourceMain.SendToBack();

                this.Hide();
                this.Dispose();
            }
            else if(curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Chat)
            {
                curResourceMain.SetSelectedResource(_trRes);
                TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Page, TalveLix.Log.StaticsEvent.SignUp_Chat_PreviewPDFConfirm.ToString());
                curResourceMain.Controls.Remove(this);
                curResourceMain.SendToBack();

                this.Hide();
                this.Dispose();           
            }
        }
        /// <summary>
        /// Opens a modal selector in cut mode on the current page. The selected area goes to a host
        /// method chosen by the form type.
        /// </summary>
        private void bt_cut_Click(object sender, EventArgs e)
        {
            // A new selector is created for each click. No earlier instance is reused or disposed
            // here.
            _frmImgSelector = new FrmImgSelector(ImgSelectorMode.Cut);
            _frmImgSelector.StartPosition = FormStartPosition.CenterScreen;
            _frmImgSelector.WindowState = FormWindowState.Maximized;

            if (pB_page.BackgroundImage != null)
            {
                // The selector gets its own copy, because the page image is disposed when the page
                // changes or this control closes.
                _frmImgSelector.OrignalImg = new Bitmap(pB_page.BackgroundImage);
            }
            else
            {
                // This branch runs only when no page image is shown. It renders a black-and-white
                // version of the current page at 96f.
                _frmImgSelector.OrignalImg = _pdf.GetBWPageImage(curPage, 96f);
            }
            // Only DrawBoard and Chat set selectDelegate. Any other form type opens the selector
            // without one.
            if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.DrawBoard)
            {
                _frmImgSelector.selectDelegate = curResourceMain.SetCutAreaImage;
            }
            else if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Chat)
            {
                _frmImgSelector.selectDelegate = curResourceMain.SetChatCurAreaImage;          
            }
            // After a confirmed cut the whole ResourceMain is hidden, not just sent to the back as
            // the other exits do.
            if (_frmImgSelector.ShowDialog() == DialogResult.OK)
            {
                // The control leaves the host before Dispose, and the host itself is hidden.
                curResourceMain.Controls.Remove(this);
                curResourceMain.Visible = false;
                this.Visible = false;
                this.Dispose();
            }
        }

        /// <summary>
        /// Each click scales the page by 1.1 and re-centres it. There is no upper limit, so 620
        /// wide becomes 682, then about 750.
        /// </summary>
        private void bt_magnify_Click(object sender, EventArgs e)
        {
            if (sender == null) return;

            // Each of the three form types logs its own zoom-in event.
            if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Chat)
            {                
                TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Page, TalveLix.Log.StaticsEvent.SignUp_Chat_PreviewPDFZoomIn.ToString());
            }
            else if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.DrawBoard)
            {
                TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Page, TalveLix.Log.StaticsEvent.Preview_MagnifyDB.ToString());
            }
            else if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview)
            {
                TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Page, TalveLix.Log.StaticsEvent.Preview_MagnifyUpload.ToString());
            }
            // Layout is suspended so that the scaling and the re-centring apply together.
            pB_page.SuspendLayout();
            pB_page.Scale(new SizeF(1.1f, 1.1f));
            SetCenterScreen(pB_page);
            pB_page.ResumeLayout();
        }

        private void bt_shrink_Click(object sender, EventArgs e)
        {
            if (sender == null) return;

            if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Chat)
            {
                TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Page, TalveLix.Log.StaticsEvent.SignUp_Chat_PreviewPDFZoomOut.ToString());
            }
            else if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.DrawBoard)
            {
                TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Page, TalveLix.Log.StaticsEvent.Preview_ShrinkDB.ToString());
            }
            else if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview)
            {
                TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Page, TalveLix.Log.StaticsEvent.Preview_ShrinkUpload.ToString());
            }
            // The size floor is checked after the statistics call, so clicks are counted even when
            // they are ignored. Because the check runs before scaling, a box can end just under
            // 50, for example 54 shrinks to 48 and then stops.
            if (pB_page.Width < 50 || pB_page.Height < 50) return;
            // One click at 0.9 turns 620x451 into about 558x406.
            pB_page.SuspendLayout();//暂停布局
            pB_page.Scale(new SizeF(0.9f, 0.9f));
            SetCenterScreen(pB_page);
            pB_page.ResumeLayout();
        }
        /// <summary>
        /// Fits the control to its new parent and shows the loading layer. Because it runs on
        /// attachment, the overlay appears only after the host adds the control.
        /// </summary>
        private void PdfResViewer_ParentChanged(object sender, EventArgs e)
        {
            // When Controls.Remove clears the parent, the size is left as it was, and
            // SetCenterScreen falls back to the screen.
            if (this.Parent != null)
            {
                this.Height = this.Parent.Height;
                this.Width = this.Parent.Width;
            }
            // The toolbar is centred only horizontally, and its Y position is kept.
            int flp_tool_x = (this.Width - flp_tool.Width) / 2;
            flp_tool.Location = new Point(flp_tool_x, flp_tool.Location.Y); 

            // After the control takes its parent's size, centring places it at (0, 0).
            SetCenterScreen(this);
            // The loading layer covers panel_pic until RunWorkCompleted hides it or shows the
            // error text.
            opcmd.ShowOpaqueLayer(panel_pic, 150, true, "正在加载文件...");
        }

        /// <summary>
        /// Always sets RGBimg and selects the resource, whatever the form type, then closes like
        /// bt_ok_Click.
        /// </summary>
        private void btn_SendDirectly_Click(object sender, EventArgs e)
        {
            _trRes.showMode = ResShowMode.RGBimg;
            curResourceMain.SetSelectedResource(_trRes);
            curResourceMain.Controls.Remove(this);
            curResourceMain.SendToBack();

            this.Hide();
            this.Dispose();
        }

        /// <summary>
        /// Does the same as btn_SendDirectly_Click: sets RGBimg, selects the resource and closes.
        /// </summary>
        private void btn_SplitToPage_Click(object sender, EventArgs e)
        {
            _trRes.showMode = ResShowMode.RGBimg;
            curResourceMain.SetSelectedResource(_trRes);
            curResourceMain.Controls.Remove(this);
            curResourceMain.SendToBack();

            this.Hide();
            this.Dispose();
        }

        /// <summary>
        /// Dragging the top bar moves the parent window. With no parent, nothing happens.
        /// </summary>
        private void p_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && this.Parent != null)
            {
                Win32.ReleaseCapture();
                // Releasing the mouse capture and sending SC_MOVE+HTCAPTION lets Windows drag the
                // parent window as if its title bar were grabbed.
                Win32.SendMessage(this.Parent.Handle, Win32.WM_SYSCOMMAND, Win32.SC_MOVE + Win32.HTCAPTION, 0);
            }
        }

        /// <summary>
        /// Reruns the load, from the cache file if it now exists. The loading layer goes back over
        /// panel_pic first.
        /// </summary>
        private void bt_fresh_Click(object sender, EventArgs e)
        {
            if (sender == null) return;

            if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Chat)
            {
                TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Page, TalveLix.Log.StaticsEvent.SignUp_Chat_PreviewPDFRefresh.ToString());
            }
            // A rerun while a load is still in progress is ignored, because RunWorkerAsync would
            // throw on a busy worker.
            if (!DownloadResourceWorker.IsBusy)
            {
                // The overlay is shown before the worker starts, so it covers the page until
                // RunWorkCompleted responds.
                opcmd.ShowOpaqueLayer(panel_pic, 150, true, "正在加载文件...");
                DownloadResourceWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs for both explicit disposal and finalization, and ClearAll is called first.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // ClearAll runs whether or not disposing is true, so the stream and first-page image
            // are released on both paths.
            ClearAll();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// Builds the layout. The toolbar buttons flow inside flp_tool in the order they are added,
        /// and pB_page sits inside panel_pic. Btn_close and bt_close share one click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.bt_cut = new System.Windows.Forms.Button();
            this.bt_ok = new System.Windows.Forms.Button();
            this.bt_toRight = new System.Windows.Forms.Button();
            this.bt_magnify = new System.Windows.Forms.Button();
            this.bt_shrink = new System.Windows.Forms.Button();
            this.bt_toLeft = new System.Windows.Forms.Button();
            this.bt_close = new System.Windows.Forms.Button();
            this.pB_page = new System.Windows.Forms.PictureBox();
            this.flp_tool = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_pageindex = new System.Windows.Forms.Label();
            this.panel_pic = new System.Windows.Forms.Panel();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.Btn_close = new System.Windows.Forms.Button();
            this.bt_fresh = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pB_page)).BeginInit();
            this.flp_tool.SuspendLayout();
            this.panel_pic.SuspendLayout();
            this.p_topBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // bt_cut
            // 
            this.bt_cut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.bt_cut.BackColor = System.Drawing.Color.Transparent;
            this.bt_cut.FlatAppearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.bt_cut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_cut.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_cut.ForeColor = System.Drawing.Color.Black;
            this.bt_cut.Location = new System.Drawing.Point(191, 3);
            this.bt_cut.Name = "bt_cut";
            this.bt_cut.Size = new System.Drawing.Size(25, 25);
            this.bt_cut.TabIndex = 4;
            this.bt_cut.Text = "□";
            this.bt_cut.UseVisualStyleBackColor = false;
            this.bt_cut.Click += new System.EventHandler(this.bt_cut_Click);
            // 
            // bt_ok
            // 
            this.bt_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.bt_ok.BackColor = System.Drawing.Color.Transparent;
            this.bt_ok.FlatAppearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.bt_ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_ok.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_ok.ForeColor = System.Drawing.Color.Black;
            this.bt_ok.Location = new System.Drawing.Point(222, 3);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(25, 25);
            this.bt_ok.TabIndex = 5;
            this.bt_ok.Text = "√";
            this.bt_ok.UseVisualStyleBackColor = false;
            this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
            // 
            // bt_toRight
            // 
            this.bt_toRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.bt_toRight.BackColor = System.Drawing.Color.Transparent;
            this.bt_toRight.FlatAppearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.bt_toRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_toRight.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_toRight.ForeColor = System.Drawing.Color.Black;
            this.bt_toRight.Location = new System.Drawing.Point(160, 3);
            this.bt_toRight.Name = "bt_toRight";
            this.bt_toRight.Size = new System.Drawing.Size(25, 25);
            this.bt_toRight.TabIndex = 6;
            this.bt_toRight.Text = ">";
            this.bt_toRight.UseVisualStyleBackColor = false;
            this.bt_toRight.Click += new System.EventHandler(this.bt_toRight_Click);
            // 
            // bt_magnify
            // 
            this.bt_magnify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.bt_magnify.BackColor = System.Drawing.Color.Transparent;
            this.bt_magnify.FlatAppearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.bt_magnify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_magnify.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_magnify.ForeColor = System.Drawing.Color.Black;
            this.bt_magnify.Location = new System.Drawing.Point(3, 3);
            this.bt_magnify.Name = "bt_magnify";
            this.bt_magnify.Size = new System.Drawing.Size(25, 25);
            this.bt_magnify.TabIndex = 7;
            this.bt_magnify.Text = "+";
            this.bt_magnify.UseVisualStyleBackColor = false;
            this.bt_magnify.Click += new System.EventHandler(this.bt_magnify_Click);
            // 
            // bt_shrink
            // 
            this.bt_shrink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.bt_shrink.BackColor = System.Drawing.Color.Transparent;
            this.bt_shrink.FlatAppearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.bt_shrink.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_shrink.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_shrink.ForeColor = System.Drawing.Color.Black;
            this.bt_shrink.Location = new System.Drawing.Point(34, 3);
            this.bt_shrink.Name = "bt_shrink";
            this.bt_shrink.Size = new System.Drawing.Size(25, 25);
            this.bt_shrink.TabIndex = 8;
            this.bt_shrink.Text = "-";
            this.bt_shrink.UseVisualStyleBackColor = false;
            this.bt_shrink.Click += new System.EventHandler(this.bt_shrink_Click);
            // 
            // bt_toLeft
            // 
            this.bt_toLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.bt_toLeft.BackColor = System.Drawing.Color.Transparent;
            this.bt_toLeft.FlatAppearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.bt_toLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_toLeft.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_toLeft.ForeColor = System.Drawing.Color.Black;
            this.bt_toLeft.Location = new System.Drawing.Point(65, 3);
            this.bt_toLeft.Name = "bt_toLeft";
            this.bt_toLeft.Size = new System.Drawing.Size(25, 25);
            this.bt_toLeft.TabIndex = 9;
            this.bt_toLeft.Text = "<";
            this.bt_toLeft.UseVisualStyleBackColor = false;
            this.bt_toLeft.Click += new System.EventHandler(this.bt_toLeft_Click);
            // 
            // bt_close
            // 
            this.bt_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_close.BackColor = System.Drawing.Color.Transparent;
            this.bt_close.FlatAppearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_close.ForeColor = System.Drawing.Color.Black;
            this.bt_close.Location = new System.Drawing.Point(253, 3);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(25, 25);
            this.bt_close.TabIndex = 10;
            this.bt_close.Text = "×";
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // pB_page
            // 
            this.pB_page.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.pB_page.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pB_page.Location = new System.Drawing.Point(0, 3);
            this.pB_page.Name = "pB_page";
            this.pB_page.Size = new System.Drawing.Size(620, 451);
            this.pB_page.TabIndex = 11;
            this.pB_page.TabStop = false;
            this.pB_page.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pB_page_MouseDown);
            this.pB_page.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pB_page_MouseMove);
            // 
            // flp_tool
            // 
            this.flp_tool.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.flp_tool.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.flp_tool.Controls.Add(this.bt_magnify);
            this.flp_tool.Controls.Add(this.bt_shrink);
            this.flp_tool.Controls.Add(this.bt_toLeft);
            this.flp_tool.Controls.Add(this.lbl_pageindex);
            this.flp_tool.Controls.Add(this.bt_toRight);
            this.flp_tool.Controls.Add(this.bt_cut);
            this.flp_tool.Controls.Add(this.bt_ok);
            this.flp_tool.Controls.Add(this.bt_close);
            this.flp_tool.Location = new System.Drawing.Point(171, 499);
            this.flp_tool.Name = "flp_tool";
            this.flp_tool.Size = new System.Drawing.Size(283, 30);
            this.flp_tool.TabIndex = 13;
            // 
            // lbl_pageindex
            // 
            this.lbl_pageindex.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.lbl_pageindex.Location = new System.Drawing.Point(96, 3);
            this.lbl_pageindex.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_pageindex.Name = "lbl_pageindex";
            this.lbl_pageindex.Size = new System.Drawing.Size(58, 25);
            this.lbl_pageindex.TabIndex = 15;
            this.lbl_pageindex.Text = "0/0";
            this.lbl_pageindex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_pic
            // 
            this.panel_pic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_pic.Controls.Add(this.pB_page);
            this.panel_pic.Location = new System.Drawing.Point(0, 40);
            this.panel_pic.Name = "panel_pic";
            this.panel_pic.Size = new System.Drawing.Size(620, 454);
            this.panel_pic.TabIndex = 15;
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.p_topBar.Controls.Add(this.label2);
            this.p_topBar.Controls.Add(this.Btn_close);
            this.p_topBar.Controls.Add(this.bt_fresh);
            this.p_topBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_topBar.Location = new System.Drawing.Point(0, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(620, 40);
            this.p_topBar.TabIndex = 56;
            this.p_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(10, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 20);
            this.label2.TabIndex = 35;
            this.label2.Text = "文件预览";
            // 
            // Btn_close
            // 
            this.Btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.Btn_close.BackgroundImage = global::YxFudao_PC.Properties.Resources.close;
            this.Btn_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_close.FlatAppearance.BorderSize = 0;
            this.Btn_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.Btn_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_close.Location = new System.Drawing.Point(597, 8);
            this.Btn_close.Name = "Btn_close";
            this.Btn_close.Size = new System.Drawing.Size(20, 20);
            this.Btn_close.TabIndex = 11;
            this.Btn_close.TabStop = false;
            this.Btn_close.UseVisualStyleBackColor = false;
            this.Btn_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // bt_fresh
            // 
            this.bt_fresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_fresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.bt_fresh.BackgroundImage = global::YxFudao_PC.Properties.Resources.bt_fresh;
            this.bt_fresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_fresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_fresh.FlatAppearance.BorderSize = 0;
            this.bt_fresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DodgerBlue;
            this.bt_fresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_fresh.Location = new System.Drawing.Point(571, 8);
            this.bt_fresh.Name = "bt_fresh";
            this.bt_fresh.Size = new System.Drawing.Size(20, 20);
            this.bt_fresh.TabIndex = 10;
            this.bt_fresh.TabStop = false;
            this.bt_fresh.UseVisualStyleBackColor = false;
            this.bt_fresh.Click += new System.EventHandler(this.bt_fresh_Click);
            // 
            // PdfResViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.p_topBar);
            this.Controls.Add(this.panel_pic);
            this.Controls.Add(this.flp_tool);
            this.Name = "PdfResViewer";
            this.Size = new System.Drawing.Size(620, 530);
            this.ParentChanged += new System.EventHandler(this.PdfResViewer_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pB_page)).EndInit();
            this.flp_tool.ResumeLayout(false);
            this.panel_pic.ResumeLayout(false);
            this.p_topBar.ResumeLayout(false);
            this.p_topBar.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Enabled only when a page loads in DrawBoard mode, and hidden in Chat mode.
        /// </summary>
        private Button bt_cut;
        /// <summary>
        /// Confirm button. It stays disabled until a page is shown, and a failed load disables it
        /// again.
        /// </summary>
        private Button bt_ok;
        /// <summary>
        /// Next-page button. A one-page document keeps it disabled.
        /// </summary>
        private Button bt_toRight;
        private Button bt_magnify;

        /// <summary>
        /// Shrink button. Shrinking stops once either side is below 50.
        /// </summary>
        private Button bt_shrink;
        /// <summary>
        /// Previous-page button. It is disabled whenever curPage is 0.
        /// </summary>
        private Button bt_toLeft;
        /// <summary>
        /// Toolbar close. A failed load enables it explicitly, so it stays usable then.
        /// </summary>
        private Button bt_close;
        /// <summary>
        /// Shows the page as its BackgroundImage and owns that image. Its size changes through
        /// Scale, and its position through dragging and SetCenterScreen.
        /// </summary>
        private PictureBox pB_page;
        private FlowLayoutPanel flp_tool;
        /// <summary>
        /// Shows the one-based position "current/total".
        /// </summary>
        private Label lbl_pageindex;
        /// <summary>
        /// Holds pB_page and is the area the loading overlay covers.
        /// </summary>
        private Panel panel_pic;
        /// <summary>
        /// Docked at the top and used as the drag handle for the parent window.
        /// </summary>
        private Panel p_topBar;
        private Label label2;
        /// <summary>
        /// Top-bar close, wired to the same handler as bt_close.
        /// </summary>
        private Button Btn_close;
        /// <summary>
        /// Reruns the load through bt_fresh_Click. A rerun is skipped while the worker is busy.
        /// </summary>
        private Button bt_fresh;
    }
}
