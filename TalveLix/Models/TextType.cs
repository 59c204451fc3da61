/*
 * Styles for a text run, one value each, with Normal as zero.
 */
namespace TalveLix.Models
{
    public enum TextType
    {
        Normal = 0,
        Ignore = 1,
        Italic = 2,
        Bold = 3,
        UnderLine = 4,
        UnderSetDot = 5,
        UnderSetSim = 6,
        HasNewColor = 7,
        HasBackgourndColor = 8,
        AddNewLine = 9
    }
}
