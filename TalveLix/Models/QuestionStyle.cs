/*
 * Answer styles for questions: single choice, multiple choice or subjective, numbered from 1.
 */
using System.ComponentModel;

namespace TalveLix.Models
{
    public enum QuestionStyle
    {
        [Description("单选")]
        SINGLE_CHOICE = 1,
        [Description("多选")]
        MULTI_CHOICE = 2,
        [Description("主观题")]
        SUBJECTIVE = 3
    }
}
