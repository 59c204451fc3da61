namespace quaberia
{
    public class SeparatorElement : ContentElement
    {
        /// <summary>
        /// Adds nothing beyond passing the context to UH.
        /// </summary>
        public SeparatorElement(FormulaSettings context)
            : base(context)
        {
        }
    }
}
