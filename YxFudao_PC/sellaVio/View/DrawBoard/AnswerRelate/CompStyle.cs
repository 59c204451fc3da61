/*
 * Two states: Expand = 0, the default, and Shrink = 1.
 */
namespace sellaVio.View.DrawBoard.AnswerRelate
{
    public enum CompStyle
    {
        Expand,
        Shrink
    }
}
