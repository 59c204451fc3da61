namespace quaberia
{
    public class TI : UH
    {
        /// <summary>
        /// Adds nothing beyond passing the context to UH.
        /// </summary>
        public TI(QJ context)
            : base(context)
        {
        }
    }
}
