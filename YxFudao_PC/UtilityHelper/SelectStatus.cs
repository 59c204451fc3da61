/*
 * Selection states; Unknow is 0, so an unset value reads Unknow.
 */
namespace YxFudao_PC.UtilityHelper
{
    public enum SelectStatus
    {
        Unknow = 0,
        None,
        Selecting,
        Selected,
        Sizing,
        Moving
    }
}
