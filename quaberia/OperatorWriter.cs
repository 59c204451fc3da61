using System;
namespace quaberia
{
    public class OperatorWriter : TokenWriter
    {
        public override string ToLatex(MathMLElement element, DN settings)
        {
            OperatorElement node = (OperatorElement)element;
            return PadWithSpaces(node, base.ToLatex(element, settings));
        }

        /// <summary>
        /// A space is added on each side whose spacing value is greater than 1.
        /// </summary>
        private static string PadWithSpaces(OperatorElement node, string text)
        {
            if (node.Jy().my() > 1)
            {
                text = " " + text;
            }

            if (node.Jy().py() > 1)
            {
                text = text + " ";
            }

            return text;
        }

        /// <summary>
        /// The string is taken from getValue, not from the base jP, so padding is not applied here.
        /// </summary>
        public override string parseMath(MathMLElement element, int size, CN options)
        {
            OperatorElement node = (OperatorElement)element;
            String txt = node.kq();
            return TextRun(txt, size, options);
        }
    }
}
