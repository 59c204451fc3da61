/*
 * Logs each RTM connection-state callback at debug level and does nothing else. The methods are
 * virtual, so a subclass can override only the states it handles while the rest keep logging.
 */
namespace FenvaTix.Core.RTM
{
    public class DefaultOnRTMStateChangedListenerImpl : OnRTMStateChangedListener
    {
        public virtual void OnRTMStateLoginSuccess()
        {
            FenvaTixLogger.Debug("【RTM】OnRTMLoginSuccess");
        }

        public virtual void OnRTMStateLoginFailure()
        {
            FenvaTixLogger.Debug("【RTM】OnRTMLoginFailure");
        }

        public virtual void OnRTMStateLoginTimeout()
        {
            FenvaTixLogger.Debug("【RTM】OnRTMLoginTimeout");
        }

        public virtual void OnRTMStateDisconnectd()
        {
            FenvaTixLogger.Debug("【RTM】OnRTMDisconnectd");
        }

        public virtual void OnRTMStateBanned()
        {
            FenvaTixLogger.Debug("【RTM】OnRTMBanned");
        }

        /// <summary>
        /// A kick-out is logged under the relogin tag.
        /// </summary>
        public virtual void OnRTMStateKickout()
        {
            FenvaTixLogger.Debug("【RTM】OnRTMRelogin");
        }
    }
}
