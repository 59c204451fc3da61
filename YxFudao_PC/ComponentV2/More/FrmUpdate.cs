/*
 * Update dialog. It either takes version data passed in or asks the server for it, then offers, or
 * for a forced upgrade starts at once, a download of a zip on a BackgroundWorker. The zip is
 * extracted into a fresh folder under the update root. On restart, Updateservice.exe is copied
 * into the update root, updateargs.txt is written there with the extract folder and the running
 * root joined by ';', the updater is started and the process exits. UpdateUI sets both the visible
 * controls and the text of bt_update, and bt_update_MouseClick chooses its action from that text,
 * so the two must stay in step. State shared across threads: _laststVersionData and argsList,
 * which DoWork fills and bt_restart reads.
 */
namespace YxFudao_PC.ComponentV2.More
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;
    using TalveLix.Log;
    using YxFudao_PC.ComponentV2.Common;
    using YxFudao_PC.SynerelApi;
    using YxFudao_PC.Properties;
    using YxFudao_PC.UtilityHelper;

    public class FrmUpdate : BaseForm
    {
        #region 变量声明
        /// <summary>
        /// When true, closing the form in any way ends the whole process through FrmUpdate_Closing.
        /// </summary>
        private bool isNeedToKillAppWhenClose = false; //关闭窗体时是否需要杀死应用程序
        /// <summary>
        /// Null until known. It is set by the constructor or by GetLaststVersionCallback, and read
        /// for the version text, the download url and the rollback flag.
        /// </summary>
        private LaststVersionData _laststVersionData;
        /// <summary>
        /// On success DoWork adds exactly two entries, the extract folder and the running root. On
        /// failure it is cleared. bt_restart only launches the updater when it holds two entries.
        /// </summary>
        private List<string> argsList = new List<string>();
        private BackgroundWorker _downloadWorker;
        /// <summary>
        /// Blocks a second click from starting the updater twice. Both failure paths reset it.
        /// </summary>
        private bool isRestartClicked = false; //是否点击了重启好分数辅导
        #region EnumStatus
        /// <summary>
        /// These values select a branch in UpdateUI. fail, and any value without its own case,
        /// falls to the default branch.
        /// </summary>
        enum UpdateStatus
        {
            fail = 0,
            toDetecting= 1,
            toNotUpdate = 2,
            toUpdate = 3,
            updating = 4,
            updated = 5,
        }
        #endregion

        #endregion
        #region ClassLife
        public FrmUpdate(LaststVersionData lastVersionData, bool needkillapplication = false)
        {
            InitializeComponent();


            // Overrides the CenterParent start position set in InitializeComponent.
            this.StartPosition = FormStartPosition.CenterScreen;
            _laststVersionData = lastVersionData;
            _downloadWorker = new BackgroundWorker();
            _downloadWorker.DoWork += DownloadFile_DoWork;
            _downloadWorker.RunWorkerCompleted += DownloadFile_RunWorkerCompleted;
            this.isNeedToKillAppWhenClose = needkillapplication;
            this.FormClosing += FrmUpdate_Closing;


        }

        //窗体关闭前，依据是否是更新应用程序决定是否要杀死应用程序
        private void FrmUpdate_Closing(object sender, FormClosingEventArgs e)
        {
            // Environment.Exit ends the process from inside FormClosing, so code waiting on this
            // form's close does not run afterwards.
            if (isNeedToKillAppWhenClose)
            {
                FenvaTix.Core.LorroRo.ReleaseResource();
                YxLogger.Info($"【Info】更新软件版本，杀死当前应用程序...{isNeedToKillAppWhenClose}");
                Environment.Exit(0);
            }
        }

        private void FrmUpdate_Load(object sender, EventArgs e)
        {
            if (_laststVersionData != null)
            {
                // forceUpgrade is checked first, so a forced upgrade starts downloading without a
                // click even if needUpdate is false.
                if (_laststVersionData.forceUpgrade)
                {
                    UpdateUI(UpdateStatus.updating);
                    _downloadWorker.RunWorkerAsync();
                }
                else if (_laststVersionData.needUpdate)
                {
                    UpdateUI(UpdateStatus.toUpdate);
                }
                else
                {
                    UpdateUI(UpdateStatus.toNotUpdate);
                }
            }
            else
            {
                UpdateUI(UpdateStatus.toDetecting);
                // The current version is sent as the number CalcuteVersionNumber makes from the
                // app version string. The reply is handled in GetLaststVersionCallback, and
                // UpdateUI marshals to the UI thread so the callback thread does not matter.
                HttpHelper.GetLaststVersion(GetLaststVersionCallback, Utility.CalcuteVersionNumber(Utility.GetAppVersion().ToString()).ToString());
            }

            // Horizontal centring: with the 358-pixel width and a 206-pixel label, x = (358 - 206)
            // / 2 = 76.
            lb_verHint.Location = new Point((this.Width - lb_verHint.Width) / 2, lb_verHint.Location.Y);


            bt_update.MouseEnterColor =
                Global.utype == UserType.teacher ? Color.FromArgb(105, 185, 255) : Color.FromArgb(255, 147, 126);
            bt_update.MouseLeaveColor = Global.utype == UserType.teacher
                ? Color.FromArgb(32, 151, 255)
                : Color.FromArgb(255, 77, 44);

        }
        #endregion


        /// <summary>
        /// When the response can't be deserialized, or code is neither 0 nor 1, UpdateUI is not
        /// called and the dialog stays on the detecting text.
        /// </summary>
        private void GetLaststVersionCallback(IAsyncResult asyncRes)
        {
            var response = BaseHttp.GetHttpGetResponse(asyncRes);
            var respond = JsonHelper.DeserializeJsonObj<GetLaststVersionRes>(response);
            if (respond != null)
            {
                Utility.PrintInfo("Get last version result is \n" + respond.GetFormatString(respond, Newtonsoft.Json.Formatting.Indented),
                    true);
                if (respond.code == 0)
                {
                    _laststVersionData = respond.data;
                    // Unlike Load, a forced upgrade found here only shows the upgrade button and
                    // waits for a click.
                    if (respond.data.forceUpgrade || respond.data.needUpdate)
                    {
                        UpdateUI(UpdateStatus.toUpdate);
                    }
                    else
                    {
                        UpdateUI(UpdateStatus.toNotUpdate);
                    }
                }
                else if (respond.code == 1)
                {
                    UpdateUI(UpdateStatus.fail);
                    Utility.PrintInfo("Get last version res is \n" + respond.GetFormatString(respond, Newtonsoft.Json.Formatting.Indented), true);
                }
            }
        }

        private void UpdateUI(UpdateStatus flag = UpdateStatus.toNotUpdate)
        {
            // Invoke runs the block synchronously on the UI thread and needs the form's handle to
            // exist. Callers on either thread therefore return only after the controls are
            // updated.
            this.Invoke((MethodInvoker) delegate
            {
                switch (flag)
                {
                    case UpdateStatus.toNotUpdate:
                        lb_curVersion.Text = "当前版本：V" + Utility.GetAppVersion();
                        lb_curVersion.Location = new Point((this.Width - lb_curVersion.Width) / 2,
                            lb_curVersion.Location.Y);
                        lb_verHint.Text = "当前已是最新版本";

                        bt_update.ButtonText = "确定";
                        bt_update.Location = new Point((this.Width - bt_update.Width) / 2,
                            bt_update.Location.Y);
                        bt_update.Visible = true;
                        p_updating.Visible = false;
                        break;
                    case UpdateStatus.toUpdate:
                        lb_curVersion.Text = "当前版本：V" + Utility.GetAppVersion();
                        lb_curVersion.Location = new Point((this.Width - lb_curVersion.Width) / 2,
                            lb_curVersion.Location.Y);
                        // The converted version is read at indexes 0 to 3 and joined with dots, so
                        // it must yield at least four parts.
                        var strVersion = Utility.ConvertBinaryStringTodecimalism(_laststVersionData.version);
                        var zxVersion = strVersion[0] + "." + strVersion[1] + "." + strVersion[2] + "." +
                                        strVersion[3];
                        lb_verHint.Text = "最新版本是" + zxVersion;
                        bt_update.Location = new Point((this.Width - bt_update.Width) / 2,
                            bt_update.Location.Y);
                        bt_update.Visible = true;
                        bt_update.ButtonText = "升级到最新版本";
                        p_updating.Visible = false;
                        break;
                    // The designer places p_updating at x = 373, outside the 358-wide client area.
                    // It only comes into view when moved to (1, 30). pnlTop is brought to the
                    // front because the panel, starting at y = 30, overlaps the 38-pixel title
                    // bar.
                    case UpdateStatus.updating:
                        pnlTop.BringToFront();
                        bt_update.Visible = false;
                        p_updating.Visible = true;
                        p_updating.Location = new Point(1, 30);
                        label2.Text = "升级中...";
                        label2.Location = new Point((this.Width - label2.Width) / 2, label2.Location.Y);
                        pB_updating.Visible = true;
                        bt_restart.Visible = false;
                        break;
                    // This case leaves p_updating and the progress bar as they are and only
                    // changes texts and the button.
                    case UpdateStatus.updated:
                        label2.Text = "升级完成";
                        label2.Location = new Point((this.Width - label2.Width) / 2, label2.Location.Y);
                        bt_update.Location = new Point((this.Width - bt_update.Width) / 2,
                            bt_update.Location.Y);
                        bt_update.Visible = true;
                        bt_update.ButtonText = "重启好分数辅导";
                        break;
                    case UpdateStatus.toDetecting:
                        lb_curVersion.Text = "当前版本：V" + Utility.GetAppVersion();
                        lb_curVersion.Location = new Point((this.Width - lb_curVersion.Width) / 2,
                            lb_curVersion.Location.Y);
                        lb_verHint.Text = "正在检测最新版本";
                        bt_update.Visible = false;
                        p_updating.Visible = false;
                        break;
                    default:
                        {
                            lb_curVersion.Text = "当前版本：V" + Utility.GetAppVersion();
                            lb_curVersion.Location = new Point((this.Width - lb_curVersion.Width) / 2,
                                lb_curVersion.Location.Y);
                            lb_verHint.Text = "检测更新失败";
                            bt_update.Location = new Point((this.Width - bt_update.Width) / 2,
                                bt_update.Location.Y);
                            bt_update.ButtonText = "确定";
                            bt_update.Visible = true;
                            p_updating.Visible = false;
                          break;
                        }
                }
               
            });
        }



        #region 关闭按钮或更新 按钮
        /// <summary>
        /// 关闭按钮
        /// </summary>
        private void btnClose_MouseClick(object sender, EventArgs e)
        {
            // Closing is refused while the worker runs, so the form cannot close, and possibly
            // exit the process, in the middle of downloading or extracting.
            if (_downloadWorker.IsBusy)
            {
                MessageBox.Show("正在升级中，请耐心等候！");
            }
            else
            {
                Close();
            }
        }

        private void bt_update_MouseClick(object sender, MouseEventArgs e)
        {
            if (sender != null)
            {
                // The action depends on the button text set by UpdateUI. Any change to those
                // strings must be made in both places.
                if (bt_update.ButtonText == "确定")
                {

                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Button, StaticsEvent.UpdateYes.ToString());

                    // Only the exact strings "true" and "false" change Global.g_rollback; any
                    // other value leaves it as it was. The null checks cover the fail state, where
                    // no version data may exist.
                    if (_laststVersionData?.rollback == "true")
                        Global.g_rollback = "true";
                    else if (_laststVersionData?.rollback == "false")
                        Global.g_rollback = "false";
                    Close();
                }
                else if (bt_update.ButtonText == "升级到最新版本")
                {
                    // The IsBusy check matters because RunWorkerAsync throws
                    // InvalidOperationException while the worker is still running.
                    if (!_downloadWorker.IsBusy)
                    {
                        _downloadWorker.RunWorkerAsync();
                        UpdateUI(UpdateStatus.updating);

                        // No null check is needed here: this button text only comes from the
                        // toUpdate case, which already read _laststVersionData.
                        if (_laststVersionData.rollback == "true")
                            Global.g_rollback = "true";
                        else if (_laststVersionData.rollback == "false")
                            Global.g_rollback = "false";

                    }

                }

                YxLogger.Info("【Info】点击更新...");
            }
        }



        private void bt_restart_MouseClick(object sender, MouseEventArgs e)
        {
            if (isRestartClicked)
                return;
            isRestartClicked = true;

            Global.SaveInitData();
            // Two entries exist only after a successful DoWork.
            if (argsList.Count == 2)
            {
                //打开更新覆盖的程序
                try
                {
                    // The updater is copied from the running root into the update root and started
                    // from there, so it runs outside the running folder it is given as an
                    // argument.
                    var atPelrozoRunningPath = Path.Combine(SysSettingBll.g_PelrozoRunningRootPath, "Updateservice.exe");
                    var atPelrozoUpdatePath = Path.Combine(SysSettingBll.g_PelrozoUpdateRootPath, "Updateservice.exe");
                    File.Copy(atPelrozoRunningPath, atPelrozoUpdatePath);

                    //在更新目录中写入更新参数文件
                    var finalargs = argsList[0] + ";" + argsList[1];
                    // The file holds one line, for example "<update root>\<guid folder>;<running
                    // root>".
                    var updatetxtfile = Path.Combine(SysSettingBll.g_PelrozoUpdateRootPath, "updateargs.txt");
                    FileHelper.WriteDataToTxtFile(new List<string>() { finalargs }, updatetxtfile);


                    //启动覆盖更新
                    ProcessStartInfo startInfo = new ProcessStartInfo
                    {
                        FileName = atPelrozoUpdatePath
                    };
                    // The "runas" verb is only set when the running root can't be accessed and
                    // IsAdministrator returns true.
                    if (!FileHelper.IsDirCanAccess(SysSettingBll.g_PelrozoRunningRootPath))
                    {
                        if (FileHelper.IsAdministrator())
                        {
                            startInfo.Verb = "runas";
                        }
                    }
                    System.Diagnostics.Process.Start(startInfo);
                }
                catch (Exception ex)
                {
                    // The flag is reset and an alert shown, but execution still reaches
                    // ReleaseResource and Environment.Exit below.
                    isRestartClicked = false;
                    YxLogger.Error($"【程序更新后启动失败】{ex}{ex.Message}");
                    var frmAlert = new FrmAlert();
                    frmAlert.ShowDialog("更新", "程序更新", "好分数辅导启动失败，请自行双击pelrozo.exe进行启动!", MessageBoxButtons.OK,
                        MessageBoxIcon.None);
                }
            }
            else
            {
                isRestartClicked = false;
                var frmAlert = new FrmAlert();
                frmAlert.ShowDialog("更新", "程序更新", "启动参数出错，自动更新失败!", MessageBoxButtons.OK, MessageBoxIcon.None);
            }

            //关掉，并清理资源
            FenvaTix.Core.LorroRo.ReleaseResource();
            // Every path through this handler, success or failure, ends the process here.
            Environment.Exit(0);
        }

        #region  文件下载
        /// <summary>
        /// 下载文件
        /// </summary>
        public void DownloadFile_DoWork(object obj, DoWorkEventArgs e)
        {
            // Runs on the worker thread. Controls are only touched through Invoke.
            Utility.PrintInfo("Begin to download file from " + _laststVersionData.url, true);
            try
            {

                long totalBytes, totalDownloadedByte;
                //先清空更新目录
                FileHelper.DeleteDir(SysSettingBll.g_PelrozoUpdateRootPath, false);
                var zipFilePath = Path.Combine(SysSettingBll.g_PelrozoUpdateRootPath, "pelrozo.zip");
                //解压缩的目标文件夹
                var unzipPath = Path.Combine(SysSettingBll.g_PelrozoUpdateRootPath, Guid.NewGuid().ToString());
                // The GUID folder is new for every attempt, so extraction never mixes with files
                // from an earlier run.
                FileHelper.CreateDir(unzipPath);

                var request = (HttpWebRequest) WebRequest.Create(_laststVersionData.url);
                var response = (HttpWebResponse) request.GetResponse();
                totalBytes = response.ContentLength;
                // InvokeRequired is true on the worker thread. The progress maximum is the
                // response's content length cast to int.
                if (InvokeRequired)
                {
                    this.Invoke((MethodInvoker) delegate
                    {
                        if (pB_updating != null) pB_updating.Maximum = (int) totalBytes;
                    });
                }
                var stream = response.GetResponseStream();
                var fileStream = new FileStream(zipFilePath, FileMode.Create);
                totalDownloadedByte = 0;
                var by = new byte[1024];
                // The file is read in 1024-byte chunks, and each one updates the progress bar
                // through a synchronous Invoke. For example, a 3000-byte file reads 1024, 1024 and
                // 952, leaving Value at 3000.
                var osize = stream.Read(by, 0, by.Length);
                while (osize > 0)
                {
                    totalDownloadedByte = osize + totalDownloadedByte;
                    fileStream.Write(by, 0, osize);
                    if (InvokeRequired)
                    {
                        this.Invoke((MethodInvoker) delegate
                        {
                            if (pB_updating != null)
                            {
                                pB_updating.Value = (int) totalDownloadedByte;
                            }
                        });
                    }
                    osize = stream.Read(by, 0, by.Length);
                }
                fileStream.Close();
                stream.Close();

                //开启一次解压缩
                Compress.ZipExtract(zipFilePath, unzipPath);

                //解压成功后记录解压目录与运行目录，作为更新程序的参数
                argsList.Add(unzipPath);
                // The worker leaves argsList with the extract folder first and the running root
                // second, the order bt_restart joins them in.
                argsList.Add(SysSettingBll.g_PelrozoRunningRootPath);
                // The enum is compared by its ToString in RunWorkerCompleted.
                e.Result = RunWorkerResult.sucess; //赋值给事件的Result

            }
            catch (Exception ex)
            {
                Utility.PrintInfo(ex.ToString(), true);
                e.Result = RunWorkerResult.fail; //赋值给事件的Result
                // The list is cleared so entries added before the failure can't pass bt_restart's
                // two-entry check.
                argsList.Clear();
                YxLogger.Error($"【ERROR】版本升级，下载文件失败:｛0｝{ex.Message}");
            }
        }

        #endregion

        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, here the UI thread, so
        /// controls are changed directly without Invoke.
        /// </summary>
        private void DownloadFile_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Utility.PrintInfo("Download file success!", true);
            if(e.Result != null)
            {
                if (e.Result.ToString() == RunWorkerResult.sucess.ToString())
                {
                    YxLogger.Error($"程序更新RunWorkerResult:成功");
                    // Success shows the restart button and the check-mark panel inside p_updating
                    // and hides the "upgrading" label.
                    bt_restart.Location = new Point((this.Width - bt_restart.Width) / 2, bt_restart.Location.Y);
                    bt_restart.BackColor =
                        Global.utype == UserType.teacher ? Color.FromArgb(32, 151, 255) : Color.FromArgb(255, 77, 43);
                    bt_restart.Visible = true;
                    p_uploadOK.Visible = true;
                    label2.Visible = false;
                }
                else
                {
                    YxLogger.Error($"程序更新RunWorkerResult:失败!");
                    var frmAlert = new FrmAlert();
                    frmAlert.ShowDialog("更新", "程序更新", "自动更新失败，请重新启动或重新下载好分数辅导程序！", MessageBoxButtons.OK, MessageBoxIcon.None);
                    // After the failure alert, the dialog closes. If isNeedToKillAppWhenClose is
                    // set, that close exits the process.
                    Close();
                }
            }
           
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Panel pnlTop;
        private Label lbl_Top_Title;
        private Button btnClose;
        private PictureBox pB_logo;
        private Label lb_curVersion;
        private Label lb_verHint;
        private CCWin.SkinControl.SkinProgressBar pB_updating;
        private Button bt_restart;
        private Label label2;
        private Panel p_updating;
        private Panel p_uploadOK;
        private PictureBox pictureBox1;
        private Label lb_updateOK;
        private BaseButton bt_update;

        /// <summary>
        /// Disposal of the components container, which is never assigned in the code shown, so only
        /// base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lbl_Top_Title = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.pB_logo = new System.Windows.Forms.PictureBox();
            this.lb_curVersion = new System.Windows.Forms.Label();
            this.lb_verHint = new System.Windows.Forms.Label();
            this.pB_updating = new CCWin.SkinControl.SkinProgressBar();
            this.bt_restart = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.p_updating = new System.Windows.Forms.Panel();
            this.p_uploadOK = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lb_updateOK = new System.Windows.Forms.Label();
            this.bt_update = new YxFudao_PC.ComponentV2.Common.BaseButton();
            ((System.ComponentModel.ISupportInitialize)(this.pB_logo)).BeginInit();
            this.p_updating.SuspendLayout();
            this.p_uploadOK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.pnlTop.Controls.Add(this.lbl_Top_Title);
            this.pnlTop.Controls.Add(this.btnClose);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(358, 38);
            this.pnlTop.TabIndex = 9;
            // 
            // lbl_Top_Title
            // 
            this.lbl_Top_Title.AutoSize = true;
            this.lbl_Top_Title.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Top_Title.Location = new System.Drawing.Point(8, 10);
            this.lbl_Top_Title.Name = "lbl_Top_Title";
            this.lbl_Top_Title.Size = new System.Drawing.Size(8, 10);
            this.lbl_Top_Title.TabIndex = 5;
            this.lbl_Top_Title.Text = "软件升级";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = Resources.icon_main_top_close;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(328, 10);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(20, 20);
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnClose_MouseClick);
            // 
            // pB_logo
            // 
            this.pB_logo.BackgroundImage = Resources.好分数辅导logo小;
            this.pB_logo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pB_logo.Location = new System.Drawing.Point(137, 59);
            this.pB_logo.Name = "pB_logo";
            this.pB_logo.Size = new System.Drawing.Size(75, 70);
            this.pB_logo.TabIndex = 13;
            this.pB_logo.TabStop = false;
            // 
            // lb_curVersion
            // 
            this.lb_curVersion.AutoSize = true;
            this.lb_curVersion.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_curVersion.Location = new System.Drawing.Point(132, 144);
            this.lb_curVersion.Name = "lb_curVersion";
            this.lb_curVersion.Size = new System.Drawing.Size(59, 17);
            this.lb_curVersion.TabIndex = 14;
            this.lb_curVersion.Text = "当前版本:";
            // 
            // lb_verHint
            // 
            this.lb_verHint.AutoSize = true;
            this.lb_verHint.BackColor = System.Drawing.Color.Transparent;
            this.lb_verHint.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_verHint.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lb_verHint.Location = new System.Drawing.Point(77, 170);
            this.lb_verHint.Name = "lb_verHint";
            this.lb_verHint.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lb_verHint.Size = new System.Drawing.Size(206, 16);
            this.lb_verHint.TabIndex = 14;
            this.lb_verHint.Text = "当前已是最新版本";
            this.lb_verHint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pB_updating
            // 
            this.pB_updating.Back = null;
            this.pB_updating.BackColor = System.Drawing.Color.Transparent;
            this.pB_updating.BarBack = null;
            this.pB_updating.BarGlass = false;
            this.pB_updating.BarRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.pB_updating.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pB_updating.ForeColor = System.Drawing.Color.Red;
            this.pB_updating.FormatString = "";
            this.pB_updating.Location = new System.Drawing.Point(50, 70);
            this.pB_updating.Name = "pB_updating";
            this.pB_updating.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.pB_updating.Size = new System.Drawing.Size(250, 4);
            this.pB_updating.TabIndex = 19;
            this.pB_updating.TrackFore = System.Drawing.Color.DodgerBlue;
            // 
            // bt_restart
            // 
            this.bt_restart.BackColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.bt_restart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_restart.FlatAppearance.BorderSize = 0;
            this.bt_restart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_restart.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bt_restart.ForeColor = System.Drawing.Color.White;
            this.bt_restart.Location = new System.Drawing.Point(122, 132);
            this.bt_restart.Name = "bt_restart";
            this.bt_restart.Size = new System.Drawing.Size(110, 30);
            this.bt_restart.TabIndex = 21;
            this.bt_restart.Text = "重启好分数辅导";
            this.bt_restart.UseVisualStyleBackColor = false;
            this.bt_restart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.bt_restart_MouseClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Location = new System.Drawing.Point(139, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 17);
            this.label2.TabIndex = 22;
            this.label2.Text = "升级中...";
            // 
            // p_updating
            // 
            this.p_updating.Controls.Add(this.p_uploadOK);
            this.p_updating.Controls.Add(this.label2);
            this.p_updating.Controls.Add(this.bt_restart);
            this.p_updating.Controls.Add(this.pB_updating);
            this.p_updating.Location = new System.Drawing.Point(373, 32);
            this.p_updating.Name = "p_updating";
            this.p_updating.Size = new System.Drawing.Size(360, 225);
            this.p_updating.TabIndex = 21;
            // 
            // p_uploadOK
            // 
            this.p_uploadOK.Controls.Add(this.pictureBox1);
            this.p_uploadOK.Controls.Add(this.lb_updateOK);
            this.p_uploadOK.Location = new System.Drawing.Point(122, 35);
            this.p_uploadOK.Name = "p_uploadOK";
            this.p_uploadOK.Size = new System.Drawing.Size(112, 22);
            this.p_uploadOK.TabIndex = 35;
            this.p_uploadOK.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Resources.UpdateComplete;
            this.pictureBox1.Location = new System.Drawing.Point(4, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(23, 20);
            this.pictureBox1.TabIndex = 35;
            this.pictureBox1.TabStop = false;
            // 
            // lb_updateOK
            // 
            this.lb_updateOK.AutoSize = true;
            this.lb_updateOK.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_updateOK.Location = new System.Drawing.Point(33, 0);
            this.lb_updateOK.Name = "lb_updateOK";
            this.lb_updateOK.Size = new System.Drawing.Size(56, 17);
            this.lb_updateOK.TabIndex = 34;
            this.lb_updateOK.Text = "升级完成";
            // 
            // bt_update
            // 
            this.bt_update.ButtonText = "升级到最新版本";
            this.bt_update.ButtonTextColor = System.Drawing.Color.White;
            this.bt_update.ButtonTextFont = new System.Drawing.Font("微软雅黑", 12F);
            this.bt_update.ButtonTextLocation = new System.Drawing.Point(23, 3);
            this.bt_update.Enable = true;
            this.bt_update.FillDisableColor = System.Drawing.Color.FromArgb(91, 95, 102);
            this.bt_update.FrameColor = System.Drawing.Color.Transparent;
            this.bt_update.Location = new System.Drawing.Point(117, 200);
            this.bt_update.Margin = new System.Windows.Forms.Padding(4);
            this.bt_update.MouseEnterColor = System.Drawing.Color.FromArgb(105, 185, 255);
            this.bt_update.MouseLeaveColor = System.Drawing.Color.FromArgb(32, 151, 255);
            this.bt_update.Name = "bt_update";
            this.bt_update.Radius = 27;
            this.bt_update.Size = new System.Drawing.Size(150, 30);
            this.bt_update.Solid = true;
            this.bt_update.TabIndex = 1;
            this.bt_update.TextAlignMiddleCenter = true;
            this.bt_update.MouseClick += new System.Windows.Forms.MouseEventHandler(this.bt_update_MouseClick);
            // 
            // FrmUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(358, 273);
            this.ControlBox = false;
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.bt_update);
            this.Controls.Add(this.p_updating);
            this.Controls.Add(this.lb_verHint);
            this.Controls.Add(this.lb_curVersion);
            this.Controls.Add(this.pB_logo);
            this.EnabledShadow = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(358, 273);
            this.MinimumSize = new System.Drawing.Size(358, 273);
            this.MinimizeBox = false;
            this.Name = "FrmUpdate";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " ";
            this.Load += new System.EventHandler(this.FrmUpdate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pB_logo)).EndInit();
            this.p_updating.ResumeLayout(false);
            this.p_updating.PerformLayout();
            this.p_uploadOK.ResumeLayout(false);
            this.p_uploadOK.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
