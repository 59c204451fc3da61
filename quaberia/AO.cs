namespace quaberia
{
    public class AO : LayoutBox
    {
        /// <summary>
        /// Adds no state; context and parent pass unchanged to LayoutBox's constructor.
        /// </summary>
        public AO(MathMLElement context, LayoutBox parent)
            : base(context, parent)
        {
        }
    }
}
