/*
 * Pen states, from Disabled = 0 through DrawBegin, Drawing and DrawEnd.
 */
namespace YxFudao_PC.UtilityHelper
{
    public enum PenStatus 
    {
        Disabled = 0,
        Enable,
        Leave,
        Hover,
        DrawBegin,
        Drawing,
        DrawEnd
    };
}
