/*
 * Image placement choices; Right is 0 and so the default.
 */
namespace YxFudao_PC.UtilityHelper
{
    public enum ImgAlign
    {
        Right,
        Middle,
        Left,
        Arround
    }
}
