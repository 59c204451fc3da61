/*
 * Singleton that starts and stops the process layer: Init starts only the IM manager, while UnInit
 * disposes the IM, student QA, order-class, playback, resource and UI-message managers.
 */
using YxFudao_PC.ProcessV2.OnlineAnswer;
using YxFudao_PC.ProcessV2.OrderClass;
using TalveLix.Component;
using TalveLix.Process.Resource;
using TalveLix.Process.IM;

namespace YxFudao_PC.ProcessV2.Main
{
    public class ProcessManager
    {
        private static ProcessManager instance;
        public static ProcessManager Instance
        {
            // Created lazily on first access, without locking.
            get
            {
                if (instance == null)
                {
                    instance = new ProcessManager();
                }
                return instance;
            }
        }

        public void Init()
        {
            ImProcessManager.Instance.init();

        }

        /// <summary>
        /// The order-class and playback Dispose methods only clear their singleton, so the next
        /// Instance access builds a fresh one.
        /// </summary>
        public void UnInit()
        {

            ImProcessManager.Instance.Dispose();
            StudentQAManager.Instance.Dispose();
            OcProcessManager.Instance.Dispose();
            YxFudao_PC.ProcessV2.Playback.PbProcessManager.Instance.Dispose();
            ResProcessManager.Instance.Dispose();
            UIMessageDisptcher.Instance.Dispose();
        }
    }
}
