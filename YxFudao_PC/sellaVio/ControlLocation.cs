/*
 * Names the four sides of a rectangle, clockwise from Top.
 */
namespace sellaVio
{
    public enum ControlLocation
    {
        /// <summary>
        /// Top is 0 and the default; each later side adds one.
        /// </summary>
        Top,
        Right,
        Bottom,
        Left
    }
}
