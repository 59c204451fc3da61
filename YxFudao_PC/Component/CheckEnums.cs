namespace YxFudao_PC.Component
{
    /// <summary>
    /// EXAMPLE is 0, so it is also the value of any field that was never set.
    /// </summary>
    public enum CheckStatus
    {
        EXAMPLE = 0,
        EXERCISE = 1,
    }

    public enum CheckStyle
    {
        style0 = 0,
        style1 = 1,
        style2 = 2,
    }
}
