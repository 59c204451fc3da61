/*
 * Collects recent log files on load, uploads them as one zip on a background thread, and reports
 * the result in a small borderless dialog. Load hides the done panel, wires the DoWork and
 * RunWorkerCompleted handlers, then starts the worker. The worker moves the progress bar through
 * 1, 30 and 100. Completion runs on the UI thread and shows either the error text or the done
 * panel. In both cases it reveals the OK button, which, like the close button, just closes the
 * form.
 */
using sellaVio.Class;
using sellaVio.UtilityHelper;
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TalveLix.Log;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC
{
    public partial class FrmFeedback : CCWin.CCSkinMain
    {
        public FrmFeedback()
        {
            InitializeComponent();
            CenterToParent();
        }

        private void FrmFeedback_Load(object sender, EventArgs e)
        {
            p_uploadOK.Visible = false;
            lb_uploading.Visible = true;

            // The handlers are attached here rather than in the designer, and they must be in
            // place before RunWorkerAsync starts the work.
            uploadWorker.DoWork += uploadWorker_DoWork;
            uploadWorker.RunWorkerCompleted += uploadWork_RunWorkCompleted;

            uploadWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Copies log files created in the last 72 hours into a fresh temp folder, zips them with
        /// log.txt and uploads the zip. Any exception is logged and passed on to the completion
        /// handler.
        /// </summary>
        private void uploadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread may not touch controls directly, so every progress update is
            // marshalled onto the UI thread through Invoke.
            pb_upload.Invoke(new Action(() => { pb_upload.Maximum = 100; pb_upload.Value = 1; }));
            string logPath = Path.Combine(SysSettingBll.g_PelrozoRunningRootPath, "log");
            // A new GUID-named folder for each run keeps this run's copies apart from any earlier
            // run, so File.Copy never meets an existing target.
            string tmpDir = Path.Combine(SysSettingBll.g_TmpdataRootPath,Guid.NewGuid().ToString());
            FileHelper.CreateDir(tmpDir);
            DirectoryInfo folder = new DirectoryInfo(logPath);
            FileInfo[] logFiles = folder.GetFiles();
            List<string> files = new List<string>();
            // log.txt from the root is sent in place, not copied, and it skips the 72-hour age
            // check applied to the log folder.
            files.Add(Path.Combine(SysSettingBll.g_PelrozoRunningRootPath, "log.txt"));
            try
            {
                foreach (FileInfo logFile in logFiles)
                {
                    // A file is copied only when the helper's hour difference between its creation
                    // time and now is under 72.
                    if (TimeHelper.GetTowTimeDiffHours(logFile.CreationTime, DateTime.Now) < 72)
                    {
                        string newFileName = Path.Combine(tmpDir, logFile.Name);
                        System.IO.File.Copy(logFile.FullName, newFileName);
                        if (System.IO.File.Exists(newFileName))
                        {
                            files.Add(newFileName);
                        }
                    }
                }
                pb_upload.Invoke(new Action(() => pb_upload.Value = 30));

                if (files.Count > 0)
                {
                    string zipFilePath = Path.Combine(tmpDir, Guid.NewGuid() + ".zip");
                    // The object key holds only the user name and the day, so every upload by one
                    // user on one day uses the same key.
                    string objectKey = string.Format("synerel/userlog/{0}/{1}.zip", Global.g_userName , System.DateTime.Now.ToString("yyyy-MM-dd"));
                    Compress.ZipFiles(files.ToArray(), zipFilePath);
                    bool uploaded = KsManagerBll.KsClouStoreInstance.UpLoadFile(objectKey, zipFilePath);
                    // The zip and temp folder are removed before the result is checked, so a
                    // failed upload cleans up too.
                    File.Delete(zipFilePath);
                    FileHelper.DeleteDir(tmpDir, true);
                    if (!uploaded)
                    {
                        // Throwing turns a false result into e.Error for the completion handler.
                        throw new IOException("日志上传失败");
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and passed on, so the completion handler does not show the
                // done panel.
                LogManager.WriteError(ex.Message, ex);
                throw;
            }
            // This is reached only when nothing above threw.
            pb_upload.Invoke(new Action(() => pb_upload.Value = 100));
        }

        /// <summary>
        /// Runs on the UI thread and shows success only when e.Error is null.
        /// </summary>
        private void uploadWork_RunWorkCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            // The form may have been closed while the upload ran.
            if (IsDisposed)
            {
                return;
            }
            // BackgroundWorker puts any exception that escaped DoWork into e.Error.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                // OK is shown after a failure as well, so the dialog can still be closed.
                bt_ok.Visible = true;
                return;
            }
            p_uploadOK.Visible = true;
            bt_ok.Visible = true;
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            
        }

        private void bt_ok_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bt_closeApp_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
