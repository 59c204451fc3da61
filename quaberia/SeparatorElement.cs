namespace quaberia
{
    public class SeparatorElement : ContentElement
    {
        /// <summary>
        /// Adds nothing beyond passing the context to ContentElement.
        /// </summary>
        public SeparatorElement(FormulaSettings context)
            : base(context)
        {
        }
    }
}
