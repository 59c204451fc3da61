namespace quaberia
{
    /// <summary>
    /// Adds nothing over MO and only passes both constructor arguments on.
    /// </summary>
    public class XO : MO
    {
        public XO(MathMLElement E1, HO raa) : base(E1, raa)
        {
        }
    }
}
