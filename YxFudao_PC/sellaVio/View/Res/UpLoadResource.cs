/*
 * A dialog that lets the user pick one PDF or one image, uploads it in the background, and then
 * opens an InfoEdition dialog with the finished resource. The two radio handlers set the file
 * filter, tip text and resource type, and clear the pending resource. btn_add_Click builds a
 * SubmitResource from the chosen file and starts UpLoadResourceFileDirect, whose worker reports
 * progress through Rate and whose completion handler stores the URL on that same resource.
 * btn_addResource_Click moves on only once that URL is present, so the order is: choose type, pick
 * file, wait for the upload, then add.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using sellaVio.Gui;
using sellaVio.Class.TeacherFlat;
using System.IO;
using YxFudao_PC;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.View;

namespace sellaVio.View.Res
{
    using ToastType = YxFudao_PC.View.ToastType;
    using ShowLocation = YxFudao_PC.View.ShowLocation;
    using AlertType = YxFudao_PC.View.AlertType;

    public partial class UpLoadResource : GuiMain
    {
        private OpenFileDialog ofd;

        /// <summary>
        /// filePath is the full path from the dialog, while fileName is only the name with its
        /// extension (SafeFileName).
        /// </summary>
        private string filePath;
        private string fileName;
        private ResourceType resourceType;
        public static double rate=0;
        /// <summary>
        /// Pending resource: null means nothing is chosen, and a non-null value with an empty url
        /// means its upload has not finished yet.
        /// </summary>
        private SubmitResource curSubmitRes = null;
        /// <summary>
        /// The extension without its dot, or "pdf" when there is no name or no extension; for
        /// example "notes.png" gives "png".
        /// </summary>
        private string CurUploadFileType
        {
            get
            {
                string fileType="pdf";
                if (!string.IsNullOrEmpty(fileName))
                {

                    var strEtx = Path.GetExtension(fileName);
                    if (!string.IsNullOrEmpty(strEtx))
                    {
                        fileType = strEtx.Replace(".", "");
                    }
                }
                return fileType;

            }
        }

        /// <summary>
        /// Progress callback handed to the upload call, bound to Rate in the constructor.
        /// </summary>
        KsManagerBll.RateHandler uploadReouceRateHandler;
        BackgroundWorker bkWorker = new BackgroundWorker();

        public UpLoadResource()
        {
            
            // The designer sets radioButton_myDoc.Checked before it wires CheckedChanged, so the
            // handler has not run yet and is called by hand below to apply the document defaults.
            InitializeComponent();
            ofd = new OpenFileDialog();
            CenterToScreen();
            fileItem.Visible = false;
            imageItem.Visible = false;
            uploadReouceRateHandler = Rate;
            radioButton_myDoc_CheckedChanged(null, null);
            // Removing the shown file from either item control drops the pending resource, which
            // also makes a late upload result be ignored.
            fileItem.RemoveSelectedFileHandler += (s, e) =>
            {
                curSubmitRes = null;
            };

            imageItem.RemoveSelectedFileHandler += (s, e) =>
            {
                curSubmitRes = null;
            };
          

        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {

            this.Close();

        }


        /// <summary>
        /// Called from the upload worker thread; it re-invokes itself on the UI thread. An
        /// ObjectDisposedException is swallowed so progress that arrives after the form closed does
        /// nothing, and an InvalidOperationException is rethrown only while the form is still
        /// alive. It returns r unchanged.
        /// </summary>
        public double Rate(double r)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    Invoke(new MethodInvoker(() => Rate(r)));
                }
                catch (ObjectDisposedException)
                {
                }
                catch (InvalidOperationException)
                {
                    if (!IsDisposed && !Disposing)
                        throw;
                }
            }
            else
            {
                System.Threading.Thread.Sleep(200);
                // Only the visible item is updated; if neither is visible, the value is dropped.
                if (fileItem.Visible)
                {
                    fileItem.SetFileProgress(r);
                }
                if (imageItem.Visible)
                {
                    imageItem.SetImageProgress(r);
                }
            }
            return r;
        }

        private void btn_addResource_Click(object sender, EventArgs e)
        {
            // The url is set only by the upload completion handler, so a non-empty url means the
            // upload finished. This dialog closes before InfoEdition is shown modally.
            if (curSubmitRes != null && !string.IsNullOrEmpty(curSubmitRes.url))
            {
                this.Close();                                                                                                                                                                                        
                InfoEdition ife = new InfoEdition(curSubmitRes);
                ife.ShowDialog();
            }
            else
            {
                // A null resource means no file was picked; a resource without a url means its
                // upload is still running.
                if (curSubmitRes == null)
                    ToastShowControl.ShowToast(ToastType.Warning, "请先选择要上传的文件/图片!", this, ShowLocation.CenterParent, 2);
                else
                    ToastShowControl.ShowToast(ToastType.Warning, "上传中...请稍后操作!", this, ShowLocation.CenterParent, 2);  
               
                
            }
      
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            // A title is set as soon as a file is accepted, so this blocks a second file until the
            // first is removed.
            if (curSubmitRes != null && !string.IsNullOrEmpty(curSubmitRes.title))
            {
                ToastShowControl.ShowToast(ToastType.Warning, "文件不能超过一张！", this, ShowLocation.CenterParent, 2);
                return;
            }
            if (ofd.ShowDialog()== DialogResult.OK)
            {
                this.fileName       = ofd.SafeFileName;
                this.filePath       = ofd.FileName;
                // An oversized file is rejected before any resource is built or any upload starts.
                if (FileHelper.IsFileSizeTooBig(filePath))
                {
                    ToastShowControl.ShowToast(ToastType.Warning, "文件大小不能超过10M！", this, ShowLocation.CenterParent, 2);
                    curSubmitRes = null;
                    return;
                }
                //开始上传
                curSubmitRes = new SubmitResource();
                curSubmitRes.fileType = this.CurUploadFileType;
                curSubmitRes.title = Path.GetFileNameWithoutExtension(this.filePath);
                // The numeric value of the type chosen by the radio buttons.
                curSubmitRes.type = (int)this.resourceType;

                if (this.radioButton_myDoc.Checked)
                {
                    fileItem.SetFileName(fileName);
                    fileItem.Visible = true;
                    imageItem.Visible = false;
                    fileItem.SetFileProgress(0);
                    UpLoadResourceFileDirect(this.filePath, fileName, "resourcefile_pc/");
                   
                }
                else
                {
                    UpLoadResourceFileDirect(this.filePath, fileName, "resourcefile_pc/");
                    imageItem.SetImageProgress(0);
                    imageItem.SetImageName(fileName);
                    imageItem.SetImgFullPath(filePath);
                    fileItem.Visible = false;
                    imageItem.Visible = true;
                   
               
                  }

            }
            else
            {
                // Cancelling the file dialog also discards any earlier selection.
                curSubmitRes = null;
            
                 }
        }

        /// <summary>
        /// 直接使用上传功能
        /// </summary>
        /// <param name="resourcefilefullpath">传输的文件路径</param>
        /// <param name="filename">文件名</param>
        public void UpLoadResourceFileDirect(string resourcefilefullpath, string filename, string config_pc)
        {
            //如果文件不存在
            if (!File.Exists(resourcefilefullpath))
            {
                FrmAlert asd = new FrmAlert(AlertType.Toast, "上传失败", "资源文件不存在不存在", "", "");
                asd.ShowDialog();
                return;
            }

            string fileurl = "";
            // Captured at start so the completion handler can tell whether this resource is still
            // the current one.
            SubmitResource targetRes = curSubmitRes;
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += (s, args) =>
            {
                string code_mm = "";
                string tmpFileName = filename;
                // fileurl is filled through the ref parameter; code_mm is not read afterwards.
                KsManagerBll.UpLoadResourceFileAndGetUrl(resourcefilefullpath, ref fileurl,ref code_mm, tmpFileName, config_pc, uploadReouceRateHandler);
                args.Result = fileurl;
            };

            bw.RunWorkerCompleted += (s, e) =>
            {

                // Runs on the UI thread after the upload. If the upload failed, or the file was
                // removed, replaced or the resource type switched meanwhile, the returned URL is dropped.
                if (e.Error == null && !e.Cancelled && e.Result != null && curSubmitRes != null && curSubmitRes == targetRes)
                {
                    curSubmitRes.url = e.Result.ToString();
                }
            };

            // The upload runs off the UI thread, and completion is raised back on the thread that
            // started it.
            bw.RunWorkerAsync();

        }
        private bool IsFileSizeTooBig(string filefullpath)
        {
            System.IO.FileInfo fi = new System.IO.FileInfo(filefullpath);
            if (!(fi.Exists))
                return false;
            // Bytes to megabytes; for example 10,485,761 bytes is just over 10 and counts as too
            // big. A file that does not exist counts as not too big.
            float fsize = fi.Length / 1024f / 1024f;
            if (fsize > 10)
                return true;
            return false;

        }
        private void bt_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void p_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            
            // Only a single left click starts the move, so double clicks on the bar are left
            // alone.
            if ((e.Button == MouseButtons.Left) && (e.Clicks == 1))
            {
                Win32.ReleaseCapture();
                // Releases mouse capture, then sends a message to the form's own handle so the
                // pointer can drag the window by this bar.
                Win32.SendMessage(this.Handle, 274, 0xF012, 0);

            }
        }

        private void radioButton_myDoc_CheckedChanged(object sender, EventArgs e)
        {
            lab_uploadTips.Text = "只能上传一份PDF文件，且不超过10M";
            imageItem.Visible = false;
            imageItem.SetImageName("");
            ofd.Filter = "PDF|*.pdf";
            resourceType = ResourceType.DOCUMENT;
            // Switching type discards the pending resource, so a URL from an upload still running
            // is dropped when it arrives.
            curSubmitRes = null;
        }

        private void radioButton_myPic_CheckedChanged(object sender, EventArgs e)
        {
            
            lab_uploadTips.Text = "只能上传一张JPG/PNG/GIF/BMP,且不超过10M";
            fileItem.Visible = false;
            fileItem.SetFileName("");
            // The filter decides which files the dialog lists; CurUploadFileType then takes the
            // type from the chosen file's extension.
            ofd.Filter = "JPG|*.jpg|Bmp|*.bmp|PNG|*.png";
            resourceType = ResourceType.PICTURE;
            curSubmitRes = null;
        }

        private void UpLoadResource_Shown(object sender, EventArgs e)
        {
            this.Refresh();
        }

    }
}
