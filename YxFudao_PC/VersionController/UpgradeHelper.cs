/*
 * Asks CheckAutoUpdateBll for the latest version and decides from updateType and needUpdate
 * whether to call the upgrade callback at startup or at exit. CheckVersion fetches the result and
 * stores it in newestVersion and Global.laststVersion. CheckVersionWhenExit only reads that stored
 * value. One instance is shared through Instance.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using FenvaTix.Core.CoreApi;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.VersionController
{
    class UpgradeHelper
    {
        #region 静态变量与方法

        private static readonly object lockObj = new object();

        private static UpgradeHelper instance;

        public static UpgradeHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lockObj)
                    {
                        // The second null test inside the lock stops two threads that both passed
                        // the first test from each creating an instance.
                        if (instance == null)
                        {
                            instance = new UpgradeHelper();
                        }
                    }
                }

                return instance;
            }
        }

        #endregion

        /// <summary>
        /// 主界面线程
        /// </summary>
        private Control mainUiThread;

        /// <summary>
        /// 当前版本
        /// </summary>
        private string curVersion = Utility.GetAppVersion().ToString();

        /// <summary>
        /// 最新的版本
        /// </summary>
        private LaststVersionData newestVersion;

        /// <summary>
        /// Private, so Instance is the only way to get the helper.
        /// </summary>
        private UpgradeHelper() {}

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
        public void CheckVersion(bool isAsync, Action notUpgradeAction, Action<YxFudao_PC.SynerelApi.LaststVersionData> upgradeAction, Action failAction)
        {
            // With isAsync, the check and whichever callback fires run on a thread-pool thread, so
            // callbacks that touch UI must marshal back themselves.
            if (isAsync)
            {
                Task.Run(() =>
                {
                    doCheckVersion(notUpgradeAction, upgradeAction, failAction);
                });
            }
            else
            {
                doCheckVersion(notUpgradeAction, upgradeAction, failAction);
            }
        }

        /// <summary>
        /// 请求服务器检查是否能升级
        /// </summary>
        /// <param name="upgradeAction">能升级的回调</param>
        /// <param name="failAction">失败回调（请求失败时）</param>
        private void doCheckVersion(Action notUpgradeAction, Action<YxFudao_PC.SynerelApi.LaststVersionData> upgradeAction, Action failAction) {
            // Exactly one callback runs per call: failAction when no version came back, otherwise
            // upgradeAction or notUpgradeAction.
            newestVersion = CheckAutoUpdateBll.GetLastVersion();
            if (newestVersion == null)
            {
                failAction();
                return;
            }

            Global.laststVersion = newestVersion;

            // 更新前清理
            FileHelper.DeleteDir(SysSettingBll.g_TmpdataRootPath, false);
            var unInsatllExe = Path.Combine(UtilityHelper.SysSettingBll.g_PelrozoRunningRootPath, "unins000.exe");
            if (!File.Exists(unInsatllExe)) {
            }
            // uodateType如果为0代表强制升级
            if (newestVersion.updateType == 0 && newestVersion.needUpdate)
            {
                upgradeAction(newestVersion);
            }
            else
            { 
                notUpgradeAction();
            }
        }

        /// <summary>
        /// 退出时是否提示强制升级
        /// </summary>
        /// <param name="upgradeAction"></param>
        /// <param name="failAction"></param>
        public void CheckVersionWhenExit(Action notUpgradeAction, Action<YxFudao_PC.SynerelApi.LaststVersionData> upgradeAction, Action failAction) {
            // newestVersion is null until a check returns a result, and a failed check sets it
            // back to null, so this then ends in failAction.
            if (newestVersion == null)
            {
                failAction();
                return;
            }
            // uodateType如果为1代表退出时强制升级
            if (newestVersion.updateType == 1 && newestVersion.needUpdate)
            {
                upgradeAction(newestVersion);
            }
            else
            {
                notUpgradeAction();
            }
        }
    }
}
