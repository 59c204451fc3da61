/*
 * Records per lesson-session whether the end-of-class tip has already been shown, and keeps that
 * flag in a classTipConfig.ini file so it survives restarts. InitClassTipConfig must run first: it
 * sets the session ID, opens the cache on the file and loads the flag on a background task.
 * UpdateClassTipConfig sets the in-memory flag at once and writes it back in the background.
 * IsShowedClassTip reads only the in-memory flag, which the load updates when its task finishes.
 */
using System.Threading.Tasks;
using TalveLix.Cache;
using TalveLix.Log;

namespace YxFudao_PC.View.ClassRoom_old
{
    public class ClassTipHelper
    {
        private string configPath; // 下课提示配置文件
        private string sessionId;
        /// <summary>
        /// Created in InitClassTipConfig, so both the check and the update depend on that call
        /// having run.
        /// </summary>
        private Kernel32KVCache classTipConfig; // 临时存放下课提示配置信息

        /// <summary>
        /// 是否已显示小结提示信息
        /// </summary>
        private bool isShowedClassTip = false;

        public ClassTipHelper()
        {
        }

        /// <summary>
        /// 初始化 下课提示 配置信息
        /// </summary>
        /// <param name="sessionId">课节ID</param>
        /// <param name="basePath">文件目录路径</param>
        public void InitClassTipConfig(string sessionId, string basePath)
        {
            this.sessionId = sessionId;
            // The separator is added here, so basePath should have no trailing backslash;
            // "D:\data" gives "D:\data\classTipConfig.ini".
            this.configPath = basePath + @"\classTipConfig.ini";
            this.classTipConfig = new Kernel32KVCache(configPath);
            this.checkClassTipConifg();
        }

        public bool IsShowedClassTip()
        {
            return isShowedClassTip;
        }

        /// <summary>
        /// 显示一次下课提示信息后，应该调用该方法刷新一次配置文件
        /// </summary>
        public void UpdateClassTipConfig()
        {
            // 设置一次下课提示后的该课节数据
            isShowedClassTip = true;
            // The file write runs on the thread pool so the caller does not wait on disk I/O; the
            // flag above is already true for callers.
            Task.Run(() =>
            {
                var keyName = string.Format("sessionID_{0}", this.sessionId);
                this.classTipConfig.PutBool(keyName, true);
                LogManager.WriteInfo(string.Format("【6040】更新本地下课提示 sessionId:{0}", this.sessionId));
            });
        }

        /// <summary>
        /// 检查是否显示过下课提示
        /// </summary>
        private void checkClassTipConifg()
        {
            Task.Run(() =>
            {
                var keyName = string.Format("sessionID_{0}", this.sessionId);
                // A key that is missing defaults to false, so a session never seen before counts
                // as not yet tipped.
                this.isShowedClassTip = this.classTipConfig.GetBool(keyName, false);
                LogManager.WriteInfo(string.Format("【6040】检查更新本地下课提示 sessionId:{0}:{1}", this.sessionId, this.isShowedClassTip));
            });
        }
    }
}
