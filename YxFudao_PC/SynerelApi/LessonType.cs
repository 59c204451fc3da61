/*
 * Lesson categories numbered 1 to 4; the default value 0 matches no member.
 */
namespace YxFudao_PC.SynerelApi
{
    public enum LessonType
    {
        FREE_LESSON = 1,
        FORMAL_LESSON = 2,
        QA_LESSON = 3,
        RUANCE_LESSON = 4
    }
}
