/*
 * Checks for a newer version of the program, downloads and unpacks it, then hands over to an
 * update service and exits. With version data given it chooses at load between a forced download,
 * an offer to update or "up to date"; without data it asks the server, and the callback sets the
 * state. A BackgroundWorker streams the package into pelrozo.zip, extracts it into a fresh folder
 * and stores that folder and the running root in argsList. The restart button passes both paths to
 * a copy of Updateservice.exe, starts it and ends the process.
 */
using CCWin;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using TalveLix.Log;
using FenvaTix.Core;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.View
{
    public class FrmUpdate : CCWin.CCSkinMain
    {
        private System.Windows.Forms.Panel p_topBar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pB_logo;
        private System.Windows.Forms.Label lb_curVersion;
        private System.Windows.Forms.Label lb_curVerNumber;
        private System.Windows.Forms.Label lb_verHint;
        private System.Windows.Forms.Button bt_update;
        private System.Windows.Forms.Button bt_closeApp;
        private CCWin.SkinControl.SkinProgressBar pB_updating;
        private System.Windows.Forms.Button bt_restart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel p_updating;
        private System.Windows.Forms.Panel p_uploadOK;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lb_updateOK;

        /// <summary>
        /// When true, closing the form by any route releases resources and exits the process.
        /// </summary>
        private bool isNeedToKillAppWhenClose = false;
        /// <summary>
        /// Passed in or filled by GetLaststVersionCallback; the download reads its url, and the
        /// buttons read its rollback flag.
        /// </summary>
        private LaststVersionData _laststVersionData;
        private BackgroundWorker _downloadWorker;

        /// <summary>
        /// A successful download fills it with [0] the folder the package was extracted to and [1]
        /// the running root; bt_restart_Click needs exactly these two entries.
        /// </summary>
        private List<string> argsList = new List<string>();
        /// <summary>
        /// Stops a second click from starting the update service twice; every failure path resets
        /// it.
        /// </summary>
        private bool isRestartClicked = false;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="lastVersionData">最新版本信息</param>
        /// <param name="needkillapplication">关闭时是否退出应用程序</param>
        public FrmUpdate(LaststVersionData lastVersionData, bool needkillapplication = false)
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Mobile = CCWin.MobileStyle.Mobile;
            _laststVersionData = lastVersionData;

            _downloadWorker = new BackgroundWorker();
            _downloadWorker.DoWork += DownloadFile_DoWork;
            _downloadWorker.RunWorkerCompleted += DownloadFile_RunWorkerCompleted;

            this.isNeedToKillAppWhenClose = needkillapplication;

            this.FormClosing += FrmUpdate_Closing;
        }

        private void FrmUpdate_Closing(object sender, FormClosingEventArgs e)
        {
            if (this.isNeedToKillAppWhenClose)
            {
                LorroRo.ReleaseResource();
                YxLogger.Info(string.Format("【Info】更新软件版本，杀死当前应用程序...{0}", isNeedToKillAppWhenClose));
                // Exits the whole process during FormClosing when the form was opened with
                // needkillapplication.
                Environment.Exit(0);
            }
        }

        private void FrmUpdate_Load(object sender, EventArgs e)
        {
            if (_laststVersionData != null)
            {
                // A forced upgrade skips the offer: the progress panel is shown and the download
                // starts at once.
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
                // The current version is converted by Utility.CalcuteVersionNumber and sent as
                // text, and the reply arrives in GetLaststVersionCallback.
                HttpHelper.GetLaststVersion(new AsyncCallback(GetLaststVersionCallback), Utility.CalcuteVersionNumber(Utility.GetAppVersion().ToString()).ToString());

            }
            ColorChange();
        }

        private void GetLaststVersionCallback(IAsyncResult asyncRes)
        {
            // UpdateUI marshals to the UI thread, so this callback may run on any thread.
            string result = BaseHttp.GetHttpGetResponse(asyncRes);
            GetLaststVersionRes res = JsonHelper.DeserializeJsonObj<GetLaststVersionRes>(result);
            if (res != null)
            {
                Utility.PrintInfo("Get last version result is \n" + res.GetFormatString(res, Formatting.Indented), true);
                if (res.code == 0)
                {
                    _laststVersionData = res.data;
                    // Here a forced upgrade is only offered; the user still has to click the
                    // button to start the download.
                    if (res.data.forceUpgrade || res.data.needUpdate)
                    {
                        UpdateUI(UpdateStatus.toUpdate);
                    }
                    else
                    {
                        UpdateUI(UpdateStatus.toNotUpdate);
                    }

                }
                else if (res.code == 1)
                {
                    // Code 1 shows the failure text; any other code, or a reply that does not
                    // parse, leaves the "detecting" text in place.
                    UpdateUI(UpdateStatus.fail);
                    Utility.PrintInfo("Get last version res is \n" + res.GetFormatString(res, Formatting.Indented), true);
                }
            }

        }

        private void UpdateUI(UpdateStatus flag = UpdateStatus.toNotUpdate)
        {

            // Invoke blocks the calling thread until the UI thread has applied the new state.
            this.Invoke(new MethodInvoker(delegate
            {
                switch (flag)
                {
                    case UpdateStatus.toNotUpdate:
                        lb_curVerNumber.Text = "V" + Utility.GetAppVersion().ToString();
                        lb_verHint.Text = "当前已是最新版本";
                        bt_update.Text = "确定";
                        bt_update.Visible = true;
                        p_updating.Visible = false;
                        break;
                    case UpdateStatus.toUpdate:
                        lb_curVerNumber.Text = "V" + Utility.GetAppVersion().ToString();
                        string[] lastestVersionStringArr=Utility.ConvertBinaryStringTodecimalism(_laststVersionData.version);
                        // Joins the first four parts of the converted server version with dots, so
                        // the array needs at least four entries.
                        string lastestVersionString = lastestVersionStringArr[0] + "." + lastestVersionStringArr[1] + "." + lastestVersionStringArr[2] + "." + lastestVersionStringArr[3];
                        lb_verHint.Text = "最新版本是"+ lastestVersionString;
                        bt_update.Visible = true;
                        bt_update.Text = "升级到最新版本";
                        bt_update.TextAlign = ContentAlignment.MiddleCenter;
                        p_updating.Visible = false;
                        break;
                    case UpdateStatus.updating:
                        p_updating.Visible = true;
                        // In the designer the progress panel sits to the right of the 360-pixel
                        // client area, at x 373; here it is moved into view below the title bar.
                        p_updating.Location = new Point(0, 30);
                        label2.Text = "升级中...";
                        pB_updating.Visible = true;
                        bt_restart.Visible = false;
                        break;
                    case UpdateStatus.updated:
                        label2.Text = "升级完成";
                        bt_update.Visible = true;
                        bt_update.Text = "重启星辰课堂";
                        break;
                    case UpdateStatus.toDetecting://检测中
                        lb_curVerNumber.Text = "V" + Utility.GetAppVersion().ToString();
                        lb_verHint.Text = "正在检测最新版本";
                        bt_update.Visible = false;
                        p_updating.Visible = false;
                        break;
                    default:
                        lb_curVerNumber.Text = "V" + Utility.GetAppVersion().ToString();
                        lb_verHint.Text = "检测更新失败";
                        bt_update.Text = "确定";
                        bt_update.Visible = true;
                        p_updating.Visible = false;
                        break;
                }
            }));
        }

        private void bt_closeApp_Click(object sender, EventArgs e)
        {
            // Closing is refused while the worker is still downloading or extracting.
            if (_downloadWorker.IsBusy)
            {
                MessageBox.Show("正在升级中，请耐心等候！");
            }
            else
            {

                this.Close();
            }
        }

        private void bt_update_Click(object sender, EventArgs e)
        {
            if (sender == null) return;

            // The button's text picks the action: "确定" closes the form, "升级到最新版本" starts the
            // download.
            if (bt_update.Text == "确定")
            {
                // The rollback flag is copied into Global only when it is exactly "true" or
                // "false"; any other value leaves Global.g_rollback as it was.
                if (_laststVersionData != null && _laststVersionData.rollback == "true")
                {
                    Global.g_rollback = "true";
                }
                else if (_laststVersionData != null && _laststVersionData.rollback == "false")
                {
                    Global.g_rollback = "false";
                }

                this.Close();
            }
            else if (bt_update.Text == "升级到最新版本")
            {
                // IsBusy keeps a second download from starting while one runs, because
                // BackgroundWorker.RunWorkerAsync throws when the worker is busy.
                if (!_downloadWorker.IsBusy)
                {
                    _downloadWorker.RunWorkerAsync();
                    UpdateUI(UpdateStatus.updating);

                    if (_laststVersionData.rollback == "true")
                    {
                        Global.g_rollback = "true";
                    }
                    else if (_laststVersionData.rollback == "false")
                    {
                        Global.g_rollback = "false";
                    }

                }
            }
            YxLogger.Info("【Info】点击更新...");
        }


        private void bt_restart_Click(object sender, EventArgs e)
        {
            if (isRestartClicked) return;
            isRestartClicked = true;

            // Saves settings before the process exits further down.
            Global.SaveInitData();

            // Only a successful download leaves exactly two entries in argsList; in any other case
            // an alert is shown.
            if (argsList.Count != 2)
            {
                isRestartClicked = false;
                FrmAlert frm = new FrmAlert(AlertType.Yes, "程序更新", "启动参数出错，自动更新失败!", "", "");
                frm.ShowDialog();
            }
            else
            {
                try
                {
                    string updatServiceFile = Path.Combine(SysSettingBll.g_PelrozoRunningRootPath, "Updateservice.exe");
                    string newFile = Path.Combine(SysSettingBll.g_PelrozoUpdateRootPath, "Updateservice.exe");//升级之后的文件
                    // The service runs from a copy in the update root; File.Copy throws if that
                    // file already exists, and the catch below handles it.
                    File.Copy(updatServiceFile, newFile);

                    // One line, "extracted folder;running root", tells the service where the new
                    // files are and where they go.
                    string args = argsList[0] + ";" + argsList[1];
                    string argsFile = Path.Combine(SysSettingBll.g_PelrozoUpdateRootPath, "updateargs.txt");//升级之后的文件
                    FileHelper.WriteDataToTxtFile(new List<string>() { args }, argsFile);
                    ProcessStartInfo psi = new ProcessStartInfo();
                    psi.FileName = newFile;
                    //判断运行主目录是否能够拥有写权限，如果不行就要管理员权限
                    if (!FileHelper.IsDirCanAccess(SysSettingBll.g_PelrozoRunningRootPath))
                    {
                        //如果是管理员用户
                        if (FileHelper.IsAdministrator())
                        {
                            // Elevation is requested only when the running root is not writable
                            // and the user is an administrator; in every other case the service
                            // starts normally.
                            psi.Verb = "runas";
                        }
                    }

                    Process.Start(psi);
                }
                catch (Exception ex)
                {
                    isRestartClicked = false;
                    YxLogger.Error(string.Format("【程序更新后启动失败】{0}" + ex.Message, ex));
                    FrmAlert frm = new FrmAlert(AlertType.Yes, "程序更新", "星辰课堂启动失败，请自行双击pelrozo.exe进行启动!", "", "");
                    frm.ShowDialog();
                }
            }
            // Reached on every path, including after the alerts above, so a restart click always
            // ends the process.
            LorroRo.ReleaseResource();
            Environment.Exit(0);
            YxLogger.Info("【Info】关闭更新界面");
        }

        public void DownloadFile_DoWork(object obj, DoWorkEventArgs e)
        {
            // Runs on the worker thread; every UI update inside goes through Invoke.
            Utility.PrintInfo("Begin to download file from " + _laststVersionData.url, true);

            try
            {
                FileHelper.DeleteDir(SysSettingBll.g_PelrozoUpdateRootPath, false);//清空下载目录
                string updateZipFile = Path.Combine(SysSettingBll.g_PelrozoUpdateRootPath, "pelrozo.zip");
                string updateDirName = Path.Combine(SysSettingBll.g_PelrozoUpdateRootPath, Guid.NewGuid().ToString());//随机文件名，保证没有同名文件
                FileHelper.CreateDir(updateDirName);

                HttpWebRequest request2 = (HttpWebRequest)WebRequest.Create(_laststVersionData.url);
                HttpWebResponse response2 = (HttpWebResponse)request2.GetResponse();

                // The byte count becomes the progress bar's maximum, so the bar's value can be set
                // directly from the bytes received.
                long totalBytes = response2.ContentLength;
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        if (this.pB_updating != null) this.pB_updating.Maximum = (int)totalBytes;
                    });
                }

                Stream st = response2.GetResponseStream();

                Stream so = new FileStream(updateZipFile, FileMode.Create);

                long totalDownloadedByte = 0;
                // Copies in 1024-byte chunks, and a Read that returns 0 ends the loop.
                byte[] by1 = new byte[1024];
                int oSize = st.Read(by1, 0, by1.Length);
                while (oSize > 0)
                {

                    totalDownloadedByte = oSize + totalDownloadedByte;
                    so.Write(by1, 0, oSize);
                    if (this.InvokeRequired)
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            if (this.pB_updating != null)
                            {
                                // Invoke waits for the UI thread, so each chunk waits until the
                                // bar shows the running total; three full chunks give a value of
                                // 3072.
                                this.pB_updating.Value = (int)totalDownloadedByte;
                            }
                        });
                    }
                    oSize = st.Read(by1, 0, by1.Length);
                }

                // Both streams are closed before extraction, so everything written to the zip file
                // has been flushed.
                so.Close();
                st.Close();


                Compress.ZipExtract(updateZipFile, updateDirName);

                // Added only after extraction succeeds, in the order bt_restart_Click joins them.
                argsList.Add(updateDirName);
                argsList.Add(SysSettingBll.g_PelrozoRunningRootPath);
                e.Result = RunWorkerResult.sucess;

            }
            catch (Exception ex)
            {
                Utility.PrintInfo(ex.ToString(), true);
                e.Result = RunWorkerResult.fail;
                // Cleared on failure so no partial entries reach the restart.
                argsList.Clear();
                YxLogger.Error(string.Format("【ERROR】版本升级，下载文件失败:｛0｝" + ex.Message, ex.ToString()));
            }
        }

        private void DownloadFile_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Utility.PrintInfo("Download file success!", true);
            // Without a result the form is left as it is.
            if (e.Result == null) return;
            // The result is compared as text with the enum name, so only RunWorkerResult.sucess
            // counts as success.
            if (e.Result.ToString() == RunWorkerResult.sucess.ToString())
            {
                YxLogger.Error(string.Format("程序更新RunWorkerResult:成功"));
                // Replaces the "升级中..." label with the completion mark and shows the restart
                // button.
                bt_restart.Visible = true;
                p_uploadOK.Visible = true;
                label2.Visible = false;

            }
            else
            {
                YxLogger.Error(string.Format("程序更新RunWorkerResult:失败!"));
                FrmAlert frm = new FrmAlert(AlertType.Yes, "程序更新", "自动更新失败，请重新启动或重新下载星辰课堂程序！", "", "");
                frm.ShowDialog();
                // After the alert the form closes, which also exits the program when the form was
                // opened with needkillapplication.
                this.Close();
            }
        }

        private void ColorChange()
        {
            // Students and parents get the theme colour on the title bar and buttons; other user
            // types keep the designer's colours.
            if(Global.utype == UserType.student || Global.utype == UserType.parent)
            {
                p_topBar.BackColor = UIThemeColor.MainUIColor;
                label1.BackColor = UIThemeColor.MainUIColor;
                bt_closeApp.BackColor = UIThemeColor.MainUIColor;
                bt_closeApp.FlatAppearance.MouseOverBackColor = UIThemeColor.MainUIColor;
                bt_update.BackColor = UIThemeColor.MainUIColor;
                bt_restart.BackColor = UIThemeColor.MainUIColor;
            }
        }

        #region Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpdate));
            this.p_topBar = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pB_logo = new System.Windows.Forms.PictureBox();
            this.lb_curVersion = new System.Windows.Forms.Label();
            this.lb_curVerNumber = new System.Windows.Forms.Label();
            this.lb_verHint = new System.Windows.Forms.Label();
            this.bt_update = new System.Windows.Forms.Button();
            this.bt_closeApp = new System.Windows.Forms.Button();
            this.pB_updating = new CCWin.SkinControl.SkinProgressBar();
            this.bt_restart = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.p_updating = new System.Windows.Forms.Panel();
            this.p_uploadOK = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lb_updateOK = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pB_logo)).BeginInit();
            this.p_updating.SuspendLayout();
            this.p_uploadOK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.p_topBar.Enabled = false;
            this.p_topBar.Location = new System.Drawing.Point(0, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(330, 30);
            this.p_topBar.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(4, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 13;
            this.label1.Text = "系统升级";
            // 
            // pB_logo
            // 
            this.pB_logo.BackgroundImage = global::YxFudao_PC.Properties.Resources.pelrozoLogo;
            this.pB_logo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pB_logo.Image = global::YxFudao_PC.Properties.Resources.好分数辅导logo小;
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
            // lb_curVerNumber
            // 
            this.lb_curVerNumber.AutoSize = true;
            this.lb_curVerNumber.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_curVerNumber.Location = new System.Drawing.Point(195, 144);
            this.lb_curVerNumber.Name = "lb_curVerNumber";
            this.lb_curVerNumber.Size = new System.Drawing.Size(33, 17);
            this.lb_curVerNumber.TabIndex = 14;
            this.lb_curVerNumber.Text = "V1.0";
            // 
            // lb_verHint
            // 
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
            // bt_update
            // 
            this.bt_update.BackColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.bt_update.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_update.FlatAppearance.BorderSize = 0;
            this.bt_update.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_update.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bt_update.ForeColor = System.Drawing.Color.White;
            this.bt_update.Location = new System.Drawing.Point(120, 199);
            this.bt_update.Name = "bt_update";
            this.bt_update.Size = new System.Drawing.Size(120, 30);
            this.bt_update.TabIndex = 15;
            this.bt_update.Text = "升级到最新版本";
            this.bt_update.UseVisualStyleBackColor = false;
            this.bt_update.Click += new System.EventHandler(this.bt_update_Click);
            // 
            // bt_closeApp
            // 
            this.bt_closeApp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_closeApp.BackColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.bt_closeApp.BackgroundImage = global::YxFudao_PC.Properties.Resources.close;
            this.bt_closeApp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_closeApp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_closeApp.FlatAppearance.BorderSize = 0;
            this.bt_closeApp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(26, 162, 231);
            this.bt_closeApp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_closeApp.Location = new System.Drawing.Point(330, 0);
            this.bt_closeApp.Name = "bt_closeApp";
            this.bt_closeApp.Size = new System.Drawing.Size(30, 30);
            this.bt_closeApp.TabIndex = 16;
            this.bt_closeApp.TabStop = false;
            this.bt_closeApp.UseVisualStyleBackColor = false;
            this.bt_closeApp.Click += new System.EventHandler(this.bt_closeApp_Click);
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
            this.bt_restart.Text = "重启星辰课堂";
            this.bt_restart.UseVisualStyleBackColor = false;
            this.bt_restart.Click += new System.EventHandler(this.bt_restart_Click);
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
            this.pictureBox1.Image = global::YxFudao_PC.Properties.Resources.UpdateComplete;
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
            // FrmUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 250);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.p_updating);
            this.Controls.Add(this.bt_closeApp);
            this.Controls.Add(this.bt_update);
            this.Controls.Add(this.lb_curVerNumber);
            this.Controls.Add(this.lb_verHint);
            this.Controls.Add(this.lb_curVersion);
            this.Controls.Add(this.pB_logo);
            this.Controls.Add(this.p_topBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Mobile = CCWin.MobileStyle.None;
            this.Name = "FrmUpdate";
            this.Radius = 2;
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

        /// <summary>
        /// The states UpdateUI switches between; fail has no case of its own and is handled by
        /// UpdateUI's default branch.
        /// </summary>
        enum UpdateStatus
        {
            fail = 0,
            toDetecting = 1,
            toNotUpdate = 2,
            toUpdate = 3,
            updating = 4,
            updated = 5,

        };
    }
}
