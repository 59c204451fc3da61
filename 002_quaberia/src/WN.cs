namespace quaberia
{
    /// <summary>
    /// Adds nothing over EP and only passes both constructor arguments on.
    /// </summary>
    public class WN : EP
    {
        public WN(MathMLElement E1, HO raa) : base(E1, raa)
        {
        }
    }
}
