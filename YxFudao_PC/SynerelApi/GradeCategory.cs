/*
 * Grade levels for students and for teachers, each member with a Chinese label in a Description
 * attribute. Single-digit values are school stages. Two-digit values are grades whose tens digit
 * is their stage's value, so CHU_ER is 22 and 22 / 10 = 2 is CHU_ZHONG. GradeForTeacher has every
 * Grade member with the same name and number, so a Grade cast to it keeps its name, while the
 * reverse cast can give an unnamed Grade.
 */
namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// UNKOWN is 0 and therefore default(Grade), so an unset field reads as the unknown grade.
    /// </summary>
    public enum Grade
    {
        [System.ComponentModel.Description("未知年级")]
        UNKOWN = 0,
        [System.ComponentModel.Description("小学")]
        XIAO_XUE = 1,
        [System.ComponentModel.Description("初中")]
        CHU_ZHONG = 2,
        [System.ComponentModel.Description("高中")]
        GAO_ZHONG = 3,
        [System.ComponentModel.Description("小学四年级")]
        XIAO_SI=14,
        [System.ComponentModel.Description("小学五年级")]
        XIAO_WU = 15,
        [System.ComponentModel.Description("小学六年级")]
        XIAO_LIU = 16,
        /// <summary>
        /// 17 comes after the grade-six value 16, but its label is for below grade three, so
        /// sorting by number does not give school order.
        /// </summary>
        [System.ComponentModel.Description("小学三年级以下")]
        SAN_XIA = 17,
        [System.ComponentModel.Description("初一")]
        CHU_YI = 21,
        [System.ComponentModel.Description("初二")]
        CHU_ER =22,
        [System.ComponentModel.Description("初三")]
        CHU_SAN =23,
        [System.ComponentModel.Description("初四")]
        CHU_SI = 24,
        [System.ComponentModel.Description("高一")]
        GAO_YI = 31,
        [System.ComponentModel.Description("高二文")]
        GAO_ER_WEN = 32,
        [System.ComponentModel.Description("高二理")]
        GAO_ER_LI = 33,
        [System.ComponentModel.Description("高三文")]
        GAO_SAN_WEN = 34,
        [System.ComponentModel.Description("高三理")]
        GAO_SAN_LI = 35,

    }

    /// <summary>
    /// Has the same numbering as Grade, but the 0 label here differs from Grade's.
    /// </summary>
    public enum GradeForTeacher
    {
        [System.ComponentModel.Description("暂无年级信息")]
        UNKOWN = 0,
        [System.ComponentModel.Description("小学")]
        XIAO_XUE = 1,
        [System.ComponentModel.Description("初中")]
        CHU_ZHONG = 2,
        [System.ComponentModel.Description("高中")]
        GAO_ZHONG = 3,
        /// <summary>
        /// The university stage 4 and its years 41–44 exist only in this enum.
        /// </summary>
        [System.ComponentModel.Description("大学")]
        DA_XUE = 4,
        /// <summary>
        /// Primary grades one to three (11–13) exist only here; Grade has only 17 for that range.
        /// </summary>
        [System.ComponentModel.Description("小学一年级")]
        XIAO_YI = 11,
        [System.ComponentModel.Description("小学二年级")]
        XIAO_ER = 12,
        [System.ComponentModel.Description("小学三年级")]
        XIAO_SAN = 13,
        [System.ComponentModel.Description("小学四年级")]
        XIAO_SI = 14,
        [System.ComponentModel.Description("小学五年级")]
        XIAO_WU = 15,
        [System.ComponentModel.Description("小学六年级")]
        XIAO_LIU = 16,
        [System.ComponentModel.Description("小学三年级以下")]
        SAN_XIA = 17,
        [System.ComponentModel.Description("初一")]
        CHU_YI = 21,
        [System.ComponentModel.Description("初二")]
        CHU_ER = 22,
        [System.ComponentModel.Description("初三")]
        CHU_SAN = 23,
        [System.ComponentModel.Description("初四")]
        CHU_SI = 24,
        [System.ComponentModel.Description("高一")]
        GAO_YI = 31,
        [System.ComponentModel.Description("高二文")]
        GAO_ER_WEN = 32,
        [System.ComponentModel.Description("高二理")]
        GAO_ER_LI = 33,
        [System.ComponentModel.Description("高三文")]
        GAO_SAN_WEN = 34,
        [System.ComponentModel.Description("高三理")]
        GAO_SAN_LI = 35,
        [System.ComponentModel.Description("大一")]
        DA_YI = 41,
        [System.ComponentModel.Description("大二")]
        DA_ER = 42,
        [System.ComponentModel.Description("大三")]
        DA_SAN = 43,
        [System.ComponentModel.Description("大四")]
        DA_SI = 44,
    }
}
