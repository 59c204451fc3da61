namespace DorvoTia.Core.RTM
{
    /// <summary>
    /// 当前用户实时消息。
    /// RTM：Real-Time Message 
    /// </summary>
    public interface YxRTM
    {
        /// <summary>
        /// Sends one packet over the real-time connection; transport listeners receive the
        /// resulting JSON text through OnRTMSended.
        /// </summary>
        void Send(Packet packet);

        /// <summary>
        /// 加入一个频道
        /// </summary>
        /// <param name="channelId">频道号</param>
        void Join(string channelId);

        /// <summary>
        /// Takes no channel id, so it applies to whichever channel the last Join entered; leave
        /// listeners report the outcome.
        /// </summary>
        void Leave();

        /// <summary>
        /// 获取频道成员
        /// </summary>
        void GetMembers();

        /// <summary>
        /// Connection state is separate from HasLogged on the login manager; state-change listeners
        /// report transitions.
        /// </summary>
        bool IsOnline();

        /// <summary>
        /// Login and logout, plus their listeners, go through this manager rather than through this
        /// interface.
        /// </summary>
        RTMLoginManager LoginManager();

        /// <summary>
        /// Used for outgoing calls; incoming calls go through AcceptCallManager and the single
        /// receive-call listener.
        /// </summary>
        RTMCallManager CallManager();

        /// <summary>
        /// Accepts or refuses a call that has already arrived; its listeners are separate from
        /// those of RTMCallManager.
        /// </summary>
        RTMAcceptCallManager AcceptCallManager();

        /// <summary>
        /// 获取数据包发送者
        /// </summary>
        PacketDispatcher GetPacketDispatcher();

        /// <summary>
        /// Ends use of this instance; listeners registered through the Add methods are meant to be
        /// removed with their Remove counterparts.
        /// </summary>
        void Release();

        /// <summary>
        /// 添加新的实时连接状态变化监听器
        /// </summary>
        /// <param name="listener">监听</param>
        void AddOnRTMStateChangedListener(OnRTMStateChangedListener listener);

        /// <summary>
        /// 移除已有的实时连接状态变化监听器
        /// </summary>
        /// <param name="listener">监听</param>
        void RemoveOnRTMStateChangedListener(OnRTMStateChangedListener listener);

        /// <summary>
        /// 添加新的加入频道监听器
        /// </summary>
        /// <param name="listener">监听</param>
        void AddOnRTMJoinChannelListener(OnRTMJoinChannelListener listener);

        /// <summary>
        /// 移除已有的加入频道监听器
        /// </summary>
        /// <param name="listener">监听</param>
        void RemoveOnRTMJoinChannelListener(OnRTMJoinChannelListener listener);

        /// <summary>
        /// 添加新的离开频道监听器
        /// </summary>
        /// <param name="listener">监听</param>
        void AddOnRTMLeaveChannelListener(OnRTMLeaveChannelListener listener);

        /// <summary>
        /// 移除已有的离开频道监听器
        /// </summary>
        /// <param name="listener">监听</param>
        void RemoveOnRTMLeaveChannelListener(OnRTMLeaveChannelListener listener);

        /// <summary>
        /// 设置唯一监听接收呼叫相关
        /// </summary>
        void SetOnRTMReceiveCallListener(OnRTMReceiveCallListener listener);

        /// <summary>
        /// 添加新的频道成员变化监听器
        /// </summary>
        /// <param name="listener">监听</param>
        void AddOnRTMChannelMemberChangeListener(OnRTMChannelMemberChangeListener listener);

        /// <summary>
        /// 移除已有的频道成员变化监听器
        /// </summary>
        /// <param name="listener">监听</param>
        void RemoveOnRTMChannelMemberChangeListener(OnRTMChannelMemberChangeListener listener);

        /// <summary>
        /// 添加新的获取频道成员监听器
        /// </summary>
        /// <param name="listener">监听</param>
        void AddOnRTMGetMembersListener(OnRTMGetChannelMembersListener listener);

        /// <summary>
        /// 移除已有的获取频道成员监听器
        /// </summary>
        /// <param name="listener">监听</param>
        void RemoveOnRTMGetMembersListener(OnRTMGetChannelMembersListener listener);

        /// <summary>
        /// 添加RTM发送和接收数据监听
        /// </summary>
        /// <param name="listener">监听者</param>
        void AddOnRTMTransportListener(OnRTMTransportListener listener);

        /// <summary>
        /// 移除RTM发送和接收数据监听
        /// </summary>
        /// <param name="listener">监听者</param>
        void RemoveOnRTMTransportListener(OnRTMTransportListener listener);

        /// <summary>
        /// 添加频道消息发送监听器
        /// </summary>
        /// <param name="listener">监听</param>
        void AddOnRTMSendChannelMessageListener(OnRTMSendChannelMessageListener listener);

        /// <summary>
        /// 移除频道消息发送监听器
        /// </summary>
        /// <param name="listener">监听</param>
        void RemoveOnRTMSendChannelMessageListener(OnRTMSendChannelMessageListener listener);
    }
}
