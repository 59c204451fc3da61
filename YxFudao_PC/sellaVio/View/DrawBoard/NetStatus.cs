/*
 * Three quality levels: Good = 0 as the default, Mid = 1 and Bad = 2.
 */
namespace sellaVio.View.DrawBoard
{
    public enum NetStatus
    {
        Good,
        Mid,
        Bad
    }
}
