/*
 * Checks for a newer program version, downloads and unpacks it, then hands off to an update
 * service and exits. The form starts either from a version result passed to the constructor or by
 * requesting one in FrmUpdate_Load, whose asynchronous callback stores _laststVersionData and
 * drives UpdateUI. Clicking the upgrade button, or a forced upgrade at load, runs
 * DownloadFile_DoWork on a BackgroundWorker, which saves the zip, extracts it and fills argsList.
 * On success the restart button appears, and bt_restart_Click writes argsList to updateargs.txt,
 * launches Updateservice.exe and ends the process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using sellaVio.Class.SystemSetting;
using sellaVio.UtilityHelper;
using CCWin;
using Newtonsoft.Json;

namespace sellaVio
{
    public partial class FrmUpdate : CCWin.CCSkinMain
    {
        /// <summary>
        /// Null until the server replies unless a value is passed in; FrmUpdate_Load, UpdateUI and
        /// the download worker all read it, so it must hold a version and url before a download
        /// starts.
        /// </summary>
        private LaststVersionData _laststVersionData;
        /// <summary>
        /// Each value selects one arrangement of labels, button and progress panel in UpdateUI;
        /// fail is handled by its default branch.
        /// </summary>
        private enum UpdateStatus { fail, toDetecting, toNotUpdate, toUpdate, updating, updated };
        /// <summary>
        /// DownloadFile_DoWork fills this with the extract folder and then the running root, and
        /// clears it on failure; bt_restart_Click requires exactly these two entries.
        /// </summary>
        private List<string> argsList = new List<string>(); 
        private BackgroundWorker _downloadWorker;
        /// <summary>
        /// When true, closing the form in any way ends the whole process through FrmUpdate_Closing.
        /// </summary>
        private bool isNeedToKillAppWhenClose = false;
        public FrmUpdate(LaststVersionData lastVersionData, bool needkillapplication =false)
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Mobile = MobileStyle.Mobile;
           _laststVersionData = lastVersionData;
            _downloadWorker = new BackgroundWorker();
            _downloadWorker.DoWork += new DoWorkEventHandler(DownloadFile_DoWork);
            _downloadWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DownloadFile_RunWorkerCompleted);
            isNeedToKillAppWhenClose = needkillapplication;
            this.FormClosing += new FormClosingEventHandler(FrmUpdate_Closing);
        }

        private void FrmUpdate_Closing(Object sender, FormClosingEventArgs e)
        {
           if (isNeedToKillAppWhenClose)
            {
                Environment.Exit(0);
            }
        }
        private void FrmUpdate_Load(object sender, EventArgs e)
        {
            if (_laststVersionData == null)
            {
                //第一次打开升级界面
                UpdateUI(UpdateStatus.toDetecting);
                // Sends the current version, converted by Utility.CalcuteVersionNumber, and
                // returns at once; GetLaststVersionCallback handles the reply.
                HttpHelper.GetLaststVersion(GetLaststVersionCallback, Utility.CalcuteVersionNumber(Utility.GetAppVersion().ToString()).ToString());
            }
            else
            {
                //如果接受到后台是强制升级的状态，直接下载文件
                if (_laststVersionData.forceUpgrade == true)
                {
                    // A forced upgrade starts downloading without waiting for a click, and
                    // bt_closeApp_Click refuses to close while the worker is busy.
                    UpdateUI(UpdateStatus.updating);
                    _downloadWorker.RunWorkerAsync();
                }
                else if (_laststVersionData.needUpdate == true)
                {
                    //如果需要升级，弹出升级对话框
                    UpdateUI(UpdateStatus.toUpdate);
                }
                else
                {
                    //否则提示已是最新版本
                    UpdateUI(UpdateStatus.toNotUpdate);
                }
            }
        }
        //请求到版本后的回调函数
        private void GetLaststVersionCallback(IAsyncResult asyncRes)
        {
            // If deserialising yields null, or the code is neither 0 nor 1, nothing below runs and
            // the form stays in the detecting state with no button shown.
            string httpResult = BaseHttp.GetHttpGetResponse(asyncRes);
            GetLaststVersionRes res = JsonHelper.DeserializeJsonObj<GetLaststVersionRes>(httpResult);
            if (res != null)
            {
                Utility.PrintInfo("Get last version result is \n" + res.GetFormatString(res, Formatting.Indented), true);
                if (res.code == 0)
                {
                    _laststVersionData = res.data;
                    // Unlike FrmUpdate_Load, a forced upgrade here only shows the upgrade button,
                    // and the download waits for a click in bt_update_Click.
                    if (res.data.forceUpgrade == true || res.data.needUpdate == true)
                    {
                         UpdateUI(UpdateStatus.toUpdate);
                         return;
                    }
                     else//否则提示已是最新版本
                    {
                        UpdateUI(UpdateStatus.toNotUpdate);
                        return;
                    }
                }
                else if (res.code == 1)
                {
                    UpdateUI(UpdateStatus.fail);
                    Utility.PrintInfo("Get last version res is \n" + res.GetFormatString(res, Formatting.Indented), true);
                }
            }
        }

        private void UpdateUI(UpdateStatus flag = UpdateStatus.toNotUpdate)
        {
            // The version callback may run off the UI thread, so the call is replayed on the UI
            // thread through Invoke, which waits until it finishes.
            if (InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { UpdateUI(flag); });
                return;
            }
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
                    // The array from Utility.ConvertBinaryStringTodecimalism must have at least
                    // four parts; they are joined with dots, so parts 1, 2, 0 and 5 show as
                    // 1.2.0.5.
                    string[] newversion = Utility.ConvertBinaryStringTodecimalism(_laststVersionData.version );
                    string str = newversion[0] + "." + newversion[1] + "." + newversion[2] + "." + newversion[3];
                    lb_verHint.Text = "最新版本是" + str;
                    bt_update.Visible = true;
                    bt_update.Text = "升级到最新版本";
                    bt_update.TextAlign = ContentAlignment.MiddleCenter;
                    p_updating.Visible = false;
                    break;
                // Shows the progress panel at y 30 and hides the restart button until the worker
                // reports success.
                case UpdateStatus.updating:
                    p_updating.Visible = true;
                    p_updating.Location = new Point(0, 30);
                    label2.Text = "升级中...";
                    pB_updating.Visible = true;
                    bt_restart.Visible = false;
                    break;
                // Only the label and button change here; the new button text matches neither test
                // in bt_update_Click, so clicking it does nothing.
                case UpdateStatus.updated:
                    label2.Text = "升级完成";
                    bt_update.Visible = true;
                    bt_update.Text = "重启好分数辅导";
                    break;
                case UpdateStatus.toDetecting:
                    lb_curVerNumber.Text = "V" + Utility.GetAppVersion().ToString();
                    lb_verHint.Text = "正在检测最新版本";
                    bt_update.Visible = false;
                    p_updating.Visible = false;
                    break;
                default :
                    lb_curVerNumber.Text = "V" + Utility.GetAppVersion().ToString();
                    lb_verHint.Text = "检测更新失败";
                    bt_update.Text = "确定";
                    bt_update.Visible = true;
                    p_updating.Visible = false;
                    break;
            }
        }
        private void bt_closeApp_Click(object sender, EventArgs e)
        {
            if (_downloadWorker.IsBusy)
            {
               MessageBox.Show("正在升级中，请耐心等候！");
               return;
            }
            else
            {
                this.Close();
            }
        }

        private void bt_update_Click(object sender, EventArgs e)
        {
            // The button's action is chosen by its current text, so UpdateUI and this method must
            // use identical strings.
            if (bt_update.Text == "确定")
            {
                 this.Close();
            }
            else if(bt_update.Text == "升级到最新版本")
            {
                // IsBusy guards against a second RunWorkerAsync, which BackgroundWorker rejects
                // with an exception while it is still running.
                if (!_downloadWorker.IsBusy)
                {
                     _downloadWorker.RunWorkerAsync();
                     UpdateUI(UpdateStatus.updating);
                }
            }
        }

        private void bt_restart_Click(object sender, EventArgs e)
        {
            // Settings are saved first because every path through this method ends in
            // Environment.Exit.
            Global.SaveInitData();
            var argsCount = argsList.Count;
            // The two entries exist only after a successful download; otherwise the user is told,
            // and the app still exits below.
            if (argsCount != 2)
            {
                FrmAlert frmalert1 = new FrmAlert(AlertType.Yes, "程序更新", "启动参数出错，自动更新失败!", "", "");
                frmalert1.ShowDialog();
                
            }
            else
            {
                try
                {
                    string sourcePath = Path.Combine(SysSettingBll.g_PelrozoRunningRootPath, "Updateservice.exe");
                    string updateservicePath = Path.Combine(SysSettingBll.g_PelrozoUpdateRootPath, "Updateservice.exe");
                    // File.Copy is called without overwrite, so an existing copy in the update
                    // root makes it throw, and the catch then shows the alert.
                    System.IO.File.Copy(sourcePath, updateservicePath);
                    // For example, with update folder U and running root R, the file holds one
                    // line, U;R.
                    string argstring = argsList[0] + ";" + argsList[1];
                    //将升级参数写入文档
                    string argtxt = Path.Combine(SysSettingBll.g_PelrozoUpdateRootPath, "updateargs.txt");
                    List<string> args = new List<string>();
                    args.Add(argstring);
                    UtilityHelper.FileHelper.WriteDataToTxtFile(args, argtxt);
                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.FileName = updateservicePath;
                    // runas is set only when the running folder is not accessible and
                    // FileHelper.IsAdministrator returns true; otherwise the service starts
                    // normally.
                    if (!FileHelper.IsDirCanAccess(SysSettingBll.g_PelrozoRunningRootPath))
                    {
                        if (FileHelper.IsAdministrator())
                        {
                            startInfo.Verb = "runas";
                        }
                    }
                    Process.Start(startInfo);
                }
               catch
                {
                    FrmAlert frmalert1 = new FrmAlert(AlertType.Yes, "程序更新", "好分数辅导启动失败，请自行双击pelrozo.exe进行启动!", "", "");
                    frmalert1.ShowDialog();
                  
                }
            }
            Environment.Exit(0);       
        }
        /// <summary>
        ///     通过跳转地址下载更新文件，打开一个响应流
        /// </summary>
        public void DownloadFile_DoWork(object obj, DoWorkEventArgs e)
        {
            Utility.PrintInfo("Begin to download file from "+ _laststVersionData.url, true);
            try
            {
                // The update root is cleared through FileHelper.DeleteDir before writing; the zip
                // always gets the same name, and each extract goes into a new GUID-named folder.
                FileHelper.DeleteDir(SysSettingBll.g_PelrozoUpdateRootPath, false);
                string savefile = Path.Combine(SysSettingBll.g_PelrozoUpdateRootPath, "pelrozo.zip"); //下载主程序压缩文件名字
                string updatepath = Path.Combine(SysSettingBll.g_PelrozoUpdateRootPath, Guid.NewGuid().ToString());
                FileHelper.CreateDir(updatepath);

                //下载主程序
                var httpRequest = (HttpWebRequest)WebRequest.Create(_laststVersionData.url);
                var httpResponse = (HttpWebResponse)httpRequest.GetResponse();
                //读取远程文件的大小
                var totalBytes = httpResponse.ContentLength;
                //获取具体的值，将进度条的Maximum属性设置为要下载的文件大小
                if (InvokeRequired)
                {
                    // This runs on the worker thread, so the progress bar is changed through
                    // Invoke; Maximum is the response Content-Length cast to int.
                    this.Invoke((MethodInvoker)delegate
                    {
                        if (pB_updating != null)
                        {
                            ((ProgressBar)pB_updating).Maximum = (int)totalBytes;
                        }
                    });
                }

                using (Stream responseStream = httpResponse.GetResponseStream())
                {
                    using (Stream stream = new FileStream(savefile, FileMode.Create))
                    {
                        Int64 totalDownloadedByte = 0;
                        byte[] by = new byte[1024];
                        // Reads up to 1024 bytes at a time until Read returns 0; a 2500-byte file
                        // arrives as 1024, 1024 and 452 bytes, giving a total of 2500.
                        int osize = responseStream.Read(by, 0, (int)by.Length);
                        while (osize > 0)
                        {
                            totalDownloadedByte = osize + totalDownloadedByte;
                            stream.Write(by, 0, osize);
                            if (InvokeRequired)
                            {
                                // Invoke blocks until the UI thread has run the delegate, so the
                                // delegate reads the running total before the next Read changes
                                // it.
                                this.Invoke((MethodInvoker)delegate
                                {
                                    if (pB_updating != null)
                                    {
                                        ((ProgressBar)pB_updating).Value = (int)totalDownloadedByte;
                                    }
                                });
                            }
                            osize = responseStream.Read(by, 0, (int)by.Length);
                        }
                    }
                }
              // Extraction starts only after the using blocks have closed both streams, so the zip
              // is complete on disk.
              sellaVio.UtilityHelper.Compress.ZipExtract(savefile, updatepath);

                argsList.Add(updatepath);
                argsList.Add(SysSettingBll.g_PelrozoRunningRootPath);
                // The two arguments are added only after extraction succeeds, in the order
                // bt_restart_Click expects: extract folder first, then running root.
                e.Result = RunWorkerResult.sucess;
            }
            catch (Exception ex)
            {
                Utility.PrintInfo(ex.ToString(), true);
                LogManager.WriteError(ex.ToString());

                e.Result = RunWorkerResult.fail;
                // Clearing the list keeps a failed run from leaving partial arguments for
                // bt_restart_Click.
                argsList.Clear();
                LogManager.WriteError("版本升级，下载文件失败:" + ex.Message, ex);
            }
        }

        /// <summary>
        /// 下载文件完成回调
        /// </summary>
        private void DownloadFile_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //判断是否下载成功
            Utility.PrintInfo("Download file success!", true);
            if (e.Result != null)
            {
                // Compares the enum names as strings; success reveals the restart button, and any
                // other value shows an alert and closes the form, which ends the process if the
                // kill flag is set.
                if (e.Result.ToString() == RunWorkerResult.sucess.ToString())
                {
                    bt_restart.Visible = true;

                    p_uploadOK.Visible = true;
                    label2.Visible = false;
                }
                else
                {
                    FrmAlert frmalert1 = new FrmAlert(AlertType.Yes, "程序更新", "自动更新失败，请重新启动或重新下载好分数辅导程序！", "", "");
                    frmalert1.ShowDialog();
                    this.Close();
                }
            }
        }
    }
}
