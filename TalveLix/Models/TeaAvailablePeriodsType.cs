/*
 * Kinds of class-hour packages a teacher can use: bound, teacher-specific or standard.
 */
using System.ComponentModel;

namespace TalveLix.Models
{
    public enum TeaAvailablePeriodsType
    {
        [Description("bound绑定课时包")]
        BOUND = 0,
        [Description("teacher适用课时包")]
        TEACHER = 1,
        [Description("standard标准课时包")]
        STANDARD = 2
    }
}
