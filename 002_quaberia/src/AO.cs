namespace quaberia
{
    public class AO : HO
    {
        /// <summary>
        /// Adds no state; context and parent pass unchanged to HO's constructor.
        /// </summary>
        public AO(MathMLElement context, HO parent)
            : base(context, parent)
        {
        }
    }
}
