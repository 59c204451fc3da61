using System;

namespace quaberia
{
    public class TableRowWriter : ElementWriter
    {
        /// <summary>
        /// Joins each child's text with " &amp; ". The separator depends on the text built so far,
        /// so a first child that yields empty text gets no separator after it. No children give an
        /// empty string.
        /// </summary>
        public override string ToLatex(MathMLElement node, DN settings)
        {
            AQ result = new AQ("");
            XP children = node.us();
            for (int i = 0; i < children.size(); i++)
            {
                MathMLElement child = (MathMLElement)children.get(i);
                String text = LatexDispatcher.ToLatex(child, settings);
                text = WJ.eL(text);
                if (result.ex().Length > 0)
                    text = " & " + text;
                result.append(text);
            }
            return result.ex();
        }
    }
}
