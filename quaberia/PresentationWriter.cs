using System;

namespace quaberia
{
    public class PresentationWriter : OpenMathWriter
    {
        /// <summary>
        /// Must be set through gE before toMathML runs; toMathML reads it directly.
        /// </summary>
        private PresentationLeafElement element;
        public virtual void setElement(PresentationLeafElement value)
        {
            element = value;
        }
        public override String toMathML(TJ format)
        {
            AQ result = new AQ("");

            // An element that fails xE() gets an open tag, its children via writeArguments, and a close tag.
            // Otherwise yE(0) goes between the tags on one line.
            if (!element.HasLabels())
            {
                result.append(WJ.rL(format) + "<" + element.oF() + AttributesText() + WJ.sL(">", format));
                result.append(writeArguments(format));
                result.append(WJ.rL(format) + "</" + element.oF() + WJ.sL(">", format));
            }
            else
                result.append(WJ.rL(format) + "<" + element.oF() + AttributesText() + ">" + WJ.oL(element.GetLabel(0)) + "</" + element.oF() + WJ.sL(">", format));

            return result.ex();
        }
        /// <summary>
        /// pF() and rF() are read as parallel lists, so rF() needs at least as many entries as
        /// pF(). Double quotes become &amp;quot; so a value cannot end its quoted attribute. A
        /// leading space is added only when some attribute was written.
        /// </summary>
        private String AttributesText()
        {
            AQ result = new AQ("");
            if (element.pF() != null)
                for (int i = 0; i < element.pF().size(); i++)
                {
                    String attributeName = (String)element.pF().get(i);
                    String attributeValue = (String)element.rF().get(i);
                    attributeValue = WJ.fL(attributeValue, "\"", "&quot;");
                    if (attributeValue != null)
                        result.append(attributeName + "=\"" + attributeValue + "\" ");
                }
            if (result.ex().Length > 0)
                return " " + result.ex();
            return result.ex();
        }
    }
}
