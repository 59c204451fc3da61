/*
 * Runs a release in three stages that share state through the form's fields. When the form is
 * shown it asks for a login, refills localPublishTmpFolder from the running build, and lists that
 * folder's files in uplateFileMetaList and the grid. The generate button copies that folder into
 * the script's "app" folder, runs ISCC, zips the same folder, and appends the exe and zip entries
 * to the list. The publish button needs those entries: it writes hfsfdupdate.json, uploads every
 * entry plus the JSON, and counts successes from callbacks that may arrive off the UI thread. Only
 * when all uploads succeed does it post the package to the update service.
 */
using CCWin;
using CCWin.SkinControl;
using Ionic.Zip;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace YxFudao_PC.View
{
    /// <summary>
    /// Release form. It copies the running build into a temporary folder, builds the setup exe and
    /// zip with ISCC, uploads every file plus hfsfdupdate.json, and then registers the exe and zip
    /// with the update service.
    /// </summary>
    public class PublishApp : CCSkinMain
    {
        /// <summary>
        /// Filled on Shown, extended with the exe and zip during generation, and cleared after a
        /// successful publish.
        /// </summary>
        private List<UpdateFileInfo> uplateFileMetaList = new List<UpdateFileInfo>();
        /// <summary>
        /// Assigned only when the login dialog returns OK. PostPublishInfo sends its userName as
        /// the package uploader.
        /// </summary>
        private LoginFudaoUpdateParam curLoginParam;
        /// <summary>
        /// Set on Shown to the publish root plus "好分数辅导". It is the source that generation copies
        /// from, the folder hfsfdupdate.json is written into, and it is deleted after a successful
        /// publish.
        /// </summary>
        private string localPublishTmpFolder = "";
        /// <summary>
        /// Stays empty until the setup exe is generated, and is deleted after a successful publish.
        /// </summary>
        private string ISSAppFolder = "";

        #region 控件
        private RealseInfo curReleaseInfo = new RealseInfo();
        private string ExeFileName
        {
            get
            {
                // This must match the /F name passed to ISCC and the name btn_Publish_Click and
                // PostPublishInfo search for. Test and production builds differ only in the
                // suffix.
                var name = string.Format("haofenshufudao-win-V{0}-setup-pro.exe",this.CurAppVersion);
                if (Global.IsTestEnv())
                {
                    name = string.Format("haofenshufudao-win-V{0}-setup-test.exe", this.CurAppVersion);
                }
                return name;
            }
        }
        private string ZipFileName
        {
            get
            {
                // Holds both the dotted version and its computed number, for example
                // "V3.1.0-<number>-pro.zip".
                var name = string.Format("haofenshufudao-win-V{0}-{1}-pro.zip", this.CurAppVersion,this.CurAppVersionNum);
                if (Global.IsTestEnv())
                {
                    name = string.Format("haofenshufudao-win-V{0}-{1}-test.zip", this.CurAppVersion, this.CurAppVersionNum);
                }
                return name;
            }
        }
        /// <summary>
        /// Read again on every access, so each name, key and version field built from it reflects
        /// GetAppVersion() at that moment.
        /// </summary>
        private string CurAppVersion {
            get {
                return YxFudao_PC.UtilityHelper.Utility.GetAppVersion().ToString();
            }
        }
        /// <summary>
        /// This numeric form goes into the zip name and the posted versionNum, and is computed the
        /// same way as the value compared against the live version.
        /// </summary>
        private long CurAppVersionNum {
            get {
                return YxFudao_PC.UtilityHelper.Utility.CalcuteVersionNumber(CurAppVersion);
            }
        }
        /// <summary>
        /// Adds a "V" prefix, so version "3.1.0" is posted as "V3.1.0".
        /// </summary>
        private string CurPostVersionName {
            get {
                string rs = "V"+CurAppVersion;
                return rs;
            }
        }


        
        private CCWin.SkinControl.SkinDataGridView dgv_ManangerFiles;
        private System.Windows.Forms.DataGridViewTextBoxColumn filename;
        private System.Windows.Forms.DataGridViewTextBoxColumn folderrule;
        private System.Windows.Forms.DataGridViewTextBoxColumn md5val;
        private System.Windows.Forms.DataGridViewTextBoxColumn filesize;
        private System.Windows.Forms.DataGridViewTextBoxColumn data;
        private Panel panel_Bottom;
        private CheckBox cb_ForceUpdate;
        private Label lbl_Version;
        private CCWin.SkinControl.SkinWaterTextBox tb_PulishDetaiInfo;
        private SkinButton btn_Publish;
        private FlowLayoutPanel flp_progress;
        private ProgressBar pgb_progress;
        private Label lbl_progress;
        private SkinButton btn_GenenralSetupexe;
        private CheckBox cb_ShowRemark;
        private Label lbl_InnoPath;
        private SkinButton btn_chooseInno;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region init

        public PublishApp()
        {
            InitializeComponent();

            this.Icon = YxFudao_PC.Properties.Resources.好分数辅导logo;
            this.lbl_Version.Text = YxFudao_PC.UtilityHelper.Utility.GetAppVersion().ToString();
            this.lbl_InnoPath.Text = @"C:\Program Files (x86)\Inno Setup 5\ISCC.exe";
            // Replaces the fixed default on the line above with the PATH search, so the label is
            // "" when no matching PATH entry holds ISCC.exe. The user then has to pick the file
            // with the ISCC button.
            this.lbl_InnoPath.Text = GetInnoSetupExePath();
            this.CenterToScreen();


            //设置最大化窗口
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Runs after the constructor, once the form is first displayed, and wires the login result
        /// and the build copy into the shared fields.
        /// </summary>
        private void PublishApp_Shown(object sender, EventArgs e)
        {
            //输入账户密码
            AccountInputFrm loginFrm = new AccountInputFrm();
            if (loginFrm.ShowDialog() == DialogResult.OK)
            {
                this.curLoginParam = loginFrm.loginparam;

            }
            else
            {
                // Execution continues after this, so the temporary folder below is still wiped and
                // refilled.
                this.DialogResult = DialogResult.Cancel;
            }
            // The temporary folder is wiped and refilled from the running build every time the
            // form is shown. The file list is built only if the copy succeeds; otherwise the grid
            // stays empty.
            this.localPublishTmpFolder = Path.Combine(SysSettingBll.g_PelrozoPublishRootPath, "好分数辅导");
            FileHelper.DeleteDir(localPublishTmpFolder, false);
            if (FileHelper.CopyToNewFolder(SysSettingBll.g_PelrozoRunningRootPath, localPublishTmpFolder, true, new List<string>() { ".dll",".exe",".wav",".mp3",".config" }))
            {
                // The temporary folder is passed both as the folder to scan and as the second
                // argument.
                uplateFileMetaList = CheckAutoUpdateBll.GetAllFileInfoList(localPublishTmpFolder, localPublishTmpFolder);
            }
            AddUpdateFileInfoListToDg(this.uplateFileMetaList);
        }
        /// <summary>
        /// Called both on Shown with the whole list and after generation with just the new exe and
        /// zip entries.
        /// </summary>
        public void AddUpdateFileInfoListToDg(List<UpdateFileInfo> infolist)
        {
            // Rows are appended, never replaced, so calling this twice with the same list
            // duplicates the rows.
            if (infolist == null || infolist.Count == 0) return;
            // Layout is suspended so adding many rows does not relayout the grid after each one.
            this.dgv_ManangerFiles.SuspendLayout();
            for (int i = 0; i < infolist.Count; i++)
            {
                var data = infolist[i];
                int rownum = this.dgv_ManangerFiles.Rows.Add();
                UpdateTargetDgRow(this.dgv_ManangerFiles.Rows[rownum], data);
            }
            this.dgv_ManangerFiles.ResumeLayout();
        }

        /// <summary>
        /// Cells are looked up by the column Name values set in InitializeComponent, so renaming a
        /// column there breaks these lookups. A null row or null metadata leaves the row blank.
        /// </summary>
        private void UpdateTargetDgRow(DataGridViewRow dgrow, UpdateFileInfo filemeta)
        {
            if (dgrow != null && filemeta != null)
            {
               
                dgrow.Cells["filename"].Value = filemeta.filename;
                dgrow.Cells["folderrule"].Value = filemeta.folderrule;
                dgrow.Cells["md5val"].Value= filemeta.md5;
                dgrow.Cells["filesize"].Value = filemeta.filesize.ToString();
                // The hidden "data" column keeps the UpdateFileInfo object itself alongside the
                // displayed text.
                dgrow.Cells["data"].Value = filemeta;
            }
        }
      #endregion


      /// <summary>
      /// Checks run in order: the exe is present, the remark is not empty, and the version is newer
      /// than the live one. Only then is the button disabled, the JSON written and the upload
      /// started. Each early return leaves the button enabled.
      /// </summary>
      private void btn_Publish_Click(object sender, EventArgs e)
        {
            // The setup exe only enters the list after "生成exe跟zip" succeeds, so that step must run
            // first.
            if (this.uplateFileMetaList.Exists(p => p.filename == this.ExeFileName) == false)
            {
                FrmAlert nfrm = new FrmAlert(AlertType.Toast, "发版报错", "没有找到需要的exe文件.", "", "");
                nfrm.ShowDialog();
                this.btn_Publish.Enabled = true;
                return;
            }

            // IsNullOrEmpty lets a remark made only of spaces or newlines through.
            if (string.IsNullOrEmpty(tb_PulishDetaiInfo.Text))
            {
                MessageBox.Show("包更新的内容不能为空!"); return;
            }
            curReleaseInfo = new RealseInfo();
            curReleaseInfo.remark = tb_PulishDetaiInfo.Text;
            curReleaseInfo.isForce = cb_ForceUpdate.Checked;
            curReleaseInfo.isWindowPopup = cb_ShowRemark.Checked;
            curReleaseInfo.versionName = this.CurPostVersionName;
            curReleaseInfo.versionNum = this.CurAppVersionNum.ToString();
         
            if (Global.IsTestEnv())
            {
                curReleaseInfo.SetEnv(PublishEnv.Test);
            }
            else
            {
                curReleaseInfo.SetEnv(PublishEnv.Pro);
            }
            
            // This object is what gets serialized into hfsfdupdate.json. It carries the force
            // flag, the remark text, the file list and both version forms.
            LaststVersionData newversionData = new LaststVersionData();
            newversionData.forceUpgrade = cb_ForceUpdate.Checked;
            newversionData.copy = tb_PulishDetaiInfo.Text;
            // This is the same list object, so the exe and zip entries added during generation are
            // included, marked isNeedDownLoad = false.
            newversionData.filemetas = this.uplateFileMetaList;
            // Built the same way as CurAppVersion and CurAppVersionNum, so the JSON and the posted
            // package carry matching versions.
            newversionData.versionStr = YxFudao_PC.UtilityHelper.Utility.GetAppVersion().ToString();
            newversionData.version = YxFudao_PC.UtilityHelper.Utility.CalcuteVersionNumber(newversionData.versionStr).ToString();
            
            // Refuses a version equal to or lower than the live one. Comparing the numeric form
            // avoids string ordering, where "1.10" would sort before "1.9".
            if (Global.laststVersion.VersionNum >= newversionData.VersionNum)
            {
                FrmAlert nfrm = new FrmAlert(AlertType.Toast, "发版报错", "当前要发布的版本号小于或等于线上发布的版本，请更新版本再试", "", "");
                nfrm.ShowDialog();
                this.btn_Publish.Enabled = true;
                return;
            }

            // Disabled here so the upload cannot be started twice. It is enabled again in the
            // finish handler's success and registration-failure paths.
            this.btn_Publish.Enabled = false;
            //先上传json 
            var metafile = new UploadFileMeta();
            metafile.fileLocalFullPath = Path.Combine(this.localPublishTmpFolder, "hfsfdupdate.json");
            // The key combines the root key with the dotted version, for example "<root
            // key>3.1.0/hfsfdupdate.json".
            metafile.filefullkey = SysSettingBll.g_PublishFileRootKey + this.CurAppVersion + "/hfsfdupdate.json"; ;
            
            metafile.filename = "hfsfdupdate.json";
            // The JSON file is written to disk before the upload list is built, because the
            // uploader reads from fileLocalFullPath.
            JsonHelper.SerializeObjectToJsonFile(newversionData, metafile.fileLocalFullPath);

            // The JSON entry is appended after the file entries. With 40 build files plus the exe
            // and zip, metalist.Count is 43, and that is the count the finish handler needs.
            List<UploadFileMeta> metalist = GenerateUploadFileMetaList(newversionData.filemetas);
            metalist.Add(metafile);
            UploadFilesHelper up = new UploadFilesHelper(metalist);

            // Shared by both handlers below. Only the success callback increments it, and the
            // finish handler compares it with metalist.Count.
            int finishnum = 0;
            // Shows the progress panel at "0/<count>" before any upload starts.
            this.UpdateProgress(0,metalist.Count, true);
            // Runs once the uploader reports all tasks done. The package is registered only when
            // every file in metalist uploaded successfully, because finishnum counts only
            // successful uploads.
            up.dlg_AllTaskFinished += () =>
            {
                if (finishnum == metalist.Count)
                {
                    // This must run before the list is cleared below, since PostPublishInfo looks
                    // up the exe and zip entries in uplateFileMetaList.
                    if (this.PostPublishInfo() == false)
                    {
                        // Hides the progress panel. The temporary and app folders and the file
                        // list are kept, so the publish can be tried again.
                        this.UpdateProgress(finishnum, metalist.Count, false);
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new MethodInvoker(() => { this.btn_Publish.Enabled = true; }));
                        }
                        else
                        {
                            this.btn_Publish.Enabled = true;
                        }
                        return;
                    }
                    // Hides the progress panel while keeping the final count in the label.
                    this.UpdateProgress(finishnum, metalist.Count, false);
                    // Control changes must run on the UI thread, so the handler marshals when
                    // raised from the upload thread. Folder cleanup and the list reset happen only
                    // inside the marshalled branch.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(() => {
                            this.btn_Publish.Enabled = true;

                            FileHelper.DeleteDir(this.ISSAppFolder, false);
                            FileHelper.DeleteDir(this.localPublishTmpFolder, false);
                            this.uplateFileMetaList.Clear();

                            MessageBox.Show(string.Format("版本{0} 发布成功，一共{1}个文件", newversionData.versionStr, metalist.Count));
                        }));
                    }
                    else
                    {
                        // In this branch the button is re-enabled, but the folders and list are
                        // not cleared and no success message is shown.
                        this.btn_Publish.Enabled = true;
                    }
                }
                else
                {
                    // Reports how many uploads did not succeed. For example, 43 entries with 41
                    // successes shows 2. The folders and list are kept.
                    MessageBox.Show(string.Format("版本{0} 包提交失败，一共{1}个文件未传成功!", newversionData.versionStr, (metalist.Count - finishnum)));
                }
                
            };
            up.dlg_OneTaskFinished += (s) =>
            {
                // Only successful UploadFileMeta results move the counter and the bar forward. A
                // failed file leaves finishnum short, which sends the finish handler to its
                // failure message.
                if (s.GetType() == typeof(UploadFileMeta))
                {
                    UploadFileMeta meta = (UploadFileMeta)s;
                    if (meta.uploadResult==true)
                    {
                        finishnum++;
                        this.UpdateProgress(finishnum, metalist.Count, true);
                    }
                }
            
            };
            
            // Both handlers are attached before Start, so completions raised by the uploader reach
            // them.
            up.Start(null, 0);
        }

        /// <summary>
        /// Finds the exe and zip entries by their generated names and sends their storage keys, the
        /// zip MD5, both version forms, the uploader name and the platform "windows". It returns
        /// false both when an entry is missing and when the service rejects the post; only the
        /// rejection shows an alert.
        /// </summary>
        private bool PostPublishInfo() {
            var exemeta = this.uplateFileMetaList.Find(p => p.filename == this.ExeFileName);
            var zipmeta = this.uplateFileMetaList.Find(p => p.filename == this.ZipFileName);
            // Returns false without any message when either the exe or the zip entry is missing.
            if (exemeta == null || zipmeta == null) return false;
            PackageAppInfo pinfo = new PackageAppInfo();
            // The package is always registered with PublishEnv.Pro, whatever Global.IsTestEnv()
            // returns.
            pinfo.SetEnv(PublishEnv.Pro);
            pinfo.exePath = exemeta.filekey;
            pinfo.zipPath = zipmeta.filekey;
            pinfo.zipMD5 = zipmeta.md5;
            pinfo.versionNum = this.CurAppVersionNum.ToString();
            pinfo.versionName = this.CurPostVersionName;
            pinfo.uploader = curLoginParam.userName;
            pinfo.platform = "windows";
            // Filled by PostPackage through ref with the service's description, which the failure
            // alert shows.
            string resuldesc = "";
            var resulst =  CheckAutoUpdateBll.PostPackage(pinfo,ref resuldesc);
            if (resulst == false)
            {
                FrmAlert nfrm = new FrmAlert(AlertType.Toast, "提交失败", resuldesc, "", "");
                nfrm.ShowDialog();
               return false;
            }
            return true;
        }

        /// <summary>
        /// Needs localPublishTmpFolder to be filled on Shown. It finds the .iss script, stages the
        /// app folder, runs ISCC, and only if the expected exe appears zips the app folder and
        /// appends both entries to the list and the grid.
        /// </summary>
        private void btn_GenenralSetupexe_Click(object sender, EventArgs e)
        {
            // The label text is used as the ISCC path. It can be "" from the PATH search or from a
            // rejected pick.
            if (!File.Exists(this.lbl_InnoPath.Text))
            {
                FrmAlert nfrm = new FrmAlert(AlertType.Toast, "生成exe报错", string.Format("文件{0}不存在",this.lbl_InnoPath.Text), "", "");
                nfrm.ShowDialog();
                return;
            }
            DirectoryInfo parent = new DirectoryInfo(SysSettingBll.g_PelrozoRunningRootPath);
          
            // The script is expected at <running root>/../../package. Parent is null when the
            // running root sits within two levels of the drive root, and that throws here.
            var issfilepath = Path.Combine(parent.Parent.Parent.FullName,"package", "valvador-pro.iss");
          
            if (!File.Exists(issfilepath))
            {
                // Falls back to asking the user for a script when the default one is not found.
                // Cancelling ends generation before anything is copied.
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.Filter = "ISS|*.iss";
                fileDialog.Multiselect = false;
                if (fileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                if (fileDialog.FileNames.Length == 0) return;
                var selfile = fileDialog.FileNames[0];
                issfilepath = selfile;
            }

            // The "app" folder is created and then emptied, so files from an earlier build cannot
            // end up in the installer or the zip.
            this.ISSAppFolder = Path.Combine(Path.GetDirectoryName(issfilepath), "app");
            FileHelper.CreateDir(this.ISSAppFolder);
            FileHelper.DeleteDir(this.ISSAppFolder, false);
            // The staging copy comes from the temporary folder, not straight from the running
            // build.
            FileHelper.CopyToNewFolder(this.localPublishTmpFolder, this.ISSAppFolder, false,new List<string> { ".vshost."});
            
            //ISCC.exe /O"C:/New/" /F"valvador-win-V3.1.0-setup" "E:/Project/hfsfd/Quanovo_Web_Pro/package/valvador-pro.iss"
            string arg = string.Format("/o\"{0}\" /F\"{1}\" \"{2}\" ", YxFudao_PC.UtilityHelper.SysSettingBll.g_PelrozoPublishRootPath, this.ExeFileName.Replace(".exe",""),
                issfilepath);
           
      
            ProcessStartInfo startInfo = new ProcessStartInfo();
           
            startInfo.FileName = this.lbl_InnoPath.Text;
            startInfo.Arguments = arg;
            Process pro = Process.Start(startInfo);//启动程序   
            // This blocks the UI thread until ISCC exits. Success is judged only by whether the
            // expected exe exists afterwards.
            pro.WaitForExit();
            var exepath = Path.Combine(YxFudao_PC.UtilityHelper.SysSettingBll.g_PelrozoPublishRootPath, this.ExeFileName);
            if (File.Exists(exepath)) {
                // Metadata is taken relative to the publish root, where ISCC and the zip step
                // write.
                var exefileinfo = CheckAutoUpdateBll.GetUpdateFileMeta(exepath, YxFudao_PC.UtilityHelper.SysSettingBll.g_PelrozoPublishRootPath);
                // Both generated entries are flagged isNeedDownLoad = false, and the flag is
                // carried into hfsfdupdate.json along with the list.
                exefileinfo.isNeedDownLoad = false;
                this.uplateFileMetaList.Add(exefileinfo);
                var zippath = Path.Combine(YxFudao_PC.UtilityHelper.SysSettingBll.g_PelrozoPublishRootPath, this.ZipFileName);
                // The zip packs the same "app" folder that the installer was built from.
                Compress.ZipFiles(this.ISSAppFolder, zippath);
                var zipfilemeta = CheckAutoUpdateBll.GetUpdateFileMeta(zippath, YxFudao_PC.UtilityHelper.SysSettingBll.g_PelrozoPublishRootPath);
                zipfilemeta.isNeedDownLoad = false;
                this.uplateFileMetaList.Add(zipfilemeta);
                List<UpdateFileInfo> newinfo = new List<UpdateFileInfo>();
                // Adds rows only for the two new entries, because the grid already holds the build
                // files.
                AddUpdateFileInfoListToDg(new List<UpdateFileInfo>() { exefileinfo, zipfilemeta});

            }
            // Opens the output folder in Explorer whether or not the build produced the exe.
            Process.Start(YxFudao_PC.UtilityHelper.SysSettingBll.g_PelrozoPublishRootPath);
        }

        /// <summary>
        /// Converts each UpdateFileInfo into an upload task that reuses its storage key, local path
        /// and name. A null or empty input yields an empty list.
        /// </summary>
        private List<UploadFileMeta> GenerateUploadFileMetaList(List<UpdateFileInfo> fileinfo) 
        {
            List<UploadFileMeta> result = new List<UploadFileMeta>();
            if (fileinfo == null || fileinfo.Count == 0) return result;
            fileinfo.ForEach(p=> {
               var item = new UploadFileMeta();
                item.filefullkey = p.filekey;
                item.fileLocalFullPath = p.localFullPath;
                item.filename = p.filename;
                // The key prefix is the file key with the trailing file name removed. For example,
                // "root/3.1.0/a/x.dll" with "x.dll" gives "root/3.1.0/a/". A key shorter than the
                // name throws ArgumentOutOfRangeException.
                item.keyPrex = p.filekey.Substring(0, p.filekey.Length - p.filename.Length);
                // Each task starts with no retries used and a limit of 3.
                item.maxRetryTime = 3;
                item.retryTime = 0;
                result.Add(item);
           });
            return result;
        }

        /// <summary>
        /// Marshals itself onto the UI thread with Invoke, then advances the bar by one Step
        /// without going past Maximum.
        /// </summary>
        private void UpdateProgressAddOneStep()
        {
            MethodInvoker mi = null;
            if (this.InvokeRequired)
            {
                if(mi == null) mi = () => { UpdateProgressAddOneStep();};
                this.Invoke(mi);
            }
            else
            {
                // Does nothing while the progress panel is hidden.
                if (!this.flp_progress.Visible) return;
                var curIndex = this.pgb_progress.Value;
                var total = this.pgb_progress.Maximum;
                // Clamps at Maximum. With Value 9, Step 1 and Maximum 10 the bar reaches 10, and
                // from 10 it stays at 10.
                if (curIndex + this.pgb_progress.Step <= total)
                {
                    this.pgb_progress.Value += this.pgb_progress.Step;
                }
                else
                {
                    this.pgb_progress.Value = total;
                }
                // The label shows the value from before the step. For example, Value 4 with Step 1
                // out of 10 moves the bar to 5 but shows "4/10".
                this.lbl_progress.Text = string.Format("{0}/{1}", curIndex, total);
            }
        }
        /// <summary>
        /// Sets the panel's visibility, Maximum and a Step of 1, then places the bar at cnt. The
        /// finish handler passes false to hide the panel.
        /// </summary>
        private void UpdateProgress(int cnt, int total, bool isvisible = true)
        {
            MethodInvoker mi = null;
            if (this.InvokeRequired)
            {
                // Re-enters itself on the UI thread. Invoke blocks the upload thread until the
                // update is done.
                if (mi == null) mi = () => { UpdateProgress(cnt, total, isvisible); };
                this.Invoke(mi);
            }
            else
            {
                this.flp_progress.Visible = isvisible;
                this.pgb_progress.Maximum = total;
                this.pgb_progress.Step = 1;
                // The value is clamped because ProgressBar.Value above Maximum throws
                // ArgumentOutOfRangeException.
                if (cnt <= total)
                {
                    this.pgb_progress.Value = cnt;
                }
                else
                {
                    this.pgb_progress.Value = total;
                }
                // The label shows the unclamped count, so cnt 12 with total 10 puts the bar at 10
                // but shows "12/10".
                this.lbl_progress.Text = string.Format("{0}/{1}", cnt, total);
            }
        }

        /// <summary>
        /// Lets the user pick ISCC.exe when the PATH search found nothing or found the wrong copy.
        /// </summary>
        private void btn_chooseInno_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "ISCC|*.exe";
            fileDialog.Multiselect = false;
            if (fileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (fileDialog.FileNames.Length == 0) return;
            // Only a file named exactly "ISCC.exe" is accepted, and the comparison is
            // case-sensitive. Any other choice clears the path, so generation then reports the
            // file as missing.
            if (Path.GetFileName( fileDialog.FileNames[0]) != "ISCC.exe")
            {
                FrmAlert nfrm = new FrmAlert(AlertType.Toast, "文件有误", "请选择ISCC文件", "", "");
                nfrm.ShowDialog();
                this.lbl_InnoPath.Text = "";
            }
            else this.lbl_InnoPath.Text = fileDialog.FileNames[0];
        }

        private string GetInnoSetupExePath()
        {
            // Looks only in PATH entries containing "Inno" and returns "" when none holds
            // ISCC.exe.
            string envrpath = System.Environment.GetEnvironmentVariable("Path");
            // Splits on ';' and drops empty entries, so a trailing ';' or a doubled ';;' adds
            // nothing.
            var pathes = envrpath.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string path in pathes)
            {
                // Contains is case-sensitive, so a folder spelled "inno" in PATH is skipped.
                if (path.Contains("Inno"))
                {
                    string innoCheckPath = Path.Combine(path, "ISCC.exe");
                    if (File.Exists(innoCheckPath))
                    {
                        return innoCheckPath;
                    }
                }
            }
            return "";
        }

        #region 窗体设计

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with five columns whose Name values UpdateTargetDgRow relies on, one of
        /// them the hidden "data" column. It also builds the bottom panel with the buttons,
        /// checkboxes and the progress strip, which starts hidden. Force update starts unchecked
        /// and show remark starts checked. The placeholder label texts are replaced in the
        /// constructor, and the Shown handler is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv_ManangerFiles = new CCWin.SkinControl.SkinDataGridView();
            this.filename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.folderrule = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.md5val = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filesize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.btn_chooseInno = new CCWin.SkinControl.SkinButton();
            this.lbl_InnoPath = new System.Windows.Forms.Label();
            this.cb_ShowRemark = new System.Windows.Forms.CheckBox();
            this.btn_GenenralSetupexe = new CCWin.SkinControl.SkinButton();
            this.cb_ForceUpdate = new System.Windows.Forms.CheckBox();
            this.lbl_Version = new System.Windows.Forms.Label();
            this.tb_PulishDetaiInfo = new CCWin.SkinControl.SkinWaterTextBox();
            this.btn_Publish = new CCWin.SkinControl.SkinButton();
            this.flp_progress = new System.Windows.Forms.FlowLayoutPanel();
            this.pgb_progress = new System.Windows.Forms.ProgressBar();
            this.lbl_progress = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ManangerFiles)).BeginInit();
            this.panel_Bottom.SuspendLayout();
            this.flp_progress.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv_ManangerFiles
            // 
            this.dgv_ManangerFiles.AllowUserToAddRows = false;
            this.dgv_ManangerFiles.AllowUserToResizeColumns = false;
            this.dgv_ManangerFiles.AllowUserToResizeRows = false;
            this.dgv_ManangerFiles.AlternatingCellBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.dgv_ManangerFiles.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_ManangerFiles.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv_ManangerFiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_ManangerFiles.ColumnFont = null;
            this.dgv_ManangerFiles.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(246)))), ((int)(((byte)(239)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_ManangerFiles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_ManangerFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_ManangerFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.filename,
            this.folderrule,
            this.md5val,
            this.filesize,
            this.data});
            this.dgv_ManangerFiles.ColumnSelectForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(188)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_ManangerFiles.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_ManangerFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_ManangerFiles.EnableHeadersVisualStyles = false;
            this.dgv_ManangerFiles.Font = new System.Drawing.Font("宋体", 12F);
            this.dgv_ManangerFiles.GridColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.dgv_ManangerFiles.HeadFont = new System.Drawing.Font("宋体", 12F);
            this.dgv_ManangerFiles.HeadSelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgv_ManangerFiles.Location = new System.Drawing.Point(4, 28);
            this.dgv_ManangerFiles.Name = "dgv_ManangerFiles";
            this.dgv_ManangerFiles.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgv_ManangerFiles.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgv_ManangerFiles.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_ManangerFiles.RowTemplate.Height = 23;
            this.dgv_ManangerFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_ManangerFiles.Size = new System.Drawing.Size(622, 199);
            this.dgv_ManangerFiles.TabIndex = 4;
            this.dgv_ManangerFiles.TitleBack = null;
            this.dgv_ManangerFiles.TitleBackColorBegin = System.Drawing.Color.White;
            this.dgv_ManangerFiles.TitleBackColorEnd = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(196)))), ((int)(((byte)(242)))));
            // 
            // filename
            // 
            this.filename.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.filename.Frozen = true;
            this.filename.HeaderText = "文件名";
            this.filename.Name = "filename";
            this.filename.ReadOnly = true;
            this.filename.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.filename.Width = 80;
            // 
            // folderrule
            // 
            this.folderrule.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.folderrule.HeaderText = "相对路径";
            this.folderrule.Name = "folderrule";
            this.folderrule.ReadOnly = true;
            this.folderrule.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // md5val
            // 
            this.md5val.HeaderText = "md5";
            this.md5val.Name = "md5val";
            this.md5val.ReadOnly = true;
            this.md5val.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // filesize
            // 
            this.filesize.HeaderText = "文件大小";
            this.filesize.Name = "filesize";
            this.filesize.ReadOnly = true;
            // 
            // data
            // 
            this.data.HeaderText = "数据";
            this.data.Name = "data";
            this.data.ReadOnly = true;
            this.data.Visible = false;
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Controls.Add(this.btn_chooseInno);
            this.panel_Bottom.Controls.Add(this.lbl_InnoPath);
            this.panel_Bottom.Controls.Add(this.cb_ShowRemark);
            this.panel_Bottom.Controls.Add(this.btn_GenenralSetupexe);
            this.panel_Bottom.Controls.Add(this.cb_ForceUpdate);
            this.panel_Bottom.Controls.Add(this.lbl_Version);
            this.panel_Bottom.Controls.Add(this.tb_PulishDetaiInfo);
            this.panel_Bottom.Controls.Add(this.btn_Publish);
            this.panel_Bottom.Controls.Add(this.flp_progress);
            this.panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Bottom.Location = new System.Drawing.Point(4, 227);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new System.Drawing.Size(622, 170);
            this.panel_Bottom.TabIndex = 5;
            // 
            // btn_chooseInno
            // 
            this.btn_chooseInno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_chooseInno.BackColor = System.Drawing.Color.Transparent;
            this.btn_chooseInno.BaseColor = System.Drawing.Color.White;
            this.btn_chooseInno.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(195)))), ((int)(((byte)(245)))));
            this.btn_chooseInno.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_chooseInno.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_chooseInno.DownBack = null;
            this.btn_chooseInno.DownBaseColor = System.Drawing.Color.WhiteSmoke;
            this.btn_chooseInno.FadeGlow = false;
            this.btn_chooseInno.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_chooseInno.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(195)))), ((int)(((byte)(245)))));
            this.btn_chooseInno.GlowColor = System.Drawing.Color.DodgerBlue;
            this.btn_chooseInno.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_chooseInno.IsDrawGlass = false;
            this.btn_chooseInno.Location = new System.Drawing.Point(577, 30);
            this.btn_chooseInno.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.btn_chooseInno.MouseBack = null;
            this.btn_chooseInno.MouseBaseColor = System.Drawing.Color.WhiteSmoke;
            this.btn_chooseInno.Name = "btn_chooseInno";
            this.btn_chooseInno.NormlBack = null;
            this.btn_chooseInno.Radius = 4;
            this.btn_chooseInno.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_chooseInno.Size = new System.Drawing.Size(45, 27);
            this.btn_chooseInno.TabIndex = 1026;
            this.btn_chooseInno.TabStop = false;
            this.btn_chooseInno.Text = "ISCC";
            this.btn_chooseInno.UseVisualStyleBackColor = false;
            this.btn_chooseInno.Click += new System.EventHandler(this.btn_chooseInno_Click);
            // 
            // lbl_InnoPath
            // 
            this.lbl_InnoPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_InnoPath.Location = new System.Drawing.Point(157, 38);
            this.lbl_InnoPath.Name = "lbl_InnoPath";
            this.lbl_InnoPath.Size = new System.Drawing.Size(417, 12);
            this.lbl_InnoPath.TabIndex = 1025;
            this.lbl_InnoPath.Text = "ssss";
            // 
            // cb_ShowRemark
            // 
            this.cb_ShowRemark.AutoSize = true;
            this.cb_ShowRemark.Checked = true;
            this.cb_ShowRemark.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_ShowRemark.Location = new System.Drawing.Point(261, 144);
            this.cb_ShowRemark.Name = "cb_ShowRemark";
            this.cb_ShowRemark.Size = new System.Drawing.Size(96, 16);
            this.cb_ShowRemark.TabIndex = 1024;
            this.cb_ShowRemark.Text = "是否显示更新";
            this.cb_ShowRemark.UseVisualStyleBackColor = true;
            // 
            // btn_GenenralSetupexe
            // 
            this.btn_GenenralSetupexe.BackColor = System.Drawing.Color.Transparent;
            this.btn_GenenralSetupexe.BaseColor = System.Drawing.Color.White;
            this.btn_GenenralSetupexe.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(195)))), ((int)(((byte)(245)))));
            this.btn_GenenralSetupexe.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_GenenralSetupexe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_GenenralSetupexe.DownBack = null;
            this.btn_GenenralSetupexe.DownBaseColor = System.Drawing.Color.WhiteSmoke;
            this.btn_GenenralSetupexe.FadeGlow = false;
            this.btn_GenenralSetupexe.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_GenenralSetupexe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(195)))), ((int)(((byte)(245)))));
            this.btn_GenenralSetupexe.GlowColor = System.Drawing.Color.DodgerBlue;
            this.btn_GenenralSetupexe.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_GenenralSetupexe.IsDrawGlass = false;
            this.btn_GenenralSetupexe.Location = new System.Drawing.Point(10, 60);
            this.btn_GenenralSetupexe.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.btn_GenenralSetupexe.MouseBack = null;
            this.btn_GenenralSetupexe.MouseBaseColor = System.Drawing.Color.WhiteSmoke;
            this.btn_GenenralSetupexe.Name = "btn_GenenralSetupexe";
            this.btn_GenenralSetupexe.NormlBack = null;
            this.btn_GenenralSetupexe.Radius = 4;
            this.btn_GenenralSetupexe.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_GenenralSetupexe.Size = new System.Drawing.Size(120, 43);
            this.btn_GenenralSetupexe.TabIndex = 1023;
            this.btn_GenenralSetupexe.TabStop = false;
            this.btn_GenenralSetupexe.Text = "生成exe跟zip";
            this.btn_GenenralSetupexe.UseVisualStyleBackColor = false;
            this.btn_GenenralSetupexe.Click += new System.EventHandler(this.btn_GenenralSetupexe_Click);
            // 
            // cb_ForceUpdate
            // 
            this.cb_ForceUpdate.AutoSize = true;
            this.cb_ForceUpdate.Location = new System.Drawing.Point(159, 144);
            this.cb_ForceUpdate.Name = "cb_ForceUpdate";
            this.cb_ForceUpdate.Size = new System.Drawing.Size(96, 16);
            this.cb_ForceUpdate.TabIndex = 1022;
            this.cb_ForceUpdate.Text = "是否强制更新";
            this.cb_ForceUpdate.UseVisualStyleBackColor = true;
            // 
            // lbl_Version
            // 
            this.lbl_Version.AutoSize = true;
            this.lbl_Version.Location = new System.Drawing.Point(47, 38);
            this.lbl_Version.Name = "lbl_Version";
            this.lbl_Version.Size = new System.Drawing.Size(47, 12);
            this.lbl_Version.TabIndex = 1021;
            this.lbl_Version.Text = "1.5.6.0";
            // 
            // tb_PulishDetaiInfo
            // 
            this.tb_PulishDetaiInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_PulishDetaiInfo.Location = new System.Drawing.Point(159, 60);
            this.tb_PulishDetaiInfo.Multiline = true;
            this.tb_PulishDetaiInfo.Name = "tb_PulishDetaiInfo";
            this.tb_PulishDetaiInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_PulishDetaiInfo.Size = new System.Drawing.Size(456, 75);
            this.tb_PulishDetaiInfo.TabIndex = 1020;
            this.tb_PulishDetaiInfo.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.tb_PulishDetaiInfo.WaterText = "";
            // 
            // btn_Publish
            // 
            this.btn_Publish.BackColor = System.Drawing.Color.Transparent;
            this.btn_Publish.BaseColor = System.Drawing.Color.White;
            this.btn_Publish.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(195)))), ((int)(((byte)(245)))));
            this.btn_Publish.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_Publish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Publish.DownBack = null;
            this.btn_Publish.DownBaseColor = System.Drawing.Color.WhiteSmoke;
            this.btn_Publish.FadeGlow = false;
            this.btn_Publish.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Publish.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(195)))), ((int)(((byte)(245)))));
            this.btn_Publish.GlowColor = System.Drawing.Color.DodgerBlue;
            this.btn_Publish.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_Publish.IsDrawGlass = false;
            this.btn_Publish.Location = new System.Drawing.Point(10, 117);
            this.btn_Publish.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.btn_Publish.MouseBack = null;
            this.btn_Publish.MouseBaseColor = System.Drawing.Color.WhiteSmoke;
            this.btn_Publish.Name = "btn_Publish";
            this.btn_Publish.NormlBack = null;
            this.btn_Publish.Radius = 4;
            this.btn_Publish.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_Publish.Size = new System.Drawing.Size(120, 43);
            this.btn_Publish.TabIndex = 1019;
            this.btn_Publish.TabStop = false;
            this.btn_Publish.Text = "发布当前版本";
            this.btn_Publish.UseVisualStyleBackColor = false;
            this.btn_Publish.Click += new System.EventHandler(this.btn_Publish_Click);
            // 
            // flp_progress
            // 
            this.flp_progress.Controls.Add(this.pgb_progress);
            this.flp_progress.Controls.Add(this.lbl_progress);
            this.flp_progress.Dock = System.Windows.Forms.DockStyle.Top;
            this.flp_progress.Location = new System.Drawing.Point(0, 0);
            this.flp_progress.Name = "flp_progress";
            this.flp_progress.Size = new System.Drawing.Size(622, 27);
            this.flp_progress.TabIndex = 4;
            this.flp_progress.Visible = false;
            // 
            // pgb_progress
            // 
            this.pgb_progress.Location = new System.Drawing.Point(10, 10);
            this.pgb_progress.Margin = new System.Windows.Forms.Padding(10, 10, 3, 3);
            this.pgb_progress.Name = "pgb_progress";
            this.pgb_progress.Size = new System.Drawing.Size(564, 12);
            this.pgb_progress.TabIndex = 2;
            // 
            // lbl_progress
            // 
            this.lbl_progress.AutoSize = true;
            this.lbl_progress.Location = new System.Drawing.Point(580, 10);
            this.lbl_progress.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.lbl_progress.Name = "lbl_progress";
            this.lbl_progress.Size = new System.Drawing.Size(23, 12);
            this.lbl_progress.TabIndex = 3;
            this.lbl_progress.Text = "0/0";
            // 
            // PublishApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 401);
            this.Controls.Add(this.dgv_ManangerFiles);
            this.Controls.Add(this.panel_Bottom);
            this.Name = "PublishApp";
            this.Text = "版本发布";
            this.Shown += new System.EventHandler(this.PublishApp_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ManangerFiles)).EndInit();
            this.panel_Bottom.ResumeLayout(false);
            this.panel_Bottom.PerformLayout();
            this.flp_progress.ResumeLayout(false);
            this.flp_progress.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
