/*
 * Study years from the first junior-middle year to the third senior year, numbered 1 to 7 in
 * order; unlike Grade, senior years carry no arts or science split.
 */
using System.ComponentModel;

namespace TalveLix.Models
{
    public enum StudyPhase
    {
        [Description("暂无年级信息")]
        UNKNOWN = 0,
        [Description("初一")]
        CHUYI = 1,
        [Description("初二")]
        CHUER = 2,
        [Description("初三")]
        CHUSAN = 3,
        [Description("初四")]
        CHUSI = 4,
        [Description("高一")]
        GAOYI = 5,
        [Description("高二")]
        GAOER = 6,
        [Description("高三")]
        GAOSAN = 7
    }
}
