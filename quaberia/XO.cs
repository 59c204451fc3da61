namespace quaberia
{
    /// <summary>
    /// Adds nothing over MRowBox and only passes both constructor arguments on.
    /// </summary>
    public class XO : MRowBox
    {
        public XO(MathMLElement E1, LayoutBox raa) : base(E1, raa)
        {
        }
    }
}
