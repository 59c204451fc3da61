namespace quaberia
{
    public class AO : LayoutBox
    {
        /// <summary>
        /// Adds no state; context and parent pass unchanged to HO's constructor.
        /// </summary>
        public AO(MathMLElement context, LayoutBox parent)
            : base(context, parent)
        {
        }
    }
}
