using System.IO;
using TalveLix.Cache;

namespace CaldeTix.Process.Common
{
    /// <summary>
    /// Stand-in for the kit's guide bookkeeping (DrawBoardToolForm): each classroom guide
    /// (GuideType) is offered to a user until it has been gone through once. The flags are kept
    /// per user in classGuideConfig.ini under the program's data folder, as the classroom keeps its other
    /// hint flags (ClassTipHelper, the video hint config).
    /// </summary>
    public class GuideManager
    {
        private static GuideManager instance = null;
        private static readonly object lockObject = new object();

        private Kernel32KVCache guideConfig;

        public static GuideManager GetInstance()
        {
            if (instance == null)
            {
                lock (lockObject)
                {
                    if (instance == null)
                    {
                        instance = new GuideManager();
                    }
                }
            }
            return instance;
        }

        private GuideManager()
        {
            guideConfig = new Kernel32KVCache(Path.Combine(YxFudao_PC.Global.g_PelrozoDataRootPath, "classGuideConfig.ini"));
        }

        private string keyOf(GuideType type)
        {
            return string.Format("{0}_{1}", type, TalveLix.Common.Global.g_userId);
        }

        /// <summary>
        /// True while the current user has not finished this guide.
        /// </summary>
        public bool IsNeedClassGuide(GuideType type)
        {
            return !guideConfig.GetBool(keyOf(type), false);
        }

        /// <summary>
        /// Marks the guide as done for the current user.
        /// </summary>
        public void UpdateClassTipConfig(GuideType type)
        {
            guideConfig.PutBool(keyOf(type), true);
        }
    }
}
