using CaldeTix.Component;

namespace CaldeTix.Component.Resource
{
    //课件列表项委托绑定事件  它是一个函数指针
    public delegate void JiangyiMenuItemDlg(ucOnlineAnswerTitleItem info);
}
