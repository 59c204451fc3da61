/*
 * Toast texts for the teacher screen, numbered from 1; their Description strings repeat those of
 * TeacherStateTip and TeacherEndClassTip under other numbers, as TextClassOver is 11 here while
 * ClassOver is 6 in TeacherStateTip, so values cannot be cast between these enums.
 */
using System.ComponentModel;

namespace TalveLix.Models
{
    public enum TeacherToastText
    {
        [Description("等待学生进入课堂，请勿退出")]
        TextWaitStudentEnterClassroom = 1,
        [Description("学生退出课堂，请保持在课堂无需退出！")]
        TextStudentExitClassroom = 2,
        [Description("学生已在课堂等待，请开始上课")]
        TextStudnetAlreadyInClassroom = 3,
        [Description("已到下课时间，学生账户已无课时，请及时下课")]
        TextTimeToClassOver = 4,
        /// <summary>
        /// As in TeacherEndClassTip, this text begins with a space where a minute count is put in
        /// front.
        /// </summary>
        [Description(" 分钟后即将到下课时间，学生账户已无课时，请及时下课")]
        TextTimeToClassOverAfterMinutes = 5,
        [Description("已到下课时间，请及时下课")]
        TextTimeToClassOver2 = 6,
        [Description(" 分钟后即将到下课时间，请及时下课")]
        TextTimeToClassOver2AfterMinutes = 7,
        [Description("学生进入课堂，请开始上课！")]
        TextStudentEnteredClassroom = 8,
        [Description("学生进入课堂，请继续上课！")]
        TextStudentEnterClassroom = 9,
        [Description("已答疑15分钟，记得下课哦")]
        TextQA15miniutes = 10,
        [Description("课堂已结束，学生已经退出课堂！")]
        TextClassOver = 11,
        [Description("学生退出课堂")]
        TextStudentExitQAClassroom = 12
    }
}
