/*
 * Teacher-side grade codes numbered as in Grade, with university added: stage codes 1 to 4, and
 * two-digit codes whose tens digit matches the stage, as DA_ER 42 sits under DA_XUE 4.
 */
using System.ComponentModel;

namespace TalveLix.Models
{
    public enum GradeForTeacher
    {
        /// <summary>
        /// Zero shows a no-grade-information text here, while Grade shows an unknown-grade text for
        /// the same value.
        /// </summary>
        [Description("暂无年级信息")]
        UNKOWN = 0,
        [Description("小学")]
        XIAO_XUE = 1,
        [Description("初中")]
        CHU_ZHONG = 2,
        [Description("高中")]
        GAO_ZHONG = 3,
        [Description("大学")]
        DA_XUE = 4,
        /// <summary>
        /// 11 to 13 cover the first three primary years, which Grade has no separate values for.
        /// </summary>
        [Description("小学一年级")]
        XIAO_YI = 11,
        [Description("小学二年级")]
        XIAO_ER = 12,
        [Description("小学三年级")]
        XIAO_SAN = 13,
        [Description("小学四年级")]
        XIAO_SI = 14,
        [Description("小学五年级")]
        XIAO_WU = 15,
        [Description("小学六年级")]
        XIAO_LIU = 16,
        [Description("小学三年级以下")]
        SAN_XIA = 17,
        [Description("初一")]
        CHU_YI = 21,
        [Description("初二")]
        CHU_ER = 22,
        [Description("初三")]
        CHU_SAN = 23,
        [Description("初四")]
        CHU_SI = 24,
        [Description("高一")]
        GAO_YI = 31,
        [Description("高二文")]
        GAO_ER_WEN = 32,
        [Description("高二理")]
        GAO_ER_LI = 33,
        [Description("高三文")]
        GAO_SAN_WEN = 34,
        [Description("高三理")]
        GAO_SAN_LI = 35,
        [Description("大一")]
        DA_YI = 41,
        [Description("大二")]
        DA_ER = 42,
        [Description("大三")]
        DA_SAN = 43,
        [Description("大四")]
        DA_SI = 44
    }
}
