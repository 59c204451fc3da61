/*
 * Declares which window to load and how to center it. ShowFrmType runs from Calendar = 0 to
 * Subscribe = 9, and ShowLocation's Default is 0.
 */
using System.Windows.Forms;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.View
{
    //加载窗口类型
    public enum ShowFrmType
    {
        Calendar = 0,
        TeacherListForStu,
        ChatForm,
        ClassForm,
        NewClassForm,
        TeacherResource,
        PlayBackForm,
        QuestionTest,
        MyAccount,
        Subscribe

    }
   
    //窗口显示居中类型
    public enum ShowLocation
    {
        Default=0,
        CenterScreen,
        CenterParent
    }
}
