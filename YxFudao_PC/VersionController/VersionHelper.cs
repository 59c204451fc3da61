/*
 * Drives the in-app upgrade. It asks HfsfdRtcApi for version data and reports through callbacks
 * whether an upgrade is forced, optional or not needed. Once the user confirms in FrmUpgrade, it
 * downloads and unzips the package, writes the updater's argument file, launches Updateservice.exe
 * and exits. The URL and version from the last upgrade answer are kept in fields, so
 * ShowUpgradeFrm does nothing until a check has stored a URL. An ini file keyed by version records
 * upgrade state across runs, so the first start after an upgrade is counted once.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using TalveLix;
using TalveLix.Cache;
using TalveLix.Log;
using FenvaTix.Core.CoreApi;
using FenvaTix.Core;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.View;
using YxFudao_PC.SynerelApi;

namespace YxFudao_PC.VersionController
{
    public class VersionHelper
    {
        #region 静态变量与方法

        private static readonly object lockObj = new object();

        private static VersionHelper instance;

        public static VersionHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lockObj)
                    {
                        // The second null test inside the lock stops two threads that both passed
                        // the first test from each building an instance and loading the config
                        // twice.
                        if (instance == null)
                        {
                            instance = new VersionHelper();
                        }
                    }
                }

                return instance;
            }
        }

        #endregion

        #region 临时变量
        /// <summary>
        /// Set only after a download and unzip succeed, as "&lt;unzip folder&gt;;&lt;running
        /// folder&gt;". StartUpNewVerison treats an empty value as a failed update.
        /// </summary>
        private string profileArgs = string.Empty;
        /// <summary>
        /// Path of updateargs.txt in the update root, where profileArgs is written as the single
        /// line.
        /// </summary>
        private string profilePath = string.Empty;
        /// <summary>
        /// Target version from the last upgrade answer. SetUpgradeEvent builds its ini key from it.
        /// </summary>
        private string newAppVersion = string.Empty;
        #endregion
        /// <summary>
        /// 新版本客户端下载地址
        /// </summary>
        private string newVersionUrl = string.Empty;

        // 测试升级
        private string testVersionUrl = "http://updates.example/client-pc/publish/pro/2.1.86.1/client-win-V2.1.86.1-pro.zip?AccessKeyId=<ACCESS_KEY_ID>&Expires=<EXPIRES>&Signature=<SIGNATURE>";

        /// <summary>
        /// 主界面线程
        /// </summary>
        private Control mainUiThread;

        /// <summary>
        /// 升级标识配置
        /// </summary>
        private Kernel32KVCache versionUpgradeConfig;

        /// <summary>
        /// Cached InnerNewVersion and InnerOldVersion settings. An empty value makes the next
        /// property access reread the setting.
        /// </summary>
        private string innerNewVersion = string.Empty;
        private string innerOldVersion = string.Empty;

        /// <summary>
        /// Runs on the first Instance access, so the ini cache and both settings are loaded before
        /// any other member can be used.
        /// </summary>
        private VersionHelper() {
            // 初始化版本升级配置文件
            initUpgradeConfig();
            getInnerNewVersion();
            getInnerOldVersion();
        }

        /// <summary>
        /// 设置主线程
        /// </summary>
        /// <param name="control"></param>
        public void SetMainControl(Control control)
        {
            this.mainUiThread = control;
        }

        /// <summary>
        /// 检查版本是否可升级
        /// </summary>
        /// <param name="isAsync"></param>
        /// <param name="upgradeAction">能升级的回调</param>
        /// <param name="failAction">失败回调（请求失败时）</param>
        public void CheckVersion(bool isAsync, Action notUpgradeAction, Action<bool, string> upgradeAction, Action failAction)
        {
            // With isAsync, the request and the callbacks run on a thread-pool thread, not on the
            // caller's thread.
            if (isAsync)
            {
                Task.Run(() =>
                {
                    doCheckVersionSync(notUpgradeAction, upgradeAction, failAction);
                });
            }
            else
            {
                doCheckVersionSync(notUpgradeAction, upgradeAction, failAction);
            }
        }

        /// <summary>
        /// 检查版本是否可升级
        /// </summary>
        /// <param name="notUpgradeAction">不升级时操作</param>
        /// <param name="upgradeAction">是否可升级操作</param>
        /// <param name="failAction">失败时的操作</param>
        private void doCheckVersionSync(Action notUpgradeAction, Action<bool, string> upgradeAction, Action failAction)
        {
            // Exactly one callback runs. failAction runs when the request fails or returns no
            // object, upgradeAction when upgrade is 1, and notUpgradeAction otherwise.
            HfsfdHttpResult finalResult = HfsfdRtcApi.GetVersion();

            if (finalResult.Success() && finalResult.finaleObj != null)
            {
                var data = finalResult.finaleObj as VersionRes;

                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.HfsfdVersionScheme), $"class scheme dispatch success version = {data.version}, upgrade = {data.upgrade}, appVersion = {data.appVersion}");

                // 是否需要升级
                if (data.upgrade == 1)
                {
                    // 升级地址
                    newVersionUrl = data.downloadUrl;
                    newAppVersion = data.appVersion;
                    // 用户是否可选择不升级
                    bool isIgnorable = data.ignore == 0;

                    // The first argument is true exactly when ignore is non-zero. For example,
                    // ignore 0 makes isIgnorable true and passes false.
                    upgradeAction(!isIgnorable, data.upgradeDesc);
                }
                else
                {

                    notUpgradeAction();

                }

            }
            else
            {
                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.HfsfdVersionScheme), $"class scheme dispatch fail，errorCode = {finalResult.code}, msg = {finalResult.msg}");
                failAction();
            }
        }

        /// <summary>
        /// 检查版本是否可升级，以及计划进入课堂
        /// </summary>
        /// <param name="enterClassAction">不升级时进入课堂的操作</param>
        /// <param name="upgradeAction">是否可升级操作</param>
        /// <param name="failAction">失败时的操作</param>
        public void CheckVersion(Action<bool> enterClassAction, Action<bool, string, bool> upgradeAction, Action<string> failAction)
        {
            // 异步
            Task.Run(() =>
            {
                HfsfdHttpResult finalResult = HfsfdRtcApi.GetVersion();

                if (finalResult.Success() && finalResult.finaleObj != null)
                {
                    var data = finalResult.finaleObj as VersionRes;

                    YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.HfsfdVersionScheme), $"class scheme dispatch success version = {data.version}, upgrade = {data.upgrade}, appVersion = {data.appVersion}");

                    // 是否需要升级
                    if (data.upgrade == 1)
                    {
                        // 升级地址
                        newVersionUrl = data.downloadUrl;
                        newAppVersion = data.appVersion;
                        // 用户是否可选择不升级
                        bool isIgnorable = data.ignore == 0;

                        // isC is true when data.version is 1 and is passed as upgradeAction's
                        // third argument.
                        bool isC = data.version == 1;
                        upgradeAction(!isIgnorable, data.upgradeDesc, isC);
                    }
                    else
                    {
                        // Without an upgrade, Global.g_versionPlan picks enterClassAction's flag.
                        // Plan 0 follows the server (version 1 gives true), plan 1 forces true and
                        // plan 2 forces false. Any other plan calls no callback at all.
                        if (Global.g_versionPlan == 0)
                        {
                            enterClassAction(data.version == 1);
                        }
                        else if (Global.g_versionPlan == 1)
                        {
                            enterClassAction(true);
                        }
                        else if (Global.g_versionPlan == 2)
                        {
                            enterClassAction(false);
                        }
                    }
                }
                else
                {
                    YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.HfsfdVersionScheme), $"class scheme dispatch fail，errorCode = {finalResult.code}, msg = {finalResult.msg}");

                    // Negative codes become 9999, so code -1 gives 119999 and code 503 gives
                    // 110503. The number is embedded in the message passed to failAction.
                    int errCode = 110000 + (finalResult.code < 0 ? 9999 : finalResult.code);
                    string errDesc = $"进入课堂失败（{errCode}），请稍后重试";
                    failAction(errDesc);
                }
            });
        }


        /// <summary>
        /// 显示升级窗口
        /// </summary>
        /// <param name="isUpgradImmdiately">是否立即开始升级</param>
        public void ShowUpgradeFrm(bool isUpgradImmdiately = true)
        {
            // Returns silently when no upgrade URL has been stored, or when SetMainControl was not
            // called or the control's handle does not exist yet.
            if (string.IsNullOrEmpty(newVersionUrl))
            {
                return;
            }

            // The URL is copied into a local before the UI hop. The download then uses the value
            // current at this call even if a later check replaces newVersionUrl.
            string downloadUrl = newVersionUrl;

            if (null == mainUiThread || !mainUiThread.IsHandleCreated)
            {
                return;
            }

            // BeginInvoke queues the form on the main control's thread and returns at once, so
            // ShowUpgradeFrm never blocks on the modal dialog.
            mainUiThread.BeginInvoke(new MethodInvoker(() =>
            {
                FrmUpgrade upgradeFrm = new FrmUpgrade();

                // The download runs off the UI thread and reports through the form's progress,
                // finish and error handlers. The target version is marked first, so its next start
                // counts as an in-app upgrade.
                upgradeFrm.upgradeAction = () => {

                    // 点击开始升级后移除版本升级后，完成第一次使用后的提示操作
                    SetUpgradeEvent(newAppVersion);

                    Task.Run(() =>
                    {
                        DownLoadNewVersionPackage(downloadUrl, upgradeFrm.OnUpgradeProcess, upgradeFrm.OnUpgradeFinish, upgradeFrm.onError);
                    });
                };

                // Restart succeeds only after a finished download in this run. Otherwise
                // profileArgs is empty and StartUpNewVerison reports an error.
                upgradeFrm.restartAction = () => {

                    StartUpNewVerison(upgradeFrm.onError);
                };

                if (isUpgradImmdiately)
                {
                    // The form is told to start before ShowDialog blocks this UI callback until
                    // the dialog closes.
                    upgradeFrm.UpgradeImmediately();
                }

                upgradeFrm.ShowDialog();
            }));
        }

        /// <summary>
        /// 下载新客户端
        /// </summary>
        /// <param name="url">需要下载的地址</param>
        /// <param name="processAction">通知下载进度的回调</param>
        /// <param name="processFinish">更新完成的回调 （无论成功或失败，都会调用）</param>
        /// <param name="errorAction">失败通知的回调</param>
        private void DownLoadNewVersionPackage(string url, Action<int, int> processAction, Action processFinish, Action<string> errorAction)
        {
            // Empties the update root first, so no package or argument file from an earlier
            // attempt remains. Each attempt then unzips into a fresh GUID-named folder.
            FileHelper.DeleteDir(SysSettingBll.g_PelrozoUpdateRootPath, false);

            string packagePath = Path.Combine(SysSettingBll.g_PelrozoUpdateRootPath, "pelrozo.zip");

            string tmpUnzipPath = Path.Combine(SysSettingBll.g_PelrozoUpdateRootPath, Guid.NewGuid().ToString());
            FileHelper.CreateDir(tmpUnzipPath);

            try
            {
            HttpWebRequest testHttpRequest = (HttpWebRequest)WebRequest.Create(url);
            HttpWebResponse httpWebResponse = (HttpWebResponse)testHttpRequest.GetResponse();

            long totalLength = httpWebResponse.ContentLength;

            if (null != processAction)
            {
                // processAction receives (total length, bytes so far). This first call reports 0
                // before anything is read. HttpWebResponse gives -1 as the length when the server
                // sends none.
                processAction((int)totalLength, 0);
            }

            Stream stream = httpWebResponse.GetResponseStream();
            Stream stream2 = new FileStream(packagePath, FileMode.Create);

            long tempCount = 0;
            // Copies in 1024-byte chunks and reports the running count after each write. For
            // example, a 3000-byte body reports 1024, 2048 and then 3000.
            byte[] bytes = new byte[1024];
            int osize = stream.Read(bytes, 0, bytes.Length);

            while (osize > 0)
            {
                tempCount = osize + tempCount;

                stream2.Write(bytes, 0, osize);

                if (null != processAction)
                {
                    processAction((int)totalLength, (int)tempCount);
                }

                osize = stream.Read(bytes, 0, bytes.Length);
            }

            stream2.Close();
            stream.Close();

                // Unzips only after both streams are closed, so the package file is complete on
                // disk.
                Compress.ZipExtract(packagePath, tmpUnzipPath);

                // The updater's argument is the unzip folder and the running folder joined by a
                // semicolon.
                profileArgs = tmpUnzipPath + ";" + SysSettingBll.g_PelrozoRunningRootPath;

                profilePath = Path.Combine(SysSettingBll.g_PelrozoUpdateRootPath, "updateargs.txt");

                FileHelper.WriteDataToTxtFile(new List<string> { profileArgs }, profilePath);

                if (processFinish != null)
                {
                    processFinish();
                }
            }
            catch (Exception ex)
            {
                // 如果报错了，那就说明本地终止了，啥也不用干了
                LogManager.WriteError($"根据url下载压缩包到本地与解压缩发生错误：{ex.ToString()}");

                // processFinish runs on failure too, and errorAction is never called here. After a
                // failure, profileArgs keeps whatever value it already had.
                if (processFinish != null)
                {
                    processFinish();
                }
            }
        }

        /// <summary>
        /// 启动新版本，并退出老版本
        /// </summary>
        /// <param name="errorAction">失败通知的回调</param>
        private void StartUpNewVerison(Action<string> errorAction)
        {
            // Saves global data first, because the process exits at the end of this method on
            // every path.
            Global.SaveInitData();

            // Empty profileArgs means no download finished in this run.
            if (string.IsNullOrEmpty(profileArgs))
            {
                if (null != errorAction)
                {
                    errorAction("启动参数出错，自动更新失败!");
                }
            }
            else
            {
                try
                {
                    string realProfile = Path.Combine(SysSettingBll.g_PelrozoRunningRootPath, "Updateservice.exe");
                    string targetProfile = Path.Combine(SysSettingBll.g_PelrozoUpdateRootPath, "Updateservice.exe");
                    // Copies the updater from the running folder into the update root and starts
                    // that copy. File.Copy throws if the target already exists, and the catch
                    // turns that into errorAction.
                    File.Copy(realProfile, targetProfile);


                    ProcessStartInfo processStartInfo = new ProcessStartInfo();
                    processStartInfo.FileName = targetProfile;

                    // 如果无法访问running目录，需要以管理员方式启动updateservice.exe
                    if (!FileHelper.IsDirCanAccess(SysSettingBll.g_PelrozoRunningRootPath)) {
                        if (FileHelper.IsAdministrator()) {
                            processStartInfo.Verb = "runas";
                        }
                    }

                    Process.Start(processStartInfo);
                }
                catch (Exception ex)
                {
                    // 如果报错了，那就说明本地终止了，啥也不用干了
                    LogManager.WriteError($"更新下载后退出软件启动新版本发生错误：{ex.ToString()}");

                    if (null != errorAction)
                    {
                        errorAction("学习助手启动失败，请自行双击pelrozo.exe进行启动!");
                    }
                }
            }

            // Resources are released and the process exits with code 0 on every path, including
            // both error cases, after errorAction has run.
            LorroRo.ReleaseResource();
            Environment.Exit(0);
            YxLogger.Info("【Info】关闭更新界面");
        }

        /// <summary>
        /// 忽略本次升级
        /// </summary>
        public void IgnoreVersion()
        {
            // The request runs on the thread pool and its result is never observed.
            Task.Run(() => { HfsfdRtcApi.PostIgnoreVersion(); });
        }

        #region 升级标识状态管理

        /// <summary>
        /// 初始化版本升级配置文件
        /// </summary>
        private void initUpgradeConfig()
        {
            // pelrozo数据根目录（pelrozo/.data）
            string configPath = Global.g_PelrozoDataRootPath + "\\upgradeConfig.ini";

            // All upgrade flags are read and written through this cache backed by
            // upgradeConfig.ini in the data root.
            this.versionUpgradeConfig = new Kernel32KVCache(configPath);
        }

        /// <summary>
        /// 检查版本升级时间打点
        /// </summary>
        public void CheckUpgradeEvent()
        {
            Task.Run(() =>
            {
                // The key uses the running version. Status 1, set by SetUpgradeEvent before an
                // in-app download, records in_app_upgrade. Status 0 or any value other than 1 or 2
                // records out_app_upgrade. Both cases then store 2, so later starts of that
                // version record nothing.
                string key = $"version_{Utility.GetAppVersion().ToString()}";
                int status = this.versionUpgradeConfig.GetInt(key, 0);

                if (status == 1)
                {
                    // 完成升级更新，首次启动
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.in_app_upgrade.ToString());
                    this.versionUpgradeConfig.PutInt(key, 2);
                }
                else if (status == 2)
                {
                    // 不是首次启动
                    return;
                }
                else
                {
                    // 老用户新安装包（首次来到提示升级完成的程度）
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.out_app_upgrade.ToString());
                    this.versionUpgradeConfig.PutInt(key, 2);
                }
            });
        }

        /// <summary>
        /// 点击下载更新包时，设置升级时间
        /// </summary>
        /// <param name="newVersion">升级的版本</param>
        public void SetUpgradeEvent(string newVersion)
        {
            if (string.IsNullOrEmpty(newVersion))
            {
                return;
            }

            Task.Run(() =>
            {
                string key = $"version_{newVersion}";
                int status = this.versionUpgradeConfig.GetInt(key, 0);
                // A version already at 2 is left alone, so starting a download of an
                // already-started version does not turn it back into 1.
                if (status == 2)
                {
                    // 新安装版本，无须更新
                    return;
                }

                // Marks the target version 1, so its first start is counted as an in-app upgrade.
                this.versionUpgradeConfig.PutInt(key, 1);
            });
        }

        #endregion

        #region 检查是否是内部新版本

        /// <summary>
        /// 内部新、老版本（用户推送消息.小喇叭）
        /// </summary>
        public string InnerNewVersion
        {
            get
            {
                // An empty or missing setting is reread on every access until it yields a
                // non-empty value.
                if (string.IsNullOrEmpty(innerNewVersion))
                {
                    getInnerNewVersion();
                }

                return innerNewVersion;
            }
        }

        private void getInnerNewVersion()
        {
            innerNewVersion = ConfigurationHelper.getSetting("InnerNewVersion");
        }

        public string InnerOldVersion
        {
            get
            {
                // Same lazy reread as InnerNewVersion, against the InnerOldVersion setting.
                if (string.IsNullOrEmpty(innerOldVersion))
                {
                    getInnerOldVersion();
                }

                return innerOldVersion;
            }
        }

        private void getInnerOldVersion()
        {
            innerOldVersion = ConfigurationHelper.getSetting("InnerOldVersion");
        }

        #endregion
    }
}
