namespace YxFudao_PC.SynerelApi
{
    //用户类型 [学生 老师]
    public enum UserType
    {
        /// <summary>
        /// Starts at 1, so 0, the default, is no valid user type.
        /// </summary>
        teacher = 1,
        student = 2,
        parent = 3
    };
}
