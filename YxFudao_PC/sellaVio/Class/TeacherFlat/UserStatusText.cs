/*
 * Maps user status codes to Chinese labels held in Description attributes. TextZero is set to 0
 * and the rest count up implicitly, so TextTen is 10.
 */
using System.ComponentModel;

namespace sellaVio.Class.TeacherFlat
{
    public enum UserStatusText
    {
        [Description("加入房间")]
        TextZero = 0,
        [Description("音频错误离开房间")]
        TextOne,
        [Description("客户端指令错误")]
        TextTwo,
        [Description("主动离开课堂")]
        TextThree,
        [Description("断线")]
        TextFour,
        [Description("未知")]
        TextFive,
        [Description("【对方】在打电话")]
        TextSix,
        [Description("【对方】退到后台")]
        TextSeven,
        [Description("【对方】回到上课界面")]
        TextEight,
        [Description("【对方】软件奔溃")]
        TextNine,
        /// <summary>
        /// Its label means undefined, which is separate from TextFive, whose label means unknown.
        /// </summary>
        [Description("未定义")]
        TextTen,
    }
}
