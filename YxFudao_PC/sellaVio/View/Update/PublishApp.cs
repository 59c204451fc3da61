/*
 * Once shown, the window asks for a login, copies the running build's files into a fresh folder
 * under the publish root and lists their metadata in the grid. The generate button runs the Inno
 * Setup compiler on an .iss script to build the setup exe, zips the script's app folder and
 * appends both files to the same list. The publish button checks the exe entry, the remark text
 * and the version against Global.laststVersion, writes a version JSON, then uploads every listed
 * file plus that JSON. Only after all uploads finish does it post the package to the server.
 * uplateFileMetaList is the shared state tying these steps together, so generating must happen
 * before publishing.
 */
using sellaVio.Class;
using sellaVio.Class.KsUpload;
using sellaVio.Class.SystemSetting;
using sellaVio.Class.Update;
using sellaVio.UtilityHelper;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace sellaVio.View.Update
{
    public partial class PublishApp : CCWin.CCSkinMain
    {
        /// <summary>
        /// Set from the login dialog in PublishApp_Shown; PostPublishInfo reads userName from it,
        /// so it stays null if that dialog was not confirmed.
        /// </summary>
        private LoginFudaoUpdateParam curLoginParam;
        /// <summary>
        /// Filled from the copied folder on Shown and extended with the exe and zip by the generate
        /// button. The publish button reads it, and it is cleared after a successful publish.
        /// </summary>
        private List<UpdateFileInfo> uplateFileMetaList = new List<UpdateFileInfo>();
        /// <summary>
        /// Combined from the publish root on every Shown, refilled from the running folder, and
        /// deleted after a successful publish.
        /// </summary>
        private string localPublishTmpFolder = "";
        /// <summary>
        /// Empty until the generate button sets it to the "app" folder next to the chosen .iss
        /// file; publish cleanup deletes it.
        /// </summary>
        private string ISSAppFolder = "";
        /// <summary>
        /// Rebuilt on each publish click and read by PostPublishInfo when it releases in the test
        /// environment.
        /// </summary>
        private RealseInfo curReleaseInfo = new RealseInfo();
        public PublishApp()
        {
            InitializeComponent();
            Icon = Global.GetIcon();
            lbl_Version.Text = Utility.GetAppVersion().ToString();      //  显示当前版本号是啥
            // This default is overwritten at once by the PATH search, which yields "" when no
            // match is found; the ISCC button lets the user pick the compiler instead.
            lbl_InnoPath.Text = @"C:\Program Files (x86)\Inno Setup 5\ISCC.exe";
            lbl_InnoPath.Text = GetInnoSetupExePath();
            CenterToScreen();
            this.WindowState = FormWindowState.Maximized;
        }
       
        private string ExeFileName
        {
            get
            {
                string fileName = $"velvenixfudao-win-V{CurAppVersion}-setup-pro.exe";
                if (Global.IsTestEnv())
                {
                    fileName = $"velvenixfudao-win-V{CurAppVersion}-setup-test.exe";
                }
                return fileName;
            }
        }

        private string ZipFileName
        {
            get
            {
                // Unlike the exe name, this one also carries the numeric form from
                // CalcuteVersionNumber, so both parts change whenever the app version changes.
                string fileName = $"velvenixfudao-win-V{CurAppVersion}-{CurAppVersionNum}-pro.zip";
                if (Global.IsTestEnv())
                {
                    fileName = $"velvenixfudao-win-V{CurAppVersion}-{CurAppVersionNum}-test.zip";
                }
                return fileName;
            }
        }
        /// <summary>
        ///  打开发版面的时候要弹窗登录，记录是谁登录发版的
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PublishApp_Shown(object sender, EventArgs e)
        {
            AccountInputFrm lgfrm = new AccountInputFrm();
            if(lgfrm.ShowDialog() == DialogResult.OK)
            {
                curLoginParam = lgfrm.loginparam;
            }
            else
            {
                // The code below still runs after a cancelled login, so the folder is rebuilt
                // anyway, but curLoginParam stays unset.
                this.DialogResult = DialogResult.Cancel;
            }
            localPublishTmpFolder = System.IO.Path.Combine(SysSettingBll.g_PelrozoPublishRootPath, "好分数辅导");
            
            // Emptied first so files left from an earlier session are not listed again.
            FileHelper.DeleteDir(localPublishTmpFolder, false);
            // The metadata list is rebuilt only when the copy reports success; otherwise it keeps
            // its previous contents.
            if(FileHelper.CopyToNewFolder(SysSettingBll.g_PelrozoRunningRootPath, localPublishTmpFolder, true, new List<string> { ".dll",".exe",".wav",".mp3",".config" }))
            {
                uplateFileMetaList = CheckAutoUpdateBll.GetAllFileInfoList(localPublishTmpFolder, localPublishTmpFolder);
            }
            // Rows are appended and the grid is never cleared, so a second Shown would add
            // duplicate rows.
            AddUpdateFileInfoListToDg(uplateFileMetaList);
        }
        /// <summary>
        /// 把 文件信息meta显示在dataview里
        /// </summary>
        /// <param name="infolist"></param>
        public void AddUpdateFileInfoListToDg(List<UpdateFileInfo> infolist)
        {
            // A null or empty list leaves the grid as it is.
            if(infolist == null || infolist.Count == 0)
            {
                return;
            }
            dgv_ManangerFiles.SuspendLayout();
            for (int i = 0; i < infolist.Count; i++)
            {
                UpdateFileInfo curInfo = infolist[i];
                // Rows.Add() returns the index of the new blank row, which UpdateTargetDgRow then
                // fills.
                int newrow = dgv_ManangerFiles.Rows.Add();
                UpdateTargetDgRow(dgv_ManangerFiles.Rows[newrow], curInfo);
            }
            dgv_ManangerFiles.ResumeLayout();
        }

        private void UpdateTargetDgRow(DataGridViewRow dgrow, UpdateFileInfo filemeta)
        {
            if (dgrow == null || filemeta == null)
            {
                return;
            }
            // Cells are addressed by column Name, so renaming a designer column also changes which
            // cell is written.
            dgrow.Cells[filename.Name].Value = filemeta.filename;

            dgrow.Cells[folderrule.Name].Value = filemeta.folderrule;

            dgrow.Cells[md5val.Name].Value = filemeta.md5;

            dgrow.Cells[filesize.Name].Value = filemeta.filesize.ToString();

            // The hidden data column holds the UpdateFileInfo object itself rather than text.
            dgrow.Cells[data.Name].Value = filemeta;
        }

        /// <summary>
        /// Read fresh on every access, so every file name and version field follows the running
        /// build's version.
        /// </summary>
        private string CurAppVersion
        {   
            get { return Utility.GetAppVersion().ToString();   }
        }
        private long CurAppVersionNum
        {
            get {return Utility.CalcuteVersionNumber(CurAppVersion);   }
        }

        private string CurPostVersionName
        {
            get {
                string verName = "V" + CurAppVersion;
                if (Global.IsTestEnv())
                {
                    return "test-" + verName;
                }
                return verName;
            }
        }

        private void btn_Publish_Click(object sender, EventArgs e)
        {
            // Only the exe is checked here. The zip is checked later in PostPublishInfo, after all
            // uploads have finished.
            bool isExefind = uplateFileMetaList.Exists(p => p.filename == ExeFileName);
            if (!isExefind)
            {
                Global.ShowToastAlertFrm("发版报错", "没有找到需要的exe文件.");
                btn_Publish.Enabled = true;
                return;
            }
            // Only null or empty text is rejected; whitespace-only text passes.
            if(string.IsNullOrEmpty(tb_PulishDetaiInfo.Text))
            {
                MessageBox.Show("包更新的内容不能为空!");
                return;
            }
            // Rebuilt on every click so the release call sees the current remark and checkbox
            // states.
            curReleaseInfo = new RealseInfo();
            curReleaseInfo.remark = tb_PulishDetaiInfo.Text;
            curReleaseInfo.isForce = cb_ForceUpdate.Checked;
            curReleaseInfo.isWindowPopup = cb_ShowRemark.Checked;
            curReleaseInfo.versionName = CurPostVersionName;
            curReleaseInfo.versionNum = CurAppVersionNum.ToString();
            if (Global.IsTestEnv())
            {
               curReleaseInfo.SetEnv(PublishEnv.Test);
            }
            else
            {
                curReleaseInfo.SetEnv(PublishEnv.Pro);
            }
            // This object becomes hfsfdupdate.json. Its filemetas is the same list instance, so
            // the exe and zip entries added by the generate button are included.
            LaststVersionData versiondata = new LaststVersionData();
            versiondata.forceUpgrade = cb_ForceUpdate.Checked;
            versiondata.copy = tb_PulishDetaiInfo.Text;
            versiondata.filemetas = uplateFileMetaList;
            versiondata.versionStr = Utility.GetAppVersion().ToString();
            versiondata.version = Utility.CalcuteVersionNumber(versiondata.versionStr).ToString();
            // An equal or higher version number online stops publishing before anything is written
            // or uploaded.
            if (Global.laststVersion.VersionNum >= versiondata.VersionNum)
            {
                Global.ShowToastAlertFrm("发版报错", "当前要发布的版本号小于或等于线上发布的版本，请更新版本再试");
                btn_Publish.Enabled = true;
                return;
            }
            // Stays disabled while uploading; the all-finished handler enables it again on both
            // success and failure.
            btn_Publish.Enabled = false;
            UploadFileMeta lastVersionMeta = new UploadFileMeta();
            lastVersionMeta.fileLocalFullPath = System.IO.Path.Combine(localPublishTmpFolder, "hfsfdupdate.json");
            lastVersionMeta.filefullkey = SysSettingBll.g_PublishFileRootKey + CurAppVersion + "/hfsfdupdate.json";
            lastVersionMeta.filename = "hfsfdupdate.json";
            JsonHelper.SerializeObjectToJsonFile(versiondata, lastVersionMeta.fileLocalFullPath);

            
            List<UploadFileMeta> metalist = GenerateUploadFileMetaList(versiondata.filemetas);
            // Added after the file entries, so it sits last in the upload order the helper
            // receives.
            metalist.Add(lastVersionMeta);
            UploadFilesHelper up = new UploadFilesHelper(metalist);
            // Captured by both handlers; each finished task raises it by one.
            int finishnum = 0;
            UpdateProgress(0, metalist.Count,true);
            // This runs after every upload task has finished, and it may run off the UI thread.
            // The package is registered on the server only here, so clients are never pointed at
            // files that are still uploading. The success message and the cleanup happen only
            // when PostPublishInfo returns true.
            up.dlg_AllTaskFinished += () => {
                bool rt = PostPublishInfo();
                // Hides the progress panel and shows how many tasks reported completion.
                UpdateProgress(finishnum, metalist.Count, false);
                if (!rt)
                {
                    // On failure the temp and app folders are kept, so the user can retry with the
                    // same files.
                    MethodInvoker onFail = () => {
                        btn_Publish.Enabled = true;
                        MessageBox.Show(string.Format("版本{0} 发布失败", versiondata.versionStr));
                    };
                    if (InvokeRequired)
                    {
                        this.Invoke(onFail);
                    }
                    else
                    {
                        onFail();
                    }
                    return;
                }
                if (InvokeRequired)
                {
                    this.Invoke((MethodInvoker)(() => {
                        btn_Publish.Enabled = true;
                        FileHelper.DeleteDir(ISSAppFolder, false);
                        FileHelper.DeleteDir(localPublishTmpFolder, false);
                        // After success the list is empty, so publishing again fails the exe check
                        // until the list is refilled.
                        uplateFileMetaList.Clear();
                        MessageBox.Show(string.Format("版本{0} 发布成功，一共{1}个文件",versiondata.versionStr, metalist.Count));
                    }));
                }
                else
                {
                    btn_Publish.Enabled = true;
                    FileHelper.DeleteDir(ISSAppFolder, false);
                    FileHelper.DeleteDir(localPublishTmpFolder, false);
                    uplateFileMetaList.Clear();
                    MessageBox.Show(string.Format("版本{0} 发布成功，一共{1}个文件", versiondata.versionStr, metalist.Count));
                }

            };
            up.dlg_OneTaskFinished += delegate (object s)
            {
                finishnum++;
                UpdateProgress(finishnum, metalist.Count, true);
            };
            // Uploads begin only after both handlers are attached, so no completion event is
            // missed.
            up.Start(null, 0);
        }
      

        private bool PostPublishInfo()
        {
            // Find returns null for a missing name, which makes the whole post fail with false.
            UpdateFileInfo exeInfo = uplateFileMetaList.Find(p => p.filename == ExeFileName);
            UpdateFileInfo zipInfo = uplateFileMetaList.Find(p => p.filename == ZipFileName);
            if (exeInfo == null || zipInfo == null)
            {
                return false;
            }

            PackageAppInfo postObj = new PackageAppInfo();
            // Starts as Pro and is switched to Test only in the test environment.
            postObj.SetEnv(PublishEnv.Pro);
            if (Global.IsTestEnv())
            {
                postObj.SetEnv(PublishEnv.Test);
            }
            
            // filekey is also the upload key set in GenerateUploadFileMetaList, so the posted
            // paths point to the objects just uploaded.
            postObj.exePath = exeInfo.filekey;
            postObj.zipPath = zipInfo.filekey;
            postObj.zipMD5 = zipInfo.md5;
            postObj.versionNum = CurAppVersionNum.ToString();
            postObj.versionName = CurPostVersionName;
            postObj.uploader = curLoginParam.userName;
            postObj.platform = "windows";
            string errmsg = "";
            bool rt = CheckAutoUpdateBll.PostPackage(postObj, ref errmsg);
            if (!rt)
            {
                Global.ShowToastAlertFrm("提交失败", errmsg);
                return false;
            }
            // In the test environment the package is also released right away; in production only
            // PostPackage runs here.
            if (Global.IsTestEnv())
            {
                rt = CheckAutoUpdateBll.ReleasePackage(curReleaseInfo, ref errmsg);
                if (!rt)
                {
                    Global.ShowToastAlertFrm("发版失败", errmsg);
                    return false;
                }
            }
            
            return true;
        }

        private void btn_GenenralSetupexe_Click(object sender, EventArgs e)
        {
            // An empty label, such as after a failed PATH search or a rejected pick, also ends
            // here.
            if(!System.IO.File.Exists(lbl_InnoPath.Text))
            {
                Global.ShowToastAlertFrm("生成exe报错", string.Format("文件{0}不存在", lbl_InnoPath.Text));
                return;
            }
            //  接下来的工作都是从文件夹里面拷贝文件了 
            System.IO.DirectoryInfo di= new System.IO.DirectoryInfo(SysSettingBll.g_PelrozoRunningRootPath);
            // Looks two levels above the running folder; a running root of C:\proj\bin\Release
            // gives C:\proj\package\valvador-pro.iss. If it is missing, the user picks a script.
            string issFile = System.IO.Path.Combine(di.Parent.Parent.FullName, "package", "valvador-pro.iss");
            if (!System.IO.File.Exists(issFile))
            {
                OpenFileDialog fd = new OpenFileDialog();
                fd.Filter = "ISS|*.iss";
                fd.Multiselect = false;
                if (fd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                if (fd.FileNames.Length == 0)
                {
                    return;
                }
                string postURL = fd.FileNames[0];
                issFile = postURL;
            }
            //  复制到目标app下面 
           
            ISSAppFolder = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(issFile),  "app");
            FileHelper.CreateDir(ISSAppFolder);
            FileHelper.DeleteDir(ISSAppFolder, false);
            // Copies from the temp folder filled on Shown, so the installer packs the same files
            // that are listed in the grid.
            FileHelper.CopyToNewFolder(localPublishTmpFolder, ISSAppFolder, false, new List<string> { ".vshost." });

            string arguments = string.Format("/o\"{0}\" /F\"{1}\" \"{2}\" ", SysSettingBll.g_PelrozoPublishRootPath, ExeFileName.Replace(".exe", ""), issFile);
            System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo
            {
                FileName = lbl_InnoPath.Text,
                Arguments = arguments
            };
            System.Diagnostics.Process proc = System.Diagnostics.Process.Start(startInfo);
            // Blocks the UI thread until the compiler exits.
            proc.WaitForExit();
            string exeFile = System.IO.Path.Combine(SysSettingBll.g_PelrozoPublishRootPath, ExeFileName);

            // The exe's existence is the only success check. If it is missing, nothing is added to
            // the list, but the publish folder is still opened.
            if (System.IO.File.Exists(exeFile))
            {
                UpdateFileInfo exeInfo = CheckAutoUpdateBll.GetUpdateFileMeta(exeFile, SysSettingBll.g_PelrozoPublishRootPath);
                exeInfo.isNeedDownLoad = false; //    不需要下载，只是用于更新显示
                uplateFileMetaList.Add(exeInfo);

                string zipFile = System.IO.Path.Combine(SysSettingBll.g_PelrozoPublishRootPath, ZipFileName);
                // The zip is built from the script's app folder, the same copy the installer was
                // compiled from.
                Compress.ZipFiles(ISSAppFolder, zipFile);
                UpdateFileInfo zipInfo = CheckAutoUpdateBll.GetUpdateFileMeta(zipFile, SysSettingBll.g_PelrozoPublishRootPath);
                zipInfo.isNeedDownLoad = false; //    不需要下载，只是用于更新显示
                uplateFileMetaList.Add(zipInfo);
                // Only the two new rows are appended; existing rows stay.
                AddUpdateFileInfoListToDg(new List<UpdateFileInfo> { exeInfo, zipInfo });
            }
            // Starting a directory path opens it in the shell so the output can be inspected.
            System.Diagnostics.Process.Start(SysSettingBll.g_PelrozoPublishRootPath);
        }
        /// <summary>
        ///  根据文件信息  生成对应的文件上传，并且文件信息也要记录下来
        /// </summary>
        /// <param name="fileinfo"></param>
        /// <returns></returns>
        private List<UploadFileMeta> GenerateUploadFileMetaList(List<UpdateFileInfo> fileinfo)
        {
            List<UploadFileMeta> result = new List<UploadFileMeta>();
            if (fileinfo == null || fileinfo.Count == 0)
            {
                // Empty or null input yields an empty list, so only the JSON would be uploaded.
                return result;
            }

            fileinfo.ForEach(p =>
            {
                UploadFileMeta item = new UploadFileMeta();
                item.filefullkey = p.filekey;
                item.fileLocalFullPath = p.localFullPath;
                item.filename = p.filename;
                // Each upload starts with a retry count of 0 and a maximum of 3.
                item.maxRetryTime = 3;
                item.retryTime = 0;
                result.Add(item);
            });

            return result;
        }

        /// <summary>
        /// When called off the UI thread, it re-invokes itself through Invoke and returns, so the
        /// work below always runs on the UI thread.
        /// </summary>
        private void UpdateProgressAddOneStep()
        {
            MethodInvoker m = null;
            if (this.InvokeRequired)
            {
                if (m == null)
                {
                    m = () =>
                    {
                        UpdateProgressAddOneStep();
                    };
                }
                this.Invoke(m);
                return;
            }
            // Does nothing while the progress panel is hidden.
            if (!flp_progress.Visible)
            {
                return;
            }
            int curvalue = pgb_progress.Value;
            int maxvalue = pgb_progress.Maximum;
            if (curvalue + pgb_progress.Step <= maxvalue)
            {
                pgb_progress.Value += pgb_progress.Step;
            }
            else
            {
                pgb_progress.Value = maxvalue;
            }
            // The label shows the value read before the step; with value 4 and maximum 10 the bar
            // becomes 5 but the label reads "4/10".
            lbl_progress.Text = string.Format("{0}/{1}", curvalue, maxvalue);
        }

        /// <summary>
        /// Marshals to the UI thread the same way, then sets visibility, range and value together.
        /// </summary>
        private void UpdateProgress(int cnt, int total, bool isvisible = true)
        {
            MethodInvoker m = null;
            if (this.InvokeRequired)
            {
                if (m == null)
                {
                    m = () =>
                    {
                        UpdateProgress(cnt, total, isvisible);
                    };
                }
                this.Invoke(m);
                return;
            }
            flp_progress.Visible = isvisible;
            // Maximum is set before Value so the new value is checked against the new range.
            pgb_progress.Maximum = total;
            pgb_progress.Step = 1;
            // Counts above the total are clamped for the bar only; cnt 7 with total 5 sets the
            // value to 5 but the label reads "7/5".
            if (cnt <= total)
            {
                pgb_progress.Value = cnt;
            }
            else
            {
                pgb_progress.Value = total;
            }
            lbl_progress.Text = string.Format("{0}/{1}", cnt, total);
        }

        private void btn_chooseInno_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = "ISCC|*.exe";
            fd.Multiselect = false;
            if (fd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (fd.FileNames.Length == 0)
            {
                return;
            }
            // The name must be exactly "ISCC.exe", case included. A wrong file clears the label,
            // so the generate button then reports that the file is missing.
            if (System.IO.Path.GetFileName(fd.FileNames[0])!= "ISCC.exe")
            {
                Global.ShowToastAlertFrm("文件有误", "请选择ISCC文件");
                lbl_InnoPath.Text = "";
                return;
            }
            lbl_InnoPath.Text = fd.FileNames[0];
        }
        /// <summary>
        /// Walks the PATH entries in order. Only entries containing "Inno" (case-sensitive) are
        /// probed for ISCC.exe, and the first existing one wins; with no match it returns "".
        /// </summary>
        private string GetInnoSetupExePath()
        {
            string filename = "";
            string pathvalue = Environment.GetEnvironmentVariable("Path");
            string[] pathlst = pathvalue.Split(new char[]{';'},StringSplitOptions.RemoveEmptyEntries);
            foreach (string item in pathlst )
            {
                if(item.Contains("Inno"))
                {
                    string inosetfullpath = System.IO.Path.Combine(item, "ISCC.exe");
                    if(System.IO.File.Exists(inosetfullpath))
                    {
                        filename = inosetfullpath;
                        break;
                    }
                }
            }
            return filename;
        }
    }
}
