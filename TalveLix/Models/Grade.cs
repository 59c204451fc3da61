/*
 * Grade and school-stage codes: 1 to 3 are whole stages, and the later values put the stage in the
 * tens digit and the year in the units, as CHU_SAN 23 pairs stage 2, CHU_ZHONG, with year 3.
 */
using System.ComponentModel;

namespace TalveLix.Models
{
    public enum Grade
    {
        [Description("未知年级")]
        UNKOWN = 0,
        [Description("小学")]
        XIAO_XUE = 1,
        [Description("初中")]
        CHU_ZHONG = 2,
        [Description("高中")]
        GAO_ZHONG = 3,
        //=============VIP_V1版本增加==========//
        [Description("小学四年级")]
        XIAO_SI = 14,
        [Description("小学五年级")]
        XIAO_WU = 15,
        [Description("小学六年级")]
        XIAO_LIU = 16,
        /// <summary>
        /// 17 breaks the year pattern, since it covers all years below the third primary year
        /// rather than one year.
        /// </summary>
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
        /// <summary>
        /// Senior years two and three are split into arts and science values, so 32 to 35 carry the
        /// track as well as the year.
        /// </summary>
        [Description("高二文")]
        GAO_ER_WEN = 32,
        [Description("高二理")]
        GAO_ER_LI = 33,
        [Description("高三文")]
        GAO_SAN_WEN = 34,
        [Description("高三理")]
        GAO_SAN_LI = 35
    }
}
