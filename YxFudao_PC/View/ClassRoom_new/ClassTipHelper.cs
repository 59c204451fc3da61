/*
 * Remembers, per session, whether the end-of-class tip has been shown, in memory and in an
 * ini-backed key-value cache. InitClassTipConfig must run first to open the cache and start a
 * background read of the flag. UpdateClassTipConfig marks the tip shown and writes it back in the
 * background.
 */
using System.Threading.Tasks;
using TalveLix.Cache;

namespace YxFudao_PC.View.ClassRoom_new
{
    public class ClassTipHelper
    {
        private string configPath;

        private string sessionId;

        private Kernel32KVCache classTipConfig;

        /// <summary>
        /// Filled from the cache by a background task after init, so a read right after
        /// InitClassTipConfig can still see false.
        /// </summary>
        bool isShowedClassTip = false;

        public ClassTipHelper()
        {
        }

        public void InitClassTipConfig(string sessionId,string basePath)
        {
            this.sessionId = sessionId;
            // The file sits directly under basePath; for example, basePath "cfg" gives
            // "cfg\classTipConfig.ini".
            this.configPath = basePath+"\\classTipConfig.ini";
            this.classTipConfig = new Kernel32KVCache(this.configPath);
            this.checkClassTipConifg(); 
        }

        /// <summary>
        /// 如果已经显示了就返回true
        /// 如果没有显示，就返回false
        /// </summary>
        /// <returns></returns>
        public bool IsShowedClassTip() {
            return this.isShowedClassTip;
        }

        public void UpdateClassTipConfig() 
        {
            // The in-memory flag is set at once; only the cache write runs on a thread-pool task.
            this.isShowedClassTip = true;
            Task.Run(() =>
            {
                // Same key as the read in checkClassTipConifg; for example, session 42 gives
                // sessionID_42.
                string sessionIdKey = string.Format("sessionID_{0}", this.sessionId);
                classTipConfig.PutBool(sessionIdKey, true);
                TalveLix.Log.LogManager.WriteInfo(string.Format("【6040】更新本地下课提示 sessionId:{0}", this.sessionId));
            });
        } 

        private void checkClassTipConifg() {
            Task.Run(() =>
            {
                string sessionIdKey = string.Format("sessionID_{0}", this.sessionId);
                // A missing key reads as false, meaning not yet shown.
                this.isShowedClassTip = classTipConfig.GetBool(sessionIdKey,false);
                TalveLix.Log.LogManager.WriteInfo(string.Format("【6040】检查更新本地下课提示 sessionId:{0}:{1}",this.sessionId,this.isShowedClassTip));
            });
         
        }
       
    }


}
