// Stands in for the missing BorderSide of YxFudao_PC.Component (written from its caller, the designer
// of SubscrebeRuleFrm): names a value of PanelEx.BorderSideVisual, whose bits are the sides drawn
// (0x01 bottom, 0x02 right, 0x04 top, 0x08 left).
namespace YxFudao_PC.Component
{
    public static class BorderSide
    {
        /// <summary>
        /// All four sides.
        /// </summary>
        public const int All = 0x0F;
    }
}
