/*
 * Question number display states; UnSelected is 0 and the default.
 */
namespace YxFudao_PC.View
{
    //题号显示样式
    enum QuestionIdItemStyle
    {
        UnSelected = 0,
        Selected,
        Right,
        Error
    }
}
