namespace TalveLix.Models
{
    /// <summary>
    /// 绑定关系
    /// </summary>
    public enum BoundRelationship
    {
        /// <summary>
        /// 一对一关系
        /// </summary>
        NORMAL = 1,
        /// <summary>
        /// 一对多关系
        /// </summary>
        FREE = 2,
        /// <summary>
        /// 未知
        /// </summary>
        NOT_BOUND = 3,
    }
}
