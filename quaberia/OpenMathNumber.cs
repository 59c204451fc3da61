namespace quaberia
{
    /// <summary>
    /// Holds a raw string that zG wraps in an OpenMathNumberWriter node.
    /// </summary>
    public class OpenMathNumber : OpenMathLeaf
    {
        private string textValue;


        public OpenMathNumber(FormulaSettings context) : base(context)
        {
        }

        public virtual string dH()
        {
            return textValue;
        }

        public virtual void eH(string value)
        {
            textValue = value;
        }

        /// <summary>
        /// If eH was never called, the OpenMathNumberWriter node gets a null text.
        /// </summary>
        public override void Build()
        {
            OpenMathNumberWriter node = new OpenMathNumberWriter();
            node.setValue(textValue);
            SetValue(node);
        }
    }
}
