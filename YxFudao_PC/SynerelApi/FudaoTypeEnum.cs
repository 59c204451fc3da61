namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// Values are server codes; 4 is not named, and casting 4 yields an unnamed value.
    /// </summary>
    public enum FudaoTypeEnum
    {
        FUDAO_TYPE_NONE = -1,
        FUDAO_TYPE_ORDINARY = 0,                    // 课时名称为作业名称
        /// <summary>
        /// Declared out of numeric order; the value, not position, is what counts.
        /// </summary>
        FUDAO_TYPE_ORDINARY_WITH_RELATED_IMAGE_URL = 100, // 特定老师课时名称为作业名称 New
        FUDAO_TYPE_CLASS = 1,                       // 课时名称为课程名称
        FUDAO_TYPE_QUESTION = 2,                    // 课时名称为“提问课”
        FUDAO_TYPE_APPOINTMENT = 3,                 // 课时名称为课程计划名称
        FUDAO_TYPE_VIP_QUESTION = 5,                // 课时名称为“VIP值班提问课” [隐藏API]
        FUDAO_TYPE_VIP_INFO = 6,                    // 课时名称为“VIP值班客服” [隐藏API]
        FUDAO_TYPE_CALL_TEACHER = 7,                // 课时名称为“一对一试听课” [隐藏API]
        FUDAO_TYPE_ANSWER_QUESTION = 8              // 课时名称为“答疑课” [隐藏API]
    }
}
