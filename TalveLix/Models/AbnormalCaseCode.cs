namespace TalveLix.Models
{
    /// <summary>
    /// The numeric value equals the digits of the code, e.g. CodeE9001 = 9001, and the description
    /// wraps the same code in full-width brackets as （E9001）.
    /// </summary>
    public enum AbnormalCaseCode
    {
        #region 进入课堂失败


        /// <summary>
        /// 编码：（E9001）
        /// </summary>
        [System.ComponentModel.Description("（E9001）")]
        CodeE9001 = 9001,


        /// <summary>
        /// 编码：（E9002）
        /// </summary>
        [System.ComponentModel.Description("（E9002）")]
        CodeE9002 = 9002,


        /// <summary>
        /// 编码：（E9003）
        /// </summary>
        [System.ComponentModel.Description("（E9003）")]
        CodeE9003 = 9003,

        /// <summary>
        /// 编码：（E9004）
        /// </summary>
        [System.ComponentModel.Description("（E9004）")]
        CodeE9004 = 9004,

        /// <summary>
        /// 编码：（E9005）
        /// </summary>
        [System.ComponentModel.Description("（E9005）")]
        CodeE9005 = 9005,

        /// <summary>
        /// 编码：（E9101）
        /// </summary>
        [System.ComponentModel.Description("（E9101）")]
        CodeE9101 = 9101,

        /// <summary>
        /// 编码：（E9102）
        /// </summary>
        [System.ComponentModel.Description("（E9102）")]
        CodeE9102 = 9102,

        /// <summary>
        /// 编码：（E9103）
        /// </summary>
        [System.ComponentModel.Description("（E9103）")]
        CodeE9103 = 9103,

        #endregion

        /// <summary>
        /// 编码：（E9201）
        /// </summary>
        [System.ComponentModel.Description("（E9201）")]
        CodeE9201 = 9201,

        /// <summary>
        /// 编码：（E9301）
        /// </summary>
        [System.ComponentModel.Description("（E9301）")]
        CodeE9301 = 9301,

        #region 辅导异常
        /// <summary>
        /// 编码：（E9302）
        /// </summary>
        [System.ComponentModel.Description("（E9302）")]
        CodeE9302 = 9302,
        #endregion

        /// <summary>
        /// 编码：（E9401）
        /// </summary>
        [System.ComponentModel.Description("（E9401）")]
        CodeE9401 = 9401,
    }
}
