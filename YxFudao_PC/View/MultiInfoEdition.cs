/*
 * A borderless WinForms dialog that gathers PDF and image files, shows each one as a row in
 * multiInfoList, and then submits the rows as resources. btn_ContinueAdd_Click opens a
 * multi-select file picker and shows a toast for each file that is too large. It passes each other
 * file's full path and file name to SetMultiInfoListName, which sorts the file by extension and
 * adds an InfoItemRow. btn_UpLoadResources_Click checks that every row has a title and a url, then
 * runs doPostResources on a worker thread, which sends one AddBaseResource request per row. The
 * result comes back on the UI thread, where the dialog closes on success or warns on failure.
 */
using CCWin;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using System.IO;
using YxFudao_PC.ComponentV2.Common;
using TalveLix.Log;
using CCWin.SkinControl;

namespace YxFudao_PC.View
{
    /// <summary>
    /// 上传课件或资源界面-- 仅支持上传JPG/PNG或PDF
    /// </summary>
    public class MultiInfoEdition : GuiMain
    {
        /// <summary>
        /// Name of the file most recently passed to SetMultiInfoListName. It stays empty until
        /// then, and CurUploadFileType reads it.
        /// </summary>
        private string fileName = String.Empty;
        /// <summary>
        /// Set once in the constructor and read only to choose which statistics event a button
        /// click records.
        /// </summary>
        private ResourceMain.OpResourceForm curResTypeFrom;

        /// <summary>
        /// doPostResources replaces this with a new instance for each row, so it holds the request
        /// for the last row sent.
        /// </summary>
        private SubmitResource curSubmitRes = new SubmitResource();

        /// <summary>
        /// Counter that supplies each row's Tag value.
        /// </summary>
        private int indexTag = 0;

        /// <summary>
        /// Lower-case extension of fileName without its dot, for example "Report.Jpeg" gives
        /// ".Jpeg", then "Jpeg", then "jpeg". It falls back to "pdf" when fileName is empty or has
        /// no extension, so "notes" reads as "pdf".
        /// </summary>
        private string CurUploadFileType
        {
            get
            {
                string fileType = "pdf";
                if (!String.IsNullOrEmpty(fileName))
                {
                    string extension = Path.GetExtension(fileName);
                    if (!String.IsNullOrEmpty(extension))
                    {
                        fileType = extension.Replace(".", "");
                    }
                }
                return fileType.ToLower();
            }
        }
        /// <summary>
        /// Public flags set while files are picked and never cleared here. Any picked name that
        /// does not end in ".PDF", in any case, counts as an image.
        /// </summary>
        public bool HasPdf = false;
        public bool HasImage = false;
        /// <summary>
        /// The caller's form type only affects which statistics events the two buttons log.
        /// </summary>
        public MultiInfoEdition(ResourceMain.OpResourceForm opfrmtype)
        {
            InitializeComponent();
            this.CenterToScreen();
            curResTypeFrom = opfrmtype;
        }

        /// <summary>
        /// path is the full file path and name is the file name alone. The row keeps both, and its
        /// title is the name without its extension.
        /// </summary>
        public void SetMultiInfoListName(string path, string name)
        {
            // Must be set before CurUploadFileType is read, because that property derives from
            // fileName.
            this.fileName = name;
            // For example, "Notes.PDF" gives "pdf" and ftype 1, "a.png" gives ftype 2, and
            // "a.docx" gives ftype 0.
            int ftype = 0; //0-other,1-pdf,2-image
            if (CurUploadFileType == "pdf")
            {
                ftype = 1;
            }
            else if (CurUploadFileType == "gif" ||
                CurUploadFileType == "bmp" ||
                CurUploadFileType == "jpg" ||
                CurUploadFileType == "jpeg" ||
                CurUploadFileType == "png")
            {
                ftype = 2;
            }
            else
            {
                ftype = 0;
            }
            // The row gets the extension string as well as the numeric ftype, so the submit step
            // can copy both as they are.
            InfoItemRow infoItem = new InfoItemRow(Path.GetFileNameWithoutExtension(name), path, name, ftype, CurUploadFileType);
            // indexTag is never reset, so each row gets a distinct, increasing tag for the life of
            // the dialog.
            infoItem.Tag = indexTag++;
            infoItem.Dock = DockStyle.Top;
            // Each call appends one row. Nothing here checks for a file that is already listed, so
            // picking the same file twice gives two rows.
            multiInfoList.SetListFileItem(infoItem);
        }


        #region 控件事件


        /// <summary>
        /// Runs the file picker and adds one row for each picked file that passes the size check.
        /// </summary>
        private void btn_ContinueAdd_Click(object sender, EventArgs e)
        {
            // A null sender means the call did not come from a control, so nothing happens.
            if (sender == null)
                return;
            if (curResTypeFrom == ResourceMain.OpResourceForm.DrawBoard)
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Click, StaticsEvent.ReUploadResources.ToString());
            else if (curResTypeFrom == ResourceMain.OpResourceForm.Preview)
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Click, StaticsEvent.ReBeginUploadResource.ToString());

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "PDF|*.pdf|JPG|*.jpg|BMP|*.bmp|PNG|*png|JPEG|*.jpeg";
            // With multi-select on, FileNames holds every chosen path, and the loop below handles
            // them in order.
            ofd.Multiselect = true;
            //return file names in an array
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string[] fileNames = ofd.FileNames;
                List<string> fileNamelist = new List<string>();
                for (var i = 0; i < fileNames.Length; i++)
                {
                    // The type flags are set before the size check, so a file rejected for size
                    // still sets HasPdf or HasImage.
                    if (fileNames[i].ToUpper().EndsWith(".PDF"))
                    {
                        HasPdf = true;
                    }else
                    {
                        HasImage = true;
                    }
                    fileNamelist.Add(Path.GetFileName(fileNames[i]));
                    // FileHelper decides the limit. The toast wording says 10M, and it names the
                    // file without its extension.
                    if (FileHelper.IsFileSizeTooBig(fileNames[i]))
                    {
                        // fileNamelist gets one entry on every pass, so index i always matches
                        // fileNames[i].
                        ToastShowControl.ShowToast(ToastType.Warning, string.Format("文件{0}大小不能超过10M！", Path.GetFileNameWithoutExtension(fileNamelist[i])), this, ShowLocation.CenterParent, 2);
                    }
                    else
                    {
                        //显示转圈
                        FrmLoading.Instance.ShowLoading(this, true);
                        // The full path goes to the row as the file's location, and the bare file
                        // name sets fileName and the extension.
                        SetMultiInfoListName(fileNames[i], fileNamelist[i]);
                    }
                }
            }
        }
        /// <summary>
        /// Checks every row, then submits all of them in the background and reports one combined
        /// result.
        /// </summary>
        private void btn_UpLoadResources_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            // Disabled first so a second click cannot start another submit. Every early return and
            // the completion callback enable it again.
            btn_UpLoadResources.Enabled = false;
            if (curResTypeFrom == ResourceMain.OpResourceForm.DrawBoard)
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Click, StaticsEvent.ReSubmit.ToString());
            else if (curResTypeFrom == ResourceMain.OpResourceForm.Preview)
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Click, StaticsEvent.ReSubmitResource.ToString());

            // Nothing is selected. The button is enabled again and the empty case is only logged,
            // with no toast.
            if (multiInfoList == null
                || multiInfoList.itemlist == null
                || multiInfoList.itemlist.Count == 0)
            {
                LogManager.WriteInfo(string.Format("选中文件数量为0"));
                btn_UpLoadResources.Enabled = true;
                return;
            }
            // Stops at the first item with no title or no url, and only that file is reported. An
            // empty url means that file has no finished cloud upload.
            for (int i = 0; i < multiInfoList.itemlist.Count; i++)
            {
                if (String.IsNullOrEmpty(multiInfoList.itemlist[i].title))
                {
                    btn_UpLoadResources.Enabled = true;
                    ToastShowControl.ShowToast(ToastType.Error, "文件名不可为空", this, ShowLocation.CenterParent, 2);
                    return;
                }
                if (String.IsNullOrEmpty(multiInfoList.itemlist[i].url))
                {
                    btn_UpLoadResources.Enabled = true;
                    ToastShowControl.ShowToast(ToastType.Warning, string.Format("文件{0}上传金山云失败，请稍后重试", multiInfoList.itemlist[i].title), this, ShowLocation.CenterParent, 2);
                    YxLogger.Error(string.Format("文件{0}上传金山云失败", multiInfoList.itemlist[i].title));
                    return;
                }
            }
            // Written by the worker thread and read in the continuation.
            bool isAllUploadSuccess = false;
            // doPostResources runs on a thread pool thread. ContinueWith only starts after it
            // returns, so the captured isAllUploadSuccess already holds its result when the
            // continuation reads it.
            Task.Run(() => { isAllUploadSuccess = doPostResources(); })
                .ContinueWith(t =>
                {
                   
                    try
                    {
                        // BeginInvoke moves the button and toast work back onto the UI thread. If
                        // the form's handle is already gone, BeginInvoke throws, and the catch
                        // below absorbs that.
                        this.BeginInvoke(new MethodInvoker(() =>
                        {
                            btn_UpLoadResources.Enabled = true;
                            if (isAllUploadSuccess)
                            {
                                ToastShowControl.ShowToast(ToastType.Success, string.Format("上传资源成功"), this, ShowLocation.CenterParent, 2);
                                this.Close();
                            }
                            else
                            {
                                ToastShowControl.ShowToast(ToastType.Warning, string.Format("上传资源失败,请稍后再试"), this, ShowLocation.CenterParent, 2);
                            }
                           
                        }));
                    }
                    catch (Exception ex)
                    {
                        // An exception from scheduling the UI work is only written to the console,
                        // so the button may stay disabled.
                        Console.WriteLine(ex.Message);
                    }
                });
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Lets the user drag the window by the top bar with a single left-button press.
        /// </summary>
        private void p_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                // Releasing mouse capture first lets the system move command take over the drag,
                // so the borderless dialog can be moved by its top bar.
                Win32.ReleaseCapture();
                // 0x0112 is WM_SYSCOMMAND, and 0xF012 is SC_MOVE (0xF010) plus the caption
                // hit-test value 2, so Windows runs its normal title-bar drag.
                Win32.SendMessage(this.Handle, 0x0112, 0xF012, 0);
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// Runs on a thread pool thread and makes a blocking request for each row in turn. It
        /// returns true only when the list is not empty, no exception occurs, and every request
        /// reports SUCCESS.
        /// </summary>
        private bool doPostResources()
        {
            try
            {
                if (multiInfoList == null
                || multiInfoList.itemlist == null
                || multiInfoList.itemlist.Count == 0)
                {
                    // An empty list counts as failure, and so does any exception, so the dialog
                    // stays open with a warning.
                    return false;
                }
                bool isAllUploadSucc = true;
                // A failed item does not stop the loop, so every item is still tried. The result
                // is true only if every call returns SUCCESS.
                for (int i = 0; i < multiInfoList.itemlist.Count; i++)
                {

                // A fresh SubmitResource for each item keeps fields from the previous item out of
                // the next request.
                curSubmitRes = new SubmitResource();
                // Every field comes from the row as it stands at this moment. Edits made in the
                // list while the loop runs may reach later requests.
                curSubmitRes.url = multiInfoList.itemlist[i].url;
                curSubmitRes.type = multiInfoList.itemlist[i].type;
                curSubmitRes.fileType = multiInfoList.itemlist[i].fileType;
                curSubmitRes.title = multiInfoList.itemlist[i].title;
                curSubmitRes.subject = multiInfoList.itemlist[i].subject;
                curSubmitRes.grade = multiInfoList.itemlist[i].grade;

                // A synchronous HTTP call. Its error type decides success, and msg is used only
                // for the log line.
                HttpResponseResult result = TeacherFlatApi.AddBaseResource(curSubmitRes);
                if (result.CurrentErrorType != ErrorCode.SUCCESS)
                {
                    isAllUploadSucc = false;
                    YxLogger.Error(string.Format("【资源上传】添加失败,原因{0},请稍后再试!", result.msg));
                }
                }
                return isAllUploadSucc;
            }
            catch (Exception ex)
            {
                // Logs the full exception text, and false makes the caller show the failure toast
                // and keep the dialog open.
                LogManager.WriteError(String.Format("提交资源文件发生异常：{0}", ex.ToString()));
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Builds the 693x460 layout: the blue top bar with its title and close button, the two
        /// bottom buttons, the tip label and the file list. It also connects the Click and
        /// MouseDown handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btn_ContinueAdd = new CCWin.SkinControl.SkinButton();
            this.btn_UpLoadResources = new CCWin.SkinControl.SkinButton();
            this.lab_uploadTips = new System.Windows.Forms.Label();
            this.bt_close = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.multiInfoList = new YxFudao_PC.View.MultiInfoList();
            this.p_topBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_ContinueAdd
            // 
            this.btn_ContinueAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_ContinueAdd.BackColor = System.Drawing.Color.Transparent;
            this.btn_ContinueAdd.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_ContinueAdd.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_ContinueAdd.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_ContinueAdd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_ContinueAdd.DownBack = null;
            this.btn_ContinueAdd.FadeGlow = false;
            this.btn_ContinueAdd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_ContinueAdd.ForeColor = System.Drawing.Color.White;
            this.btn_ContinueAdd.GlowColor = System.Drawing.Color.Transparent;
            this.btn_ContinueAdd.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_ContinueAdd.IsDrawGlass = false;
            this.btn_ContinueAdd.Location = new System.Drawing.Point(20, 56);
            this.btn_ContinueAdd.MouseBack = null;
            this.btn_ContinueAdd.Name = "btn_ContinueAdd";
            this.btn_ContinueAdd.NormlBack = null;
            this.btn_ContinueAdd.Radius = 4;
            this.btn_ContinueAdd.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_ContinueAdd.Size = new System.Drawing.Size(64, 26);
            this.btn_ContinueAdd.TabIndex = 49;
            this.btn_ContinueAdd.Text = "继续上传";
            this.btn_ContinueAdd.UseVisualStyleBackColor = false;
            this.btn_ContinueAdd.Click += new System.EventHandler(this.btn_ContinueAdd_Click);
            // 
            // btn_UpLoadResources
            // 
            this.btn_UpLoadResources.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_UpLoadResources.BackColor = System.Drawing.Color.Transparent;
            this.btn_UpLoadResources.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_UpLoadResources.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_UpLoadResources.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_UpLoadResources.DownBack = null;
            this.btn_UpLoadResources.FadeGlow = false;
            this.btn_UpLoadResources.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_UpLoadResources.ForeColor = System.Drawing.Color.White;
            this.btn_UpLoadResources.GlowColor = System.Drawing.Color.Transparent;
            this.btn_UpLoadResources.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_UpLoadResources.IsDrawGlass = false;
            this.btn_UpLoadResources.Location = new System.Drawing.Point(594, 413);
            this.btn_UpLoadResources.MouseBack = null;
            this.btn_UpLoadResources.Name = "btn_UpLoadResources";
            this.btn_UpLoadResources.NormlBack = null;
            this.btn_UpLoadResources.Radius = 4;
            this.btn_UpLoadResources.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_UpLoadResources.Size = new System.Drawing.Size(64, 26);
            this.btn_UpLoadResources.TabIndex = 47;
            this.btn_UpLoadResources.Text = "上传资源";
            this.btn_UpLoadResources.UseVisualStyleBackColor = false;
            this.btn_UpLoadResources.Click += new System.EventHandler(this.btn_UpLoadResources_Click);
            // 
            // lab_uploadTips
            // 
            this.lab_uploadTips.AutoSize = true;
            this.lab_uploadTips.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lab_uploadTips.Location = new System.Drawing.Point(92, 67);
            this.lab_uploadTips.Name = "lab_uploadTips";
            this.lab_uploadTips.Size = new System.Drawing.Size(269, 12);
            this.lab_uploadTips.TabIndex = 45;
            this.lab_uploadTips.Text = "只能上传PDF/JPG/GIF/BMP文件，且每份不超过10M";
            // 
            // bt_close
            // 
            this.bt_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.bt_close.BackgroundImage = global::YxFudao_PC.Properties.Resources.关闭按钮;
            this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.Location = new System.Drawing.Point(656, 8);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(28, 27);
            this.bt_close.TabIndex = 39;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(14, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 35;
            this.label1.Text = "上传资源";
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.p_topBar.Controls.Add(this.label1);
            this.p_topBar.Controls.Add(this.bt_close);
            this.p_topBar.Location = new System.Drawing.Point(0, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(693, 40);
            this.p_topBar.TabIndex = 48;
            this.p_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // multiInfoList
            // 
            this.multiInfoList.BackColor = System.Drawing.Color.White;
            this.multiInfoList.Location = new System.Drawing.Point(20, 105);
            this.multiInfoList.Margin = new System.Windows.Forms.Padding(0);
            this.multiInfoList.Name = "multiInfoList";
            this.multiInfoList.Size = new System.Drawing.Size(654, 280);
            this.multiInfoList.TabIndex = 51;
            // 
            // MultiInfoEdition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(693, 460);
            this.Controls.Add(this.multiInfoList);
            this.Controls.Add(this.p_topBar);
            this.Controls.Add(this.btn_ContinueAdd);
            this.Controls.Add(this.btn_UpLoadResources);
            this.Controls.Add(this.lab_uploadTips);
            this.Name = "MultiInfoEdition";
            this.ShowInTaskbar = false;
            this.Text = "MultiInfoEdition";
            this.p_topBar.ResumeLayout(false);
            this.p_topBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region 控件定义

        /// <summary>
        /// Controls created in InitializeComponent. The handlers in this class use the two upload
        /// buttons, the close button and the top bar.
        /// </summary>
        private SkinButton btn_UpLoadResources;
       
      
        private Label lab_uploadTips;
        private SkinButton btn_ContinueAdd;
        private Button bt_close;
        private Label label1;
        private Panel p_topBar;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container when it exists, then lets the base form
        /// release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Holds the file rows. Its itemlist is read on both the UI thread and the worker thread.
        /// </summary>
        private MultiInfoList multiInfoList;



        #endregion

    }
}
