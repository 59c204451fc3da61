namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// Numbers differ from PictureFrom for the same source: IXLANO is 3 here, COURSEWARE_IXLANO
    /// is 6 there.
    /// </summary>
    public enum QuestionSource
    {
        /// <summary>
        /// 未指明，或本身就不是课件
        /// </summary>
        NotPpt  = 0,
        /// <summary>
        /// 知识库课件
        /// </summary>
        KB = 1,//（默认值）
        /// <summary>
        /// 自己课件
        /// </summary>
        CUSTOM_UPLOAD_PIC = 2,
        IXLANO = 3
    }
}
