namespace quaberia
{
    /// <summary>
    /// Adds no members to ElementWriter.
    /// </summary>
    public class UnderWriter : ElementWriter
    {
    }
}
