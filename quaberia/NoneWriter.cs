namespace quaberia
{
    /// <summary>
    /// Adds nothing to ElementWriter; all behaviour is inherited.
    /// </summary>
    public class NoneWriter : ElementWriter
    {
    }
}
