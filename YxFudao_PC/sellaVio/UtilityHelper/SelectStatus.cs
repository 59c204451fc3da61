/*
 * Selection states; Unknow = 0, not None = 1, is the default value.
 */
namespace sellaVio.UtilityHelper
{
    public enum SelectStatus
    {
        Unknow,
        None,
        Selecting,
        Selected,
        Sizing,
        Moving
    }
    
}
