/*
 * Declares ChartMode, an internal class with no members or behaviour.
 */
namespace sellaVio.View.DrawBoard.Chart
{
    class ChartMode
    {
    }
}
