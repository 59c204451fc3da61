namespace DorvoTia.Core.RTM
{
    /// <summary>
    /// 登录登出管理器
    /// </summary>
    public interface RTMLoginManager
    {
        /// <summary>
        /// 登录
        /// </summary>
        void Login();

        /// <summary>
        /// 登出
        /// </summary>
        void Logout();

        /// <summary>
        /// 已经登录
        /// </summary>
        bool HasLogged();

        /// <summary>
        /// 添加新的登录监听器
        /// </summary>
        /// <param name="listener">监听</param>
        void AddOnRTMLoginListener(OnRTMLoginListener listener);

        /// <summary>
        /// 移除已有的登录监听器
        /// </summary>
        /// <param name="listener">监听</param>
        void RemoveOnRTMLoginListener(OnRTMLoginListener listener);

        /// <summary>
        /// 添加新的登出监听器
        /// </summary>
        /// <param name="listener">监听</param>
        void AddOnRTMLogoutListener(OnRTMLogoutListener listener);

        /// <summary>
        /// 移除已有的登出监听器
        /// </summary>
        /// <param name="listener">监听</param>
        void RemoveOnRTMLogoutListener(OnRTMLogoutListener listener);
    }
}
