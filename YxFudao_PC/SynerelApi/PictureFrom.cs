/*
 * Gives each picture source kind a fixed number, so an unset PictureFrom is 0 and matches no
 * member.
 */
namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// Runs 1 to 10 with no zero member.
    /// </summary>
    public enum PictureFrom
    {
        COURSEWARE_KB = 1,
        COURSEWARE_SELF_UPLOAD = 2,
        COURSEWARE_CARD = 3,
        COMMON = 4,
        BOTH_BEFORE_TWO = 5,
        COURSEWARE_IXLANO = 6,
        COURSEWARE_CATEGORY = 7,
        COURSEWARE_TARGET = 8,
        COURSEWARE_SUMMARY = 9,
        /// <summary>
        /// COURSEWARE is separate from the COURSEWARE_ kinds 1-3 and 6-9, so a check for any
        /// courseware must test each value.
        /// </summary>
        COURSEWARE = 10
    }
}
