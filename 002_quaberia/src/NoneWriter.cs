namespace quaberia
{
    /// <summary>
    /// Adds nothing to KL; all behaviour is inherited.
    /// </summary>
    public class NoneWriter : ElementWriter
    {
    }
}
