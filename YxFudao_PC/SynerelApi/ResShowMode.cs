namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// 题目图片加载模式
    /// </summary>
    public enum ResShowMode
    {
        /// <summary>
        /// 原始模式
        /// </summary>
        OriginRes = 0,
        /// <summary>
        /// RGB变色模式
        /// </summary>
        RGBimg = 1
    }
}
