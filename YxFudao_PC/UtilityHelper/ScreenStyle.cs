/*
 * Screen orientation: Horizon is 0 and the default, Vertical is 1.
 */
namespace YxFudao_PC.UtilityHelper
{
    public enum ScreenStyle 
    {
        Horizon = 0,
        Vertical ,
    };
}
