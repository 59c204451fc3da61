/*
 * Holds one string, which is rendered as a MathML ms element after passing through WJ.oL, while
 * getText and getValue return the stored text exactly as it was set.
 */
namespace quaberia
{
    public class OpenMathStringWriter : OpenMathWriter
    {
        private string textValue;

        public virtual string getValue()
        {
            return textValue;
        }

        public virtual void setValue(string value)
        {
            textValue = value;
        }

        public override string toMathML(TJ format)
        {
            return WJ.rL(format) + "<ms>" + WJ.oL(textValue) + "</ms" + WJ.sL(">", format);
        }

        public override string getText()
        {
            return textValue;
        }
    }
}
