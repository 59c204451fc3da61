namespace quaberia
{
    /// <summary>
    /// Adds nothing over TokenBox and only passes both constructor arguments on.
    /// </summary>
    public class MIBox : TokenBox
    {
        public MIBox(MathMLElement E1, LayoutBox raa) : base(E1, raa)
        {
        }
    }
}
