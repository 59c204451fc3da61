using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalveLix.Component
{
    /// <summary>
    /// 通用的回调委托
    /// </summary>
    /// <param name="data">回调数据</param>
    public delegate void CallBackDlg(Object data);

    /// <summary>
    /// 通用的UI消息处理接口
    /// </summary>
    public interface IUIMessageHandler
    {

        /// <summary>
        /// 处理消息
        /// </summary>
        void HandleMessage(string eventname, Object data = null, CallBackDlg callback = null);


        /// <summary>
        /// 获取消息处理器的名称
        /// </summary>
        string GetHandlerName();


        /// <summary>
        /// 未来用于定义消息如何路由
        /// </summary>
        bool IsInterestEvent(string eventname);
    }
}
