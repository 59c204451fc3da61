namespace quaberia
{
    /// <summary>
    /// Adds no members to KL.
    /// </summary>
    public class UnderWriter : ElementWriter
    {
    }
}
