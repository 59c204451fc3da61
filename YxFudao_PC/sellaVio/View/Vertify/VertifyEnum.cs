/*
 * TeacherAuthStatus counts up from NOT_AUTH = 1 (AUTH 2, DENIED 3), and the assembly-internal
 * QuestionIdItemStyle runs 0–3.
 */
namespace sellaVio.View.Vertify
{
    public enum TeacherAuthStatus
    {
        NOT_AUTH = 1,
        AUTH,
        DENIED
    }

    /// <summary>
    /// 题目ID标记框的样式
    /// </summary>
    enum QuestionIdItemStyle
    {
        UnSelected,
        Selected,
        Right,
        Error
    }
}
